using System.Linq;
using Stubs;

namespace BeltaTro.Tests
{
    // A test that starts the app on the device and types commands as a person would.
    public abstract class DeviceTest
    {
        protected readonly Device Device = new Device();

        /// <summary>
        /// xUnit makes a new instance for each test, so every test calls Start once.
        /// </summary>
        protected DeviceTest() => Device.Start();

        // Runs every command in turn (ToList: Last alone would run only the last) and gives the last screen.
        protected string Do(params string[] commands) => commands.Select(Device.Command).ToList().Last();
    }
}

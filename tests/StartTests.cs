/*
 * Starts a stub device and checks the returned screen for the App Center startup line, the
 * IndexActivity header, seven named buttons and the search field.
 */
using Stubs;
using Xunit;

// One device at a time: it is the phone's single UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeltaTro.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheAppStartsOnTheHomeScreen()
        {
            var screen = new Device().Start();

            Assert.Contains("App Center started: Analytics, Crashes", screen);
            Assert.Contains("== IndexActivity ==", screen);
            // The trailing space makes each id match only whole, not as the prefix of a longer id.
            foreach (var button in new[] { "gettingAround", "services", "report", "security", "contacts", "where", "searchButton" })
                Assert.Contains($"Button #{button} ", screen);
            Assert.Contains("EditText #searchText", screen);
        }
    }
}

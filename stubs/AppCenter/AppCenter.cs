// Stand-in for the App Center SDK (Microsoft.AppCenter, .Analytics, .Crashes): it sends nothing,
// and only records which services were started, for the device to print.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static readonly SortedSet<string> Services = new SortedSet<string>();

        public static void Start(string appSecret, params Type[] services)
        {
            Services.UnionWith(services.Select(service => service.Name));
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics { }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes { }
}

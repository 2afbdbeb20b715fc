// Stand-in for Microsoft.AppCenter.Analytics: each event is written to the log and kept in Events.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static List<KeyValuePair<string, IDictionary<string, string>>> Events { get; } = new List<KeyValuePair<string, IDictionary<string, string>>>();

        /// <summary>
        /// Unlike App Center, this sends nothing over the network; the event is only kept in Events
        /// and logged.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            lock (Events)
                Events.Add(new KeyValuePair<string, IDictionary<string, string>>(name, properties));
            var text = properties == null ? "" : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
            Console.Error.WriteLine("[analytics] " + name + text);
        }
    }
}

// Stand-in for Microsoft.AppCenter.Crashes: each error is written to the log and kept in Errors.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static void TrackError(Exception exception)
        {
            lock (Errors)
                Errors.Add(exception);
            Console.Error.WriteLine("[crash] " + exception.GetType().Name + ": " + exception.Message);
        }
    }
}

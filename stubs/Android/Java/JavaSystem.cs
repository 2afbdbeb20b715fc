// Stand-in for Java.Lang.JavaSystem and Android.OS.SystemClock: the phone's wall clock and uptime.
using System;

namespace Java.Lang
{
    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}

namespace Android.OS
{
    public static class SystemClock
    {
        public static long ElapsedRealtime() => Environment.TickCount;
    }
}

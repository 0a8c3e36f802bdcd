using System;
using System.Globalization;

namespace Prilafen.Framework
{
    /// <summary>
    /// Unix time (seconds since Epoch, UTC) and its display through the platform's formatter.
    /// </summary>
    public static class Time
    {
        public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        internal static ITimeFormatter Formatter { get; set; }

        public static long GetNowUnixTimestamp()
        {
            return (long)(DateTime.UtcNow - Epoch).TotalSeconds;
        }

        public static long GetNowUnixTimestampMilliseconds()
        {
            return (long)(DateTime.UtcNow - Epoch).TotalMilliseconds;
        }

        public static string GetDayDisplayTime(long unixTime)
        {
            return Formatter != null ? Formatter.GetDayDisplayTime(unixTime) : ToLocal(unixTime).ToString("D", CultureInfo.CurrentCulture);
        }

        public static string GetAbsoluteDisplayTime(long unixTime)
        {
            return Formatter != null ? Formatter.GetAbsoluteDisplayTime(unixTime) : ToLocal(unixTime).ToString("g", CultureInfo.CurrentCulture);
        }

        public static string GetLastSeenDisplayTime(long unixTime)
        {
            return Formatter != null ? Formatter.GetLastSeenDisplayTime(unixTime) : ToLocal(unixTime).ToString("g", CultureInfo.CurrentCulture);
        }

        public static string GetBubbleDisplayTime(long unixTime, bool lowercase = false, bool absoluteTime = false)
        {
            return Formatter != null ? Formatter.GetBubbleDisplayTime(unixTime, lowercase, absoluteTime) : ToLocal(unixTime).ToString("g", CultureInfo.CurrentCulture);
        }

        // Without a platform formatter (before PreInitialize) the local time is shown in the
        // current culture's general format.
        private static DateTime ToLocal(long unixTime)
        {
            return Epoch.AddSeconds(unixTime).ToLocalTime();
        }
    }
}

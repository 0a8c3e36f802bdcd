namespace Prilafen.Framework
{
    /// <summary>
    /// The platform's localized display of Unix times (seconds). Statics.PreInitialize builds it
    /// from the host's context, like the platform implementation.
    /// </summary>
    public interface ITimeFormatter
    {
        string GetDayDisplayTime(long unixTime);

        string GetAbsoluteDisplayTime(long unixTime);

        string GetLastSeenDisplayTime(long unixTime);

        string GetBubbleDisplayTime(long unixTime, bool lowercase = false, bool absoluteTime = false);
    }
}

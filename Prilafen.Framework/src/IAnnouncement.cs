namespace Prilafen.Framework
{
    /// <summary>
    /// A service with an announcement for the user, shown once or again every
    /// GetAnnouncementRecurringInterval seconds after the user dismisses it.
    /// </summary>
    [PrilafenFramework]
    public interface IAnnouncement
    {
        /// <summary>
        /// Names the announcement; the app remembers by this name whether it was shown.
        /// </summary>
        string GetAnnouncementName();

        string GetAnnouncementMessage();

        bool IsAnnouncementRecurring();

        /// <summary>
        /// Seconds.
        /// </summary>
        long GetAnnouncementRecurringInterval();

        bool HasAnnouncementExternalLink();

        string GetAnnouncementExternalLink();
    }
}

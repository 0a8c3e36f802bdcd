using System;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// The static front to the platform implementation that Statics.PreInitialize set up.
    /// </summary>
    public static class Platform
    {
        /// <summary>
        /// True once PreInitialize has finished: the platform, the general settings and the
        /// registered services are loaded. Deinitialize sets it back to false.
        /// </summary>
        public static bool Ready { get; internal set; }

        internal static PlatformImplementation Implementation
        {
            get
            {
                var implementation = PlatformManager.Implementation;
                if (implementation == null)
                    throw new InvalidOperationException("The platform is not initialized. Call Statics.PreInitialize first.");
                return implementation;
            }
        }

        #region Paths

        public static string GetSettingsPath()
        {
            return Implementation.GetSettingsPath();
        }

        public static string GetDatabasePath()
        {
            return Implementation.GetDatabasePath();
        }

        public static string GetPicturesPath()
        {
            return Implementation.GetPicturesPath();
        }

        public static string GetCachedStickersPath()
        {
            return Implementation.GetCachedStickersPath();
        }

        public static string GetCachedGifsPath()
        {
            return Implementation.GetCachedGifsPath();
        }

        #endregion

        #region Wake locks

        public static WakeLock AquireWakeLock(string name)
        {
            return Implementation.AquireWakeLock(name);
        }

        public static void ScheduleAction(int interval, WakeLockBalancer.ActionObject execute)
        {
            Implementation.ScheduleAction(interval, execute);
        }

        #endregion

        public static void LaunchViewIntent(string url)
        {
            Implementation.LaunchViewIntent(url);
        }

        public static void ShareContent(string mimeType, string uri)
        {
            Implementation.ShareContent(mimeType, uri);
        }

        public static bool HasInternetConnection()
        {
            return Implementation.HasInternetConnection();
        }

        public static string GetCurrentLocale()
        {
            return Implementation.GetCurrentLocale();
        }

        #region Media

        public static PrilafenThumbnail CreatePartyBitmap(Service service, string name, PrilafenThumbnail big, string bigName, PrilafenThumbnail small1, string small1Name,
            PrilafenThumbnail small2, string small2Name)
        {
            return Implementation.CreatePartyBitmap(service, name, big, bigName, small1, small1Name, small2, small2Name);
        }

        public static byte[] GenerateJpegBytes(byte[] bytes, int toWidth, int toHeight, int quality = 100)
        {
            return Implementation.GenerateJpegBytes(bytes, toWidth, toHeight, quality);
        }

        public static byte[] GenerateBytesFromContactCard(ContactCard contactCard)
        {
            return Implementation.GenerateBytesFromContactCard(contactCard);
        }

        public static byte[] GetIcon(IconType iconType)
        {
            return Implementation.GetIcon(iconType);
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// What the framework needs from the device: paths, wake locks and scheduled actions, the
    /// phone book, intents, media conversion and the UI's current conversation. Each platform
    /// (e.g. Android's AndroidPlatform) implements every member; the framework reaches it through
    /// Platform.
    /// </summary>
    public abstract class PlatformImplementation
    {
        #region Wake locks and scheduled actions

        public abstract void ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediately();

        public abstract void ScheduleAction(WakeLockBalancer.WakeLock wakeLock);

        public abstract void RemoveAction(WakeLockBalancer.WakeLock wakeLock);

        /// <summary>
        /// Runs execute once, interval seconds from now.
        /// </summary>
        public abstract void ScheduleAction(int interval, WakeLockBalancer.ActionObject execute);

        /// <summary>
        /// The returned lock is held until it is disposed.
        /// </summary>
        public abstract WakeLock AquireWakeLock(string name);

        #endregion

        #region Paths

        public abstract string GetFilesPath();

        public abstract string GetStickersPath();

        public abstract string GetCachedStickersPath();

        public abstract string GetGifsPath();

        public abstract string GetCachedGifsPath();

        public abstract string GetPicturesPath();

        public abstract string GetVideosPath();

        public abstract string GetAudioPath();

        public abstract string GetLogsPath();

        public abstract string GetSettingsPath();

        public abstract string GetDatabasePath();

        #endregion

        public abstract string GetDeviceId(int minimumLength = 5);

        public abstract void MarkTemporaryFileForDeletion(string path);

        public abstract void UnmarkTemporaryFileForDeletion(string path, bool purge);

        #region Contacts and intents

        public abstract List<PhoneBookContact> GetPhoneBookContacts();

        public abstract void OpenContact(string phoneNumber);

        public abstract void DialContact(string phoneNumber);

        public abstract void LaunchViewIntent(string url);

        public abstract bool DeviceHasApp(string appName);

        public abstract void ShareContent(string mimeType, string uri);

        public abstract void OpenApp(string appName);

        public abstract void OpenAppSettings(string appName);

        #endregion

        #region Connectivity

        public abstract bool HasInternetConnection();

        /// <summary>
        /// False when the platform judges an attempt to connect pointless right now, e.g. on poor
        /// reception.
        /// </summary>
        public abstract bool ShouldAttemptInternetConnection();

        #endregion

        #region Media

        public abstract string GetMimeTypeFromPath(string path);

        public abstract string GetExtensionFromMimeType(string mimeType);

        public abstract byte[] GenerateJpegBytes(byte[] bytes, int toWidth, int toHeight, int quality = 100);

        public abstract Task<byte[]> GenerateLocationThumbnail(double longitude, double latitude);

        public abstract byte[] GenerateVideoThumbnail(string videoPath);

        public abstract void CreatePartyBitmap(Service service, string name, IPartyThumbnail thumbnail,
            List<Tuple<string, string>> participants, Action<PrilafenThumbnail> result);

        public abstract PrilafenThumbnail CreatePartyBitmap(Service service, string name, List<Tuple<PrilafenThumbnail, string>> participants);

        public abstract PrilafenThumbnail CreatePartyBitmap(Service service, string name, List<Tuple<string, string>> participants);

        public abstract PrilafenThumbnail CreatePartyBitmap(Service service, string name, PrilafenThumbnail big, string bigName, PrilafenThumbnail small1, string small1Name,
            PrilafenThumbnail small2, string small2Name);

        public abstract byte[] GetIcon(IconType iconType);

        public abstract byte[] GenerateBytesFromContactCard(ContactCard contactCard);

        public abstract ContactCard GenerateContactCardFromBytes(byte[] contactCardBytes);

        /// <summary>
        /// The caller disposes the stream.
        /// </summary>
        public abstract Stream GetConversationExportAssetsArchiveStream();

        #endregion

        /// <summary>
        /// A culture tag that .NET accepts, e.g. "en-US".
        /// </summary>
        public abstract string GetCurrentLocale();

        #region Conversation on the UI

        public abstract BubbleGroup GetCurrentBubbleGroupOnUI();

        public abstract bool SwitchCurrentBubbleGroupOnUI(BubbleGroup group);

        public abstract void DeleteBubbleGroup(BubbleGroup[] bubbleGroups);

        #endregion
    }
}

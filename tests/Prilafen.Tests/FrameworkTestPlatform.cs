using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Xunit;

namespace Prilafen.Tests
{
    // The framework's state is global (Platform, ServiceManager, Statics), so every test that
    // touches it runs in this collection, on one platform that keeps its files in a temporary
    // folder.
    [CollectionDefinition("Framework")]
    public class FrameworkCollection : ICollectionFixture<FrameworkFixture>
    {
    }

    public class FrameworkFixture : IDisposable
    {
        public FrameworkFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "prilafen-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            if (!Statics.PreInitialize(new TestPlatformContext(Folder)).Result)
                throw new InvalidOperationException("The framework failed to preinitialize.");
        }

        public string Folder { get; private set; }

        public void Dispose()
        {
            Statics.Deinitialize();
            Directory.Delete(Folder, true);
        }
    }

    public class TestPlatformContext
    {
        public TestPlatformContext(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; private set; }
    }

    // A platform with its paths in the test folder; the device features the tests don't reach
    // are not supported.
    public class TestPlatform : PlatformImplementation
    {
        private readonly string _folder;

        public TestPlatform(TestPlatformContext context)
        {
            _folder = context.Folder;
        }

        private string Folder(string name)
        {
            var path = Path.Combine(_folder, name);
            Directory.CreateDirectory(path);
            return path;
        }

        public override string GetSettingsPath() => Folder("settings");
        public override string GetDatabasePath() => Folder("database");
        public override string GetLogsPath() => Folder("logs");
        public override string GetFilesPath() => Folder("files");
        public override string GetStickersPath() => Folder("stickers");
        public override string GetCachedStickersPath() => Folder("mediacache/stickers");
        public override string GetGifsPath() => Folder("gifs");
        public override string GetCachedGifsPath() => Folder("mediacache/gifs");
        public override string GetPicturesPath() => Folder("pictures");
        public override string GetVideosPath() => Folder("videos");
        public override string GetAudioPath() => Folder("audio");

        public override WakeLock AquireWakeLock(string name) => new TestWakeLock();
        public override bool HasInternetConnection() => true;
        public override bool ShouldAttemptInternetConnection() => true;
        public override string GetCurrentLocale() => "en-US";

        public override void ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediately() => throw new NotSupportedException();
        public override void ScheduleAction(WakeLockBalancer.WakeLock wakeLock) => throw new NotSupportedException();
        public override void RemoveAction(WakeLockBalancer.WakeLock wakeLock) => throw new NotSupportedException();
        public override void ScheduleAction(int interval, WakeLockBalancer.ActionObject execute) => throw new NotSupportedException();
        public override string GetDeviceId(int minimumLength = 5) => throw new NotSupportedException();
        public override void MarkTemporaryFileForDeletion(string path) => throw new NotSupportedException();
        public override void UnmarkTemporaryFileForDeletion(string path, bool purge) => throw new NotSupportedException();
        public override List<PhoneBookContact> GetPhoneBookContacts() => throw new NotSupportedException();
        public override void OpenContact(string phoneNumber) => throw new NotSupportedException();
        public override void DialContact(string phoneNumber) => throw new NotSupportedException();
        public override void LaunchViewIntent(string url) => throw new NotSupportedException();
        public override bool DeviceHasApp(string appName) => throw new NotSupportedException();
        public override void ShareContent(string mimeType, string uri) => throw new NotSupportedException();
        public override void OpenApp(string appName) => throw new NotSupportedException();
        public override void OpenAppSettings(string appName) => throw new NotSupportedException();
        public override string GetMimeTypeFromPath(string path) => throw new NotSupportedException();
        public override string GetExtensionFromMimeType(string mimeType) => throw new NotSupportedException();
        public override byte[] GenerateJpegBytes(byte[] bytes, int toWidth, int toHeight, int quality = 100) => throw new NotSupportedException();
        public override Task<byte[]> GenerateLocationThumbnail(double longitude, double latitude) => throw new NotSupportedException();
        public override byte[] GenerateVideoThumbnail(string videoPath) => throw new NotSupportedException();
        public override void CreatePartyBitmap(Service service, string name, IPartyThumbnail thumbnail, List<Tuple<string, string>> participants, Action<PrilafenThumbnail> result) => throw new NotSupportedException();
        public override PrilafenThumbnail CreatePartyBitmap(Service service, string name, List<Tuple<PrilafenThumbnail, string>> participants) => throw new NotSupportedException();
        public override PrilafenThumbnail CreatePartyBitmap(Service service, string name, List<Tuple<string, string>> participants) => throw new NotSupportedException();
        public override PrilafenThumbnail CreatePartyBitmap(Service service, string name, PrilafenThumbnail big, string bigName, PrilafenThumbnail small1, string small1Name, PrilafenThumbnail small2, string small2Name) => throw new NotSupportedException();
        public override byte[] GetIcon(IconType iconType) => throw new NotSupportedException();
        public override byte[] GenerateBytesFromContactCard(ContactCard contactCard) => throw new NotSupportedException();
        public override ContactCard GenerateContactCardFromBytes(byte[] contactCardBytes) => throw new NotSupportedException();
        public override Stream GetConversationExportAssetsArchiveStream() => throw new NotSupportedException();
        public override BubbleGroup GetCurrentBubbleGroupOnUI() => throw new NotSupportedException();
        public override bool SwitchCurrentBubbleGroupOnUI(BubbleGroup group) => throw new NotSupportedException();
        public override void DeleteBubbleGroup(BubbleGroup[] bubbleGroups) => throw new NotSupportedException();

        private class TestWakeLock : WakeLock
        {
            public override void Dispose()
            {
            }

            public override void TemporaryAcquire()
            {
            }

            public override void TemporaryRelease()
            {
            }
        }
    }
}

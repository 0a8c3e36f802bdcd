using System;
using System.IO;
using System.Linq;
using Android.Runtime;
using Prilafen.Android.Common;
using Xunit;

namespace Prilafen.Tests
{
    // The common library on the Android host stand-in, its data in a temporary folder.
    [Collection("Android")]
    public class CommonLibraryTests
    {
        static readonly global::Android.App.Application App = NewApp();

        static global::Android.App.Application NewApp()
        {
            Host.DataDirectory = Path.Combine(Path.GetTempPath(), "prilafen-common-" + Guid.NewGuid().ToString("N"));
            return new global::Android.App.Application();
        }

        [Fact]
        public void PluginDownloadWithoutAValidSignatureIsRefused()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            var bytes = new byte[1024];
            new Random(1).NextBytes(bytes);
            File.WriteAllBytes(file, bytes);

            Assert.Null(Plugin.DownloadPlugin(App, new Uri(file).AbsoluteUri, p => { }).Result);
            // Unverified, the file is kept without its 256-byte signature header.
            Assert.Equal(bytes.Skip(256), File.ReadAllBytes(Plugin.DownloadPlugin(App, new Uri(file).AbsoluteUri, p => { }, verify: false).Result));
        }

        [Fact]
        public void AStoreEntryReadsItsFieldsInPlaceWhateverItsProductionFlag()
        {
            Func<string, string> encode = text => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text));
            foreach (var flag in new[] { "", "true|", "false|" })
            {
                var entry = Plugin.ParseQr("prilafen|" + encode("Name") + "|" + flag + encode("Developer") + "|" + encode("Description")
                    + "|" + encode("http://picture.example") + "|" + encode("http://manifest.example"));
                Assert.Equal(("Name", "Developer", "Description"), (entry.Name, entry.Developer, entry.Description));
                Assert.Equal("http://picture.example", entry.Picture);
                Assert.Equal("http://manifest.example", entry.ExternalManifest);
                Assert.Equal(flag != "false|", entry.Production);
            }
        }

        [Fact]
        public void FirstRunStateIsKeptOnceTheTermsAreAccepted()
        {
            Assert.Equal(PrilafenState.State.TutorialLegalAndOnboarding, PrilafenState.Fetch(App).Result);

            PrilafenState.Write(App, PrilafenState.State.OnboardingFinished).Wait();
            Assert.Equal(PrilafenState.State.Legal, PrilafenState.Fetch(App).Result);

            PrilafenState.LegalTimestamp.WriteTime(App).Wait();
            Assert.Equal(PrilafenState.State.OnboardingFinished, PrilafenState.Fetch(App).Result);

            // A state kept under its earlier file's name is taken over.
            var settings = AndroidPlatform.GetSettingsPath(App);
            File.Move(Path.Combine(settings, "PrilafenState.txt"), Path.Combine(settings, "TutorialIntroduction.txt"));
            Assert.Equal(PrilafenState.State.OnboardingFinished, PrilafenState.Fetch(App).Result);
        }

        [Fact]
        public void MimeTypeComesFromThePathsExtension()
        {
            Assert.Equal("audio/opus", MediaUtils.GetMimeTypeFromPath("voice.opus"));
            Assert.Equal("text/plain", MediaUtils.GetMimeTypeFromPath("notes.unknown", "text/plain"));
        }
    }
}

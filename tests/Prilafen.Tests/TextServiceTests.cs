using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Telephony;
using Com.Prilafen.Googlemmswrapper;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Text.Android;
using Xunit;
using TextService = Prilafen.Framework.Text.Android.Text;

namespace Prilafen.Tests
{
    // The SMS/MMS service (009) on the framework and the Android host stand-in: the radio's
    // broadcasts reach its receivers, what it sends goes to the stand-in radio, and the carrier's
    // MMS network serves the picture messages a test offers.
    [Collection("Framework")]
    public class TextServiceTests
    {
        // A 1x1 PNG.
        internal const string Picture = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==";

        static TextServiceTests()
        {
            // The Android host (its data folder and application) is set up once per run, by the
            // common library's tests.
            RuntimeHelpers.RunClassConstructor(typeof(CommonLibraryTests).TypeHandle);
        }

        private static Context Context
        {
            get { return global::Android.App.Application.Context; }
        }

        [Fact]
        public async Task SmsFromABlockedNumberIsDropped()
        {
            var service = await Running();
            service.AddToPrivacyList("+1 555 0144");

            Context.SendBroadcast(Sms("android.provider.Telephony.SMS_DELIVER",
                SmsMessage.CreateDeliverPdu("+15550144", "Buy now", DateTimeOffset.UtcNow)));
            Context.SendBroadcast(Sms("android.provider.Telephony.SMS_DELIVER",
                SmsMessage.CreateDeliverPdu("+15550145", "See you", DateTimeOffset.UtcNow)));

            // The messages are taken in the order they came.
            await WaitFor(() => BubbleGroupManager.FindWithAddress(service, "+15550145"));
            Assert.Null(BubbleGroupManager.FindWithAddress(service, "+15550144"));
            // The receiver's pass ends, its lock freed, before the framework's folder is removed.
            SmsHandler.ProcessIncoming(Context);
        }

        [Fact]
        public async Task ALongSmsWaitsForTheSentReportsOfAllItsPartsAndFailsWithAnyOfThem()
        {
            await Running();
            var waitTask = SmsHandler.RegisterForSend(Context, 2, new TextBubble { ID = Guid.NewGuid().ToString(), Address = "+15550148" }).Item1;

            SmsHandler.ProcessOutgoingSentAcknowledgement(Context, false, waitTask.BubbleId, "+15550148");
            Assert.False(waitTask.WaitDone);
            SmsHandler.ProcessOutgoingSentAcknowledgement(Context, true, waitTask.BubbleId, "+15550148");
            Assert.False(waitTask.Result);
        }

        [Fact]
        public async Task MmsWithATextAndTwoImagesIsParsedIntoBubbles()
        {
            var service = await Running(new TextSettings
            {
                MmsEnabled = true,
                Carrier = "Stand-in carrier",
                Mmsc = "http://mmsc.carrier.invalid/mms",
                MmsProxy = "proxy.carrier.invalid",
                MmsPort = 8080,
            });
            var picture = Convert.FromBase64String(Picture);
            var push = MmsCarrier.Offer("+15550146", new[] { "+15550100" },
                new MmsPart(".txt", "text/plain", Encoding.UTF8.GetBytes("Look at this café"), 106, 0),
                new MmsPart(".png", "image/png", picture, 0, 0),
                new MmsPart(".png", "image/png", picture, 0, 0));

            // One from a blocked number comes first and comes to nothing.
            service.AddToPrivacyList("+15550147");
            var blocked = MmsCarrier.Offer("+15550147", new[] { "+15550100" }, new MmsPart(".txt", "text/plain", Encoding.UTF8.GetBytes("Buy now"), 106, 0));
            foreach (var data in new[] { blocked, push })
            {
                var intent = new Intent("android.provider.Telephony.WAP_PUSH_DELIVER");
                intent.SetType("application/vnd.wap.mms-message");
                intent.PutExtra("data", data);
                Context.SendBroadcast(intent);
            }

            var group = await WaitFor(() =>
            {
                var found = BubbleGroupManager.FindWithAddress(service, "+15550146");
                return found != null && found.CountSafe() == 3 ? found : null;
            });
            var text = Assert.Single(group.OfType<TextBubble>());
            Assert.Equal("Look at this café", text.Message);
            Assert.All(group.OfType<ImageBubble>(), image => Assert.Equal(picture, File.ReadAllBytes(image.ImagePath)));
            Assert.All(group, x => Assert.Equal(Bubble.BubbleDirection.Incoming, x.Direction));
            Assert.Null(BubbleGroupManager.FindWithAddress(service, "+15550147"));
        }

        // The text service, registered and running; with settings, they are saved and the service
        // restarted on them, as the text settings screen does.
        private static async Task<TextService> Running(TextSettings settings = null)
        {
            var service = (TextService)ServiceManager.Get(typeof(TextService));
            if (!ServiceManager.IsRegistered(service))
                ServiceManager.Register(service);
            if (settings != null)
            {
                SettingsManager.Save(service, settings);
                await ServiceManager.Abort(service);
            }
            await ServiceManager.Start(service);
            Assert.True(ServiceManager.IsRunning(service));
            return service;
        }

        private static Intent Sms(string action, params byte[][] pdus)
        {
            var extras = new Bundle();
            extras.PutByteArrays("pdus", pdus);
            var intent = new Intent(action);
            intent.PutExtras(extras);
            return intent;
        }

        private static async Task<T> WaitFor<T>(Func<T> found) where T : class
        {
            for (var i = 0; i < 200; i++)
            {
                var result = found();
                if (result != null)
                    return result;
                await Task.Delay(50);
            }
            throw new TimeoutException("Nothing came.");
        }
    }
}

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace Prilafen.Tests
{
    // The app as the README starts it: the example host in its own process, its data in a
    // temporary folder that the second start finds again.
    public class AppStartTests
    {
        internal static string Start(string data, string commands)
        {
            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "prilafen.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            info.Environment["PRILAFEN_DATA"] = data;
            using (var process = Process.Start(info))
            {
                process.StandardInput.Write(commands);
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(120000))
                    process.Kill();
                Assert.True(process.HasExited && output.Wait(10000));
                return output.Result;
            }
        }

        // A data folder the app has not seen yet, as on a first start.
        internal static string NewUser()
        {
            return Path.Combine(Path.GetTempPath(), "prilafen-app-" + Guid.NewGuid().ToString("N"));
        }

        // The data of a user who went through the tour, accepted the terms and ended the
        // onboarding.
        internal static string ReturningUser()
        {
            var data = NewUser();
            var settings = Directory.CreateDirectory(Path.Combine(data, "app", "files", "settings")).FullName;
            File.WriteAllBytes(Path.Combine(settings, "PrilafenState.txt"), new byte[] { 0 });
            File.WriteAllText(Path.Combine(settings, "LegalTimestamp.txt"), DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString());
            return data;
        }

        // A returning user who installed the plug-in service Demo (tests/Prilafen.Demo) and added it.
        internal static string DemoUser()
        {
            var data = ReturningUser();
            var plugin = Directory.CreateDirectory(Path.Combine(data, "app", "files", "plugins", "Demo")).FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Prilafen.Demo.dll"), Path.Combine(plugin, "Prilafen.Demo.dll"));
            File.WriteAllText(Path.Combine(plugin, "PluginManifest.xml"), "<manifest><name>Demo</name><author>A</author><version>1</version>"
                + "<externalmanifest>http://localhost:1/demo.xml</externalmanifest><minimumframeworkversion>7</minimumframeworkversion></manifest>");
            File.WriteAllText(Path.Combine(data, "app", "files", "settings", "RegisteredServices.txt"), "Demo");
            return data;
        }

        // A small picture in a file of its own, for the phone's picker or the carrier to offer.
        internal static string PictureFile()
        {
            var picture = Path.Combine(Path.GetTempPath(), "prilafen-picture-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(picture, Convert.FromBase64String(TextServiceTests.Picture));
            return picture;
        }

        /// <summary>Two kilobytes of zeros in a file of its own with that extension, as a video or a sound.</summary>
        internal static string MediaFile(string extension)
        {
            var media = Path.Combine(Path.GetTempPath(), "prilafen-media-" + Guid.NewGuid().ToString("N") + extension);
            File.WriteAllBytes(media, new byte[2048]);
            return media;
        }

        /// <summary>A contact card of Carol Jones, in a file of its own.</summary>
        internal static string CardFile()
        {
            var card = Path.Combine(Path.GetTempPath(), "prilafen-card-" + Guid.NewGuid().ToString("N") + ".vcf");
            File.WriteAllText(card, "BEGIN:VCARD\nVERSION:3.0\nFN:Carol Jones\nTEL;TYPE=CELL:+15550005555\nEND:VCARD\n");
            return card;
        }

        [Fact]
        public void SmsFromOneNumberMakesOneConversationInTheChatList()
        {
            var data = ReturningUser();
            // A number given with its last seven digits alone is the same number; a sender's name
            // (with no digits) is a chat of its own; an SMS with no text is left to the phone.
            var output = Start(data, "wait 1000\nsms +15550001111 Hello there\nwait 1000\nsms +15550001111 Second one\nwait 1000\n"
                + "sms +12125550100 Hi\nsms 5550100 Again\nsms MYBANK Code 1234\nsms VODAFONE Your bill\nsms +15550007777\nwait 1000\n");
            var last = output.Substring(output.LastIndexOf("[Prilafen]", StringComparison.Ordinal));

            Assert.Contains("TextView #conversationName \"+15550001111\"", last);
            Assert.Contains("TextView #conversationMessage \"Second one\"", last);
            Assert.Contains("TextView #conversationMessage \"Again\"", last);
            // Each row is timed by its last message.
            Assert.Contains("TextView #conversationDate \"NOW\"", last);
            Assert.Contains("TextView #conversationName \"MYBANK\"", last);
            Assert.Contains("TextView #conversationName \"VODAFONE\"", last);
            Assert.Equal(4, Rows(last));
            // Loaded, the list shows no loading circle.
            Assert.DoesNotContain("#loadingConversation", last);

            // The next start finds it in the database once the SMS service is up, and the chat
            // takes that number's next SMS, a long one in several parts.
            var longText = "After a restart " + new string('x', 160);
            var next = Start(data, "wait 1000\nsms +15550001111 " + longText + "\nwait 1000\n");
            var restarted = After(next, "wait 1000");
            Assert.Contains("TextView #conversationMessage \"Second one\"", restarted);
            // Two messages of one second come back in the order they came.
            Assert.Contains("TextView #conversationMessage \"Again\"", restarted);
            Assert.Contains("TextView #conversationMessage \"" + longText + "\"", next.Substring(next.LastIndexOf("[Prilafen]", StringComparison.Ordinal)));
        }

        [Fact]
        public void TheMainScreenStartsTheAnalytics()
        {
            Assert.Contains("  App Center started: Analytics, Crashes", After(Start(ReturningUser(), "wait 1000\nrecords\n"), "records"));
        }

        [Fact]
        public void TheConversationPageWithoutAChatShowsItsEmptyStateAndNoInput()
        {
            var page = After(Start(ReturningUser(), "wait 1000\npage prilafen_pager 1\n"), "page prilafen_pager 1");

            Assert.Contains("ImageView #conversation_status_empty_icon", page);
            Assert.DoesNotContain("#conversation_message", page);
        }

        [Fact]
        public void TappingAConversationShowsItsMessagesAndAReplyGoesOutAsSms()
        {
            var data = ReturningUser();
            var day = DateTime.Now.ToString("MMMM d, yyyy", CultureInfo.InvariantCulture);
            var output = Start(data, "wait 1000\nsms +15550001111 Hello there\nwait 1000\nsms +15550001111 Second one\nwait 1000\nitem conversation_items 0\nwait 1000\n"
                + "menu menu_search\nmenu snooze\nmenu settings\nmenu helpAndFeedback\ntype conversation_message Hi back\ntap bottombar_send\nwait 1000\nrecords\njni\nsms +15550001111 See https://example.com/page\nwait 1000\njni\n");
            var opened = After(output, "item");

            Assert.Contains("TextView #messageText \"Hello there\"", opened);
            Assert.Contains("TextView #messageText \"Second one\"", opened);
            // Two unread messages are counted in the plural, under their day's date, each timed "now".
            Assert.Contains("TextView #unreadMessages \"Conversation unread messages 2\"", opened);
            Assert.Contains("TextView #messageDate \"" + day + "\"", opened);
            Assert.Contains("TextView #messageDate \"NOW\"", opened);
            // A message without a link shows no link preview.
            Assert.DoesNotContain("#linkPreviewTitle", opened);
            // Nor does a message that quotes none show a quote box.
            Assert.DoesNotContain("#quotedContainer", opened);
            // A chat of one number offers no choice of the number its replies go to.
            Assert.DoesNotContain("#bottombar_message_service\n", opened);
            // Nor a switch to a custom keyboard, which the SMS service has none of.
            Assert.DoesNotContain("#bottombar_switch_custom_keyboard", opened);
            // The chat list's own menu items are hidden on the conversation page.
            foreach (var item in new[] { "menu_search", "snooze", "settings", "helpAndFeedback" })
                Assert.Contains("! ArgumentException: no menu item " + item + "\n", opened);
            Assert.Contains("TextView #messageText \"Hi back\"", After(opened, "tap bottombar_send"));
            // The field is emptied once its text went out.
            Assert.Contains("EmojiEditText #conversation_message\n", After(output, "tap bottombar_send"));
            Assert.Contains("  SMS to +15550001111: Hi back", After(output, "records"));
            // Only a message with a link has its page crawled for a preview.
            const string crawl = "TextCrawler.makePreview";
            Assert.DoesNotContain(crawl, Before(After(output, "jni"), "sms"));
            Assert.Contains(crawl, output.Substring(output.LastIndexOf("> jni", StringComparison.Ordinal)));
            // Its text shows with the link marked in it.
            Assert.Contains("TextView #messageText \"See https://example.com/page\"", Before(After(output, "sms +15550001111 See"), "jni"));
            // The reply is kept; the app ended before the radio reported it, so the next start shows
            // it failed, and once resent its own report decides it, not the radio's late one of the
            // first send.
            var kept = After(Start(data, "wait 1000\nitem conversation_items 0\nwait 1000\nitem conversation_list 3\nwait 1500\nsent fail\nwait 1500\nsent\nwait 1500\n"), "item conversation_items 0");
            Assert.Contains("TextView #messageText \"Hi back\"", kept);
            Assert.Contains("TextView #messageStatus \"Prilafen message status failed\"", Before(kept, "item conversation_list"));
            Assert.Contains("TextView #messageStatus \"Conversation message status sending\"", Before(After(kept, "sent fail"), "wait"));
            Assert.Contains("TextView #messageStatus \"Conversation message status sent\"", After(kept, "sent\n"));
        }

        /// <summary>What the host printed from the first time that command was given.</summary>
        internal static string After(string output, string command)
        {
            return output.Substring(output.IndexOf("> " + command, StringComparison.Ordinal));
        }

        /// <summary>What the host printed before the first time that command was given.</summary>
        internal static string Before(string output, string command)
        {
            return output.Substring(0, output.IndexOf("> " + command, StringComparison.Ordinal));
        }

        // The chat list's first two rows merged, the first one its primary.
        internal const string MergeFirstTwo = "hold conversation_items 0\nitem conversation_items 1\ntap conversationMerge\ntap MergeActionBarBottom\n";

        const string Reply = "wait 1000\nsms +15550001111 Hello there\nwait 1000\nitem conversation_items 0\nwait 1000\n"
            + "type conversation_message Hi back\ntap bottombar_send\nwait 1000\n";

        [Fact]
        public void AReplyShowsSentThenDeliveredWhenTheServiceAsksForDeliveryReportsAndStaysSentWhenTheServiceStartsAgain()
        {
            // Without them, the network's report changes nothing; the switch is shown on when
            // the settings open again.
            var output = Start(ReturningUser(), Reply + "sent\nwait 1000\ndelivered\nwait 1500\npause Text\nstart Text\nwait 2000\nback\nsettings Text\nwait 500\ntap TextSettingsSMSDelivery\nback\nwait 1000\n"
                + "settings Text\nwait 500\nback\nwait 2000\nitem conversation_items 0\nwait 1000\ntype conversation_message Second\ntap bottombar_send\nwait 1000\n"
                + "sent\nwait 2000\ndelivered\nwait 2000\n");

            Assert.Contains("TextView #messageStatus \"Conversation message status sending\"", After(output, "tap bottombar_send"));
            var unasked = After(output, "delivered");
            unasked = Before(unasked, "back");
            Assert.Contains("TextView #messageStatus \"Conversation message status sent\"", unasked);
            Assert.DoesNotContain("status delivered", unasked);
            // The send its report settled is not failed as one cut off when the service starts again.
            Assert.Contains("TextView #messageStatus \"Conversation message status sent\"", Before(After(output, "start Text"), "back"));
            var reopened = output.Substring(output.LastIndexOf("> settings Text", StringComparison.Ordinal));
            reopened = Before(reopened, "back");
            Assert.Matches("#TextSettingsSMSDelivery\n(?:[^\n]*\n){3} *SwitchCompat \\[x\\]", reopened);
            // The access point saved is named instead of the list, and a new look-up is offered
            // only then.
            Assert.DoesNotContain("#TextSettingsReloadAPNs", Before(After(output, "settings Text"), "tap TextSettingsSMSDelivery"));
            Assert.Contains("TextView #TextSettingsSavedAPN \"Text settings saved apn Text settings system default android\"", reopened);
            Assert.Contains("Button #TextSettingsReloadAPNs", reopened);
            Assert.DoesNotContain("#TextSettingsSelectedAPNContainer", reopened);
            Assert.Contains("TextView #messageStatus \"Conversation message status delivered\"", output.Substring(output.LastIndexOf("> delivered", StringComparison.Ordinal)));
        }

        [Fact]
        public void ADeliveryReportThatCameWhileTheSmsServiceWasPausedShowsOnceItRunsAndIsKept()
        {
            var data = ReturningUser();
            var output = Start(data, "wait 1000\nsettings Text\nwait 500\ntap TextSettingsSMSDelivery\nback\n" + Reply
                + "sent\nwait 1500\npause Text\ndelivered\nwait 1500\nstart Text\nwait 3000\n");

            const string delivered = "TextView #messageStatus \"Conversation message status delivered\"";
            Assert.Contains(delivered, After(output, "start Text"));
            // The open chat's sync, run as the service starts, leaves no spinner behind.
            Assert.DoesNotContain("#conversation_sync", output.Substring(output.LastIndexOf("> wait", StringComparison.Ordinal)));
            Assert.Contains(delivered, After(Start(data, "wait 1000\nitem conversation_items 0\nwait 1000\n"), "item conversation_items 0"));
        }

        [Fact]
        public void TwoRepliesSentBeforeTheFirstIsReportedAreEachShownSent()
        {
            var output = Start(ReturningUser(), Reply + "type conversation_message Two\ntap bottombar_send\nwait 1000\nsent\nwait 1000\nsent\nwait 1000\n");

            var last = output.Substring(output.LastIndexOf("> wait", StringComparison.Ordinal));
            Assert.Equal(2, last.Split("TextView #messageStatus \"Conversation message status sent\"").Length - 1);
        }

        [Fact]
        public void ASentReplyStaysSentWhenTheSmsServiceStartsAgainWhileALaterOneIsStillWithTheRadio()
        {
            var output = Start(ReturningUser(), Reply + "sent\nwait 1500\ntype conversation_message Two\ntap bottombar_send\nwait 1000\npause Text\nstart Text\nwait 2000\n");

            var started = After(output, "wait 2000");
            Assert.Contains("TextView #messageStatus \"Conversation message status sent\"", started);
            Assert.DoesNotContain("Prilafen message status failed", started);
        }

        [Fact]
        public void AQueuedReplyWhoseReportComesWhileTheServiceIsPausedLeavesTheNextQueuedReplyGoingOut()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nitem conversation_items 0\nwait 1000\npause Text\n"
                + "type conversation_message One\ntap bottombar_send\ntype conversation_message Two\ntap bottombar_send\nstart Text\nwait 1500\n"
                + "pause Text\nsent\nwait 1500\nstart Text\nwait 1500\nsent\nwait 1500\nrecords\n");

            Assert.Contains("SMS to +15550001111: Two", After(output, "records"));
            Assert.Equal(2, After(output, "records").Split("TextView #messageStatus \"Conversation message status sent\"").Length - 1);
        }

        [Fact]
        public void AReplyStillWithTheRadioWhenTheSmsSettingsCloseTakesItsReport()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello\nwait 1000\nitem conversation_items 0\nwait 1000\ntype conversation_message one\n"
                + "tap bottombar_send\nwait 500\nsettings Text\nwait 500\nback\nwait 2500\nsent\nwait 1500\n");

            Assert.DoesNotContain("Prilafen message status failed", output);
            Assert.Contains("TextView #messageStatus \"Conversation message status sent\"", output.Substring(output.LastIndexOf("> wait", StringComparison.Ordinal)));
        }

        [Fact]
        public void AnEmptyFieldSendsNothingAndAFailedReplyIsResentFromItsMenuAndByATap()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nitem conversation_items 0\nwait 1000\ntap bottombar_send\n"
                + "type conversation_message Hi back\ntap bottombar_send\nwait 1000\nhold conversation_list 3\nback\nsent fail\nwait 2000\nhold conversation_list 3\n"
                + "menu Conversation resend\nwait 1000\nsent fail\nwait 2000\nitem conversation_list 3\nwait 1000\nrecords\n");

            Assert.Contains("TextView #messageStatus \"Prilafen message status failed\"", After(output, "sent fail"));
            // Its menu offers a resend only once it failed, and no save, as a text has no file.
            var sending = After(output, "hold conversation_list 3");
            Assert.DoesNotContain("Conversation resend", Before(sending, "back"));
            Assert.DoesNotContain("Conversation save file", Before(sending, "back"));
            Assert.Contains("  Conversation resend", After(After(output, "sent fail"), "hold conversation_list 3"));
            // Resent from its menu or by a tap, it stays one message in the chat.
            Assert.Equal(1, Before(After(output, "menu Conversation resend"), "wait").Split("TextView #messageText \"Hi back\"").Length - 1);
            Assert.Equal(1, Before(After(output, "item conversation_list 3"), "wait").Split("TextView #messageText \"Hi back\"").Length - 1);
            var records = After(output, "records");
            Assert.Equal(3, records.Split("SMS to +15550001111: Hi back").Length - 1);
            Assert.DoesNotContain("SMS to +15550001111: \n", records);
        }

        [Fact]
        public void ALongTextResentWhileItsFailedSendStillWaitsStaysSendingUntilItsOwnReport()
        {
            // Both parts' reports fail it; once it shows failed it is resent, and the resend waits for its own.
            var text = new string('f', 170);
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nitem conversation_items 0\nwait 1000\ntype conversation_message " + text + "\ntap bottombar_send\nwait 1050\nsent fail\nwait 1050\nitem conversation_list 3\nwait 1500\nsent\nwait 1500\nrecords\n");

            // The first send ends failed while the resend waits for its report.
            var waiting = After(output, "wait 1500");
            Assert.Contains("TextView #messageStatus \"Conversation message status sending\"", Before(waiting, "sent"));
            var records = After(output, "records");
            Assert.Equal(2, records.Split("SMS to +15550001111: " + text).Length - 1);
            Assert.Contains("TextView #messageStatus \"Conversation message status sent\"", records);
        }

        [Fact]
        public void APictureMessageArrivesAsAnImageAndPicturesPickedTogetherGoOutAsMms()
        {
            var picture = PictureFile();
            var data = ReturningUser();
            // The SMS service's settings screen sets up picture messages (the phone's own APN) when it closes.
            var output = Start(data, ConversationPartsTests.Mms + "mms +15550002222 " + picture + "\nwait 2000\nitem conversation_items 0\nwait 1000\n"
                + "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 3\npick " + picture + " " + PictureFile() + "\nwait 500\ntap bottombar_send\nwait 2000\nmms +15550002222 " + picture + "\nwait 2000\nrecords\n");

            Assert.Contains("TextView #conversationMessage \"Conversation image\"", After(output, "mms"));
            Assert.Contains(": +15550002222 - Conversation image", After(output, "records"));
            // The picture shows from its thumbnail, with no spinner, download bar or empty caption left over it.
            var opened = After(output, "item conversation_items 0");
            Assert.Contains("ImageView #messagePhoto", opened);
            Assert.DoesNotContain("#messageThumbnailProgress", opened);
            Assert.DoesNotContain("#messageDownloadProgress", opened);
            Assert.DoesNotContain("#messageCaption", opened);
            // The two pictures picked at once wait together and go out each as a picture message.
            Assert.Contains("TextView #StackedImage_Counter \"2\"", After(output, "pick"));
            Assert.Equal(2, After(output, "records").Split("  MMS to +15550002222 through the phone's MMS service: image/jpeg").Length - 1);
            // What goes out of each is its picture made again as a JPEG, kept beside it.
            Assert.Equal(2, Directory.GetFiles(data, "*.text", SearchOption.AllDirectories).Count(x => File.ReadAllBytes(x).SequenceEqual(File.ReadAllBytes(picture))));
            // Once the phone has reported the sent ones, the next picture message comes in.
            Assert.Contains("  wake lock released: OutgoingMMS", After(output, "records"));
            var chat = After(output, "records");
            Assert.Equal(4, chat.Split("ImageView #messagePhoto").Length - 1);
            // The sent pictures still show their status once sent.
            Assert.Contains("TextView #messageStatus \"Conversation message status sent\"", chat);
            // The bodies handed to the phone, sent or acknowledged, are removed once it reports them.
            Assert.Empty(Directory.GetFiles(Path.Combine(data, "app", "cache", "mms")));
        }

        [Fact]
        public void APictureMessageThatCameBeforePictureMessagesWereSetUpArrivesOnceTheyAreAndOneThatStartsTheAppArrives()
        {
            var data = ReturningUser();
            var first = Start(data, "wait 1000\nmms +15550002222 " + PictureFile() + "\nwait 2000\n");
            var second = Start(data, "wait 1000\nsettings Text\nwait 500\nback\nwait 3000\n");
            var third = Start(data, "mms +15550003333 " + PictureFile() + "\nwait 3000\nrecords\n");

            Assert.DoesNotContain("#conversationName", After(first, "mms"));
            Assert.Contains("TextView #conversationMessage \"Conversation image\"", After(second, "back"));
            Assert.Contains(": +15550003333 - Conversation image", After(third, "records"));
            // The one that came before is not fetched again.
            Assert.DoesNotContain(": +15550002222 - Conversation image", After(third, "records"));
        }

        [Fact]
        public void APictureMessageToAGroupLandsInTheGroupsChatUnderItsSenderOnceTheSimGivesThePhonesNumberAndTheReplyGoesToAll()
        {
            // The SIM's number tells the phone apart from the group's other members.
            var output = Start(ReturningUser(), ConversationPartsTests.Mms + "sim +15550100\ncontact Alice +15550003333\ncontact Bob +15550004444\nwait 1000\n"
                + "mms +15550003333,+15550004444 " + PictureFile() + "\nwait 2000\nitem conversation_items 0\nwait 1000\nmenu ConversationOverflow\ntype conversation_message Hi both\ntap bottombar_send\nwait 2000\nrecords\nback\n"
                + "mms +15550004444 " + PictureFile() + "\nwait 2000\nitem conversation_items 0\nwait 1000\nback\n"
                + "mms +15550004444,+15550003333 " + PictureFile() + "\nwait 2000\n"
                + "mms +15550003333,+15550004444,+15550005555 " + PictureFile() + "\nwait 2000\nitem FabMenu 0\nitem FabMenu 2\nwait 1500\n"
                + "contact Me +15550100\nwait 500\npull FragmentNewMessageSwipeRefresh\nwait 1000\nhome\nview content://mms-sms/conversations/1\nwait 1500\n");

            Assert.Contains("TextView #conversationName \"Alice, Bob\"", After(output, "mms"));
            Assert.Contains("TextView #messageName \"Alice\"", After(output, "item conversation_items 0"));
            // The SMS service gives a group chat no options.
            Assert.Contains("! ArgumentException: no menu item ConversationOverflow\n", After(output, "menu ConversationOverflow"));
            // The phone's own message, below hers, is not named.
            var sent = Before(After(output, "tap bottombar_send"), "wait");
            Assert.DoesNotContain("#messageName", sent.Substring(sent.IndexOf("#messageStatus", StringComparison.Ordinal)));
            Assert.Contains("  MMS to +15550003333;+15550004444 through the phone's MMS service: text/plain", After(output, "records"));
            // One sent to the phone alone lands in its sender's own chat.
            var solo = After(output, "mms +15550004444");
            Assert.Contains("TextView #conversationName \"Bob\"", Before(solo, "item"));
            Assert.DoesNotContain("#messageName", Before(After(solo, "item conversation_items 0"), "back"));
            // Bob's, to the same members listed in another order, lands in the same group chat.
            var reply = After(Before(After(output, "mms +15550004444,"), "mms +15550003333,+15550004444,"), "wait 2000");
            Assert.Single(reply.Split("#conversationName \"Alice, Bob\"").Skip(1));
            Assert.DoesNotContain("#conversationName \"Bob, Alice\"", reply);
            // One to a group of other members has a chat of its own; a member not in the phone book is named by number.
            Assert.Contains("TextView #conversationName \"Alice, Bob, +15550005555\"", After(output, "mms +15550003333,+15550004444,"));
            // The phone's own number is offered once among the contacts.
            Assert.Single(Before(After(After(output, "item FabMenu 2"), "wait 1500"), "contact Me").Split("TextView #FragmentNewMessageABHSContactItemName \"You\"").Skip(1));
            // Once a contact holds it, that contact stands for it alone.
            var own = After(output, "pull");
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Me\"", own);
            Assert.DoesNotContain("TextView #FragmentNewMessageABHSContactItemName \"You\"", own);
            // The phone's store keeps the group's thread without the phone's own number, so its link opens the chat.
            Assert.Contains("TextView #actionbar_title_conversation_title \"Alice, Bob\"", After(output, "view"));
        }

        [Fact]
        public void WifiTurnedOffForPictureMessagesComesBackOnAfterTwoInARowAndAfterOneSent()
        {
            var picture = PictureFile();
            var output = Start(ReturningUser(), "wait 1000\nsettings Text\ntap TextSettingsDisableWifi\nback\nwait 1000\nmms +15550002222 " + picture + "\nmms +15550003333 " + picture + "\nwait 14000\nrecords\n"
                + "item conversation_items 0\ntap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 3\npick " + picture + "\nwait 1000\ntap bottombar_send\nwait 8000\nrecords\n");

            // Off for the first, and on once the second is in too (a first pass done before the second
            // notice is routed, as a slow machine may have it, turns Wi-Fi on and off once more).
            var records = Before(After(output, "records"), "item conversation_items 0");
            var wifi = records.Split('\n').Where(x => x.StartsWith("  wifi", StringComparison.Ordinal)).ToList();
            Assert.Equal("  wifi off", wifi.First());
            Assert.Equal("  wifi on", wifi.Last());
            Assert.True(records.IndexOf("MMS from +15550003333", StringComparison.Ordinal) < records.LastIndexOf("  wifi on", StringComparison.Ordinal));
            var sent = output.Substring(output.LastIndexOf("> records", StringComparison.Ordinal));
            Assert.Contains("  wifi off\n  MMS to +1555000", sent.Replace("  wake lock acquired: OutgoingMMS\n", ""));
            Assert.Equal("  wifi on", sent.Split('\n').Last(x => x.StartsWith("  wifi", StringComparison.Ordinal)));
        }

        [Fact]
        public void AChatScrolledUpOffersATabBackToItsNewestMessage()
        {
            var messages = string.Concat(Enumerable.Range(1, 12).Select(i => "sms +15550001111 Message " + i + "\n"));
            var output = Start(ReturningUser(), "wait 1000\n" + messages + "wait 1000\nitem conversation_items 0\nwait 1000\nscroll conversation_list 0\ntap conversation_unread_tab\nwait 500\n");

            Assert.DoesNotContain("#conversation_unread_tab", Before(After(output, "item conversation_items 0"), "scroll"));
            Assert.Contains("#conversation_unread_tab", Before(After(output, "scroll"), "tap"));
            Assert.DoesNotContain("#conversation_unread_tab", After(output, "wait 500"));
        }

        [Fact]
        public void AChatSwipedBackToShowsWhatCameAndWasSentWhileTheListWasOnScreenAndReadsIt()
        {
            var output = Start(ReturningUser(), Reply + "back\nsms +15550001111 Later\nsent\nwait 1000\npage prilafen_pager 1\nwait 1000\nrecords\n");

            var chat = After(output, "page prilafen_pager 1");
            Assert.Contains("TextView #messageText \"Later\"", chat);
            // Read as it shows, with the unread mark above it.
            var mark = chat.IndexOf("#unreadMessages", StringComparison.Ordinal);
            Assert.True(chat.IndexOf("\"Hi back\"", StringComparison.Ordinal) < mark && mark < chat.IndexOf("\"Later\"", StringComparison.Ordinal));
            Assert.DoesNotContain("Conversation message status sending", chat);
            Assert.EndsWith("cancelled", After(output, "records").Split('\n').Last(x => x.StartsWith("  notification")).Trim());
        }

        [Fact]
        public void AfterAReplyTheListShowsThatChatFirstAndTheUnreadMarkStaysAboveTheUnreadMessage()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello\nwait 1500\nsms +15550002222 Hey\nwait 1000\nitem conversation_items 1\nwait 1000\n"
                + "type conversation_message Reply\ntap bottombar_send\nwait 1000\nback\nwait 1000\nitem conversation_items 0\nwait 1000\n");

            var replied = After(output, "tap bottombar_send");
            Assert.True(replied.IndexOf("#unreadMessages", StringComparison.Ordinal) < replied.IndexOf("\"Hello\"", StringComparison.Ordinal));
            var list = After(output, "back");
            Assert.Contains("TextView #conversationName \"+15550001111\"", list.Substring(0, list.IndexOf("#conversationName \"+15550002222", StringComparison.Ordinal)));
            Assert.Contains("TextView #conversationMessage \"Side me: Reply\"", list);
            // A row shows its number under the name unless it shows unread: the replied one only.
            Assert.Contains("TextView #conversationID \"+15550001111\"", list);
            var unread = Before(list, "wait");
            Assert.DoesNotContain("#conversationID", unread.Substring(unread.IndexOf("#conversationName \"+15550002222", StringComparison.Ordinal)));
            Assert.Contains("TextView #messageText \"Reply\"", After(output, "item conversation_items 0"));
        }

        [Fact]
        public void AChatOpenedOnceIsReadAndShowsNoUnreadMarkTheNextTime()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello\nwait 1000\nitem conversation_items 0\nwait 1000\nback\nwait 1000\nitem conversation_items 0\nwait 1000\n"
                + "back\nsms +15550001111 Again\nwait 1000\nitem conversation_items 0\nwait 1000\n");

            Assert.Contains("TextView #unreadMessages \"Conversation unread message 1\"", After(output, "item conversation_items 0"));
            var again = After(After(output, "back"), "item conversation_items 0");
            Assert.DoesNotContain("#unreadMessages", Before(again, "back"));
            // A message after the read ones is the only one counted, and the mark stands below those.
            var later = After(output, "sms +15550001111 Again");
            later = later.Substring(later.LastIndexOf("> item conversation_items 0", StringComparison.Ordinal));
            Assert.Contains("TextView #unreadMessages \"Conversation unread message 1\"", later);
            Assert.True(later.IndexOf("\"Hello\"", StringComparison.Ordinal) < later.IndexOf("#unreadMessages", StringComparison.Ordinal));
            // Under the mark, the sender's photo shows again.
            var mark = later.IndexOf("#unreadMessages", StringComparison.Ordinal);
            Assert.Contains("ImageView #messageImage", later.Substring(mark, later.IndexOf("\"Again\"", StringComparison.Ordinal) - mark));
        }

        [Fact]
        public void AHeldConversationIsMutedAndDeletedFromTheChatList()
        {
            var data = ReturningUser();
            var output = Start(data, "wait 1000\nsms +15550001111 Hello there\nwait 1000\nhold conversation_items 0\nback\nhold conversation_items 0\nitem conversation_items 0\n"
                + "hold conversation_items 0\ntap conversationMute\ntap conversationMerge\nrecords\n"
                + "tap conversationDelete\ndialog ok\nwait 1000\nrecords\n");

            // The selection's actions show only once a chat is held.
            var list = After(output, "sms +15550001111 Hello there");
            Assert.DoesNotContain("#conversationDelete", Before(list, "hold"));
            Assert.Contains("RelativeLayout #conversationDelete", After(output, "hold conversation_items 0"));
            // They take the floating button's place until the selection ends.
            Assert.DoesNotContain("#FabMenu", Before(After(output, "hold conversation_items 0"), "back"));
            // Back ends the selection and leaves the chat list on screen.
            var back = After(output, "back");
            Assert.StartsWith("> back\n[Prilafen]", back);
            Assert.DoesNotContain("#conversationCancel", Before(back, "hold"));
            Assert.Contains("FloatingActionMenu #FabMenu", Before(back, "hold"));
            // So does a tap on the only held chat; Disband is only for merged chats.
            var untapped = After(output, "item conversation_items 0");
            Assert.DoesNotContain("#conversationCancel", Before(untapped, "hold"));
            Assert.DoesNotContain("#conversationDisband", output);

            Assert.Contains("  toast: Muted", After(output, "records"));
            // One held chat alone is not merged.
            Assert.Contains("  toast: Merge need two special", After(output, "records"));
            var deleting = After(output, "tap conversationDelete");
            Assert.Contains("[dialog] Conversation delete confirm title", deleting);
            Assert.DoesNotContain("#conversationName", After(deleting, "dialog ok"));
            // Its notification goes with it.
            var records = output.Substring(output.LastIndexOf("> records", StringComparison.Ordinal));
            Assert.Contains(records.Split('\n').First(x => x.StartsWith("  notification")).Split(':')[0] + " cancelled", records);
            // The next start doesn't bring it back; the empty list says so.
            var empty = After(Start(data, "wait 1000\n"), "wait 1000");
            Assert.DoesNotContain("#conversationName", empty);
            Assert.Contains("LinearLayout #conversationEmpty", empty);
        }

        [Fact]
        public void AnOpenedChatDeletedFromTheListTakesItsTitleAndOptionsOffTheConversationPage()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nitem conversation_items 0\nwait 1000\nback\n"
                + "hold conversation_items 0\ntap conversationDelete\ndialog ok\nwait 1000\npage prilafen_pager 1\nmenu ConversationOverflow\n");

            Assert.DoesNotContain("#actionbar_title_conversation_info", Before(After(output, "page prilafen_pager 1"), "menu"));
            Assert.Contains("! ArgumentException: no menu item ConversationOverflow\n", After(output, "menu ConversationOverflow"));
        }

        [Fact]
        public void TwoHeldConversationsAreMergedIntoOneRowThatALaterStartKeepsAndDisbandSplits()
        {
            var data = ReturningUser();
            // Merged under a search, the merged chat matches it; it takes the name of the number
            // picked as its primary.
            var merged = After(Start(data, "wait 1000\nsms +15550001111 Hello there\nwait 1000\nsms +15550002222 Hi\nwait 1000\nmenu menu_search\ntype SearchView 555000\nhold conversation_items 0\nitem conversation_items 1\n"
                + "tap conversationMerge\nitem MergeList 1\ntap MergeActionBarBottom\nwait 1000\nhold conversation_items 0\nhome\nopen Prilafen\n"), "tap MergeActionBarBottom");
            Assert.Equal(1, Rows(Before(After(merged, "wait"), "hold")));
            Assert.Contains("TextView #conversationName \"+15550001111\"", merged);
            Assert.DoesNotContain("#conversationCancel", Before(merged, "hold"));
            // The merge ends the selection once: a chat held after it stays held as the app comes back.
            Assert.Contains("#conversationCancel", After(merged, "open Prilafen"));

            // The merged chats' own rows stay in the list, hidden; the merged row shows the
            // messages of both.
            var output = Start(data, "wait 1000\nitem conversation_items 0\nwait 1000\ntype conversation_message Two\ntap bottombar_send\nwait 1000\nrecords\n"
                + "back\nmenu menu_search\ntype SearchView 1111\nhold conversation_items 0\ntap conversationDelete\ndialog cancel\ntap conversationDisband\nwait 1000\n"
                + "hold conversation_items 0\nitem conversation_items 1\ntap conversationDelete\ndialog ok\nwait 1000\npage prilafen_pager 1\n");
            var list = After(output, "wait 1000");
            Assert.Equal(1, Rows(Before(list, "item")));
            var chat = After(output, "item conversation_items 0");
            Assert.Contains("TextView #messageText \"Hello there\"", chat);
            Assert.Contains("TextView #messageText \"Hi\"", chat);
            // Read, the merged row still shows no number under its name.
            var read = After(output, "back");
            Assert.DoesNotContain("#conversationID", Before(read, "menu"));
            // A reply goes to the number of the chat it writes through, its primary, after a restart too.
            Assert.Contains("  SMS to +15550001111: Two", After(output, "records"));
            Assert.Equal(2, Rows(Before(After(After(output, "tap conversationDisband"), "wait"), "hold")));
            // Its delete asks about a merged chat.
            Assert.Contains("[dialog] Conversation delete confirm title Conversation delete confirm Conversation delete merged confirm", After(output, "tap conversationDelete"));
            // Split under a search, both chats show at once, and are deleted together.
            var split = After(output, "tap conversationDisband");
            Assert.Contains("TextView #conversationName \"+15550002222\"", Before(split, "wait"));
            Assert.Contains("[dialog] Conversation delete confirm title Conversations delete confirm\n", After(split, "tap conversationDelete"));
            Assert.Equal(0, Rows(Before(output.Substring(output.LastIndexOf("> wait", StringComparison.Ordinal)), "page")));
            // The merged chat left open on the conversation page was closed as it was split.
            Assert.DoesNotContain("#messageText", After(output, "page prilafen_pager 1"));
        }

        [Fact]
        public void AChatOpenBehindTheListIsClosedWhenItIsMergedAndTheMergedOneOpensFromANotificationOrAThread()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nsms +15550002222 Hi\nwait 1000\nitem conversation_items 0\nback\n"
                + MergeFirstTwo + "wait 1000\npage prilafen_pager 1\nback\n"
                + "sms +15550002222 Later\nwait 1000\nnotification\nwait 500\nback\nview content://mms-sms/conversations/1\nwait 1500\n");

            Assert.DoesNotContain("#messageText", Before(After(output, "page prilafen_pager 1"), "back"));
            // The notification of a message to one of its numbers opens the merged chat.
            var merged = Before(After(output, "notification"), "back");
            Assert.Contains("TextView #messageText \"Hello there\"", merged);
            // Its sending button, which the one-number chat opened before had not, shows.
            Assert.DoesNotContain("#bottombar_message_service", Before(After(output, "item conversation_items 0"), "back"));
            Assert.Contains("RelativeLayout #bottombar_message_service", merged);
            // The phone's thread of one of its numbers opens the merged chat.
            Assert.Contains("TextView #messageText \"Hello there\"", After(output, "view"));
            Assert.Contains("TextView #messageText \"Hi\"", After(output, "view"));
            // And writes through that number, not the primary's (the latest, the first row).
            Assert.Contains("TextView #actionbar_title_conversation_online \"+15550001111\"", After(output, "view"));
        }

        [Fact]
        public void AMergedChatsSendingButtonSwitchesTheNumberItsRepliesGoTo()
        {
            var data = ReturningUser();
            var output = Start(data, "wait 1000\nsms +15550001111 Hello there\nwait 1000\nsms +15550002222 Hi\nwait 1000\n" + MergeFirstTwo
                + "wait 1000\nitem conversation_items 0\nwait 1000\ntap bottombar_message_service\n"
                + "type conversation_message Switched\ntap bottombar_send\nwait 1000\nrecords\n");

            // The title bar names the number it writes through: its primary, then the other one.
            var opened = Before(After(output, "item conversation_items 0"), "tap");
            Assert.Contains("TextView #actionbar_title_conversation_online \"+15550002222\"", opened);
            // Its sending button shows the icon of the number it switches to beside its own.
            Assert.Contains("ImageView #bottombar_message_service_icon_1\n              ImageView #bottombar_message_service_icon_2\n", opened);
            Assert.Contains("TextView #actionbar_title_conversation_online \"+15550001111\"", After(output, "tap bottombar_message_service"));
            // Its title stays the primary's.
            Assert.Contains("TextView #actionbar_title_conversation_title \"+15550002222\"", After(output, "tap bottombar_message_service"));
            Assert.Contains("  SMS to +15550001111: Switched", After(output, "records"));
            // A later start keeps the number picked.
            Assert.Contains("TextView #actionbar_title_conversation_online \"+15550001111\"", Start(data, "wait 1000\nitem conversation_items 0\nwait 1000\n"));
        }

        [Fact]
        public void WithTheFastServiceSwitchOnATapOnAMergedChatsMessageWritesThroughItsNumber()
        {
            // The first tap, with the switch off, changes nothing; the list then has an unread row.
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nsms +15550002222 Hi\nwait 1000\n" + MergeFirstTwo
                + "wait 1000\nitem conversation_items 0\nwait 1000\nitem conversation_list 2\nback\nmenu settings\nwait 500\npage stMainPager 3\ntap SettingsFastServiceSwitch\nback\n"
                + "item conversation_items 0\nwait 1000\nitem conversation_list 1\n");

            Assert.Contains("TextView #actionbar_title_conversation_online \"+15550002222\"", Before(After(output, "item conversation_list 2"), "back"));
            Assert.Contains("TextView #actionbar_title_conversation_online \"+15550001111\"", After(output, "item conversation_list 1"));
        }

        [Fact]
        public void AChatMergedFromThreeNumbersOffersThemInAListAndItsRepliesGoToThePickedOne()
        {
            // Seconds apart, the chats list the numbers newest first, and so does the merged chat.
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nsms +15550002222 Hi\nwait 1000\n" + MergeFirstTwo
                + "wait 1000\nsms +15550003333 Three\nwait 1000\n" + MergeFirstTwo + "wait 1000\nitem conversation_items 0\nwait 1000\ntap bottombar_message_service\nitem ListView 2\n"
                + "type conversation_message Picked\ntap bottombar_send\nwait 1000\nrecords\nback\nview sms:+15550002222 Linked\nwait 1500\n");

            var numbers = Before(After(output, "tap bottombar_message_service"), "item ListView 2");
            Assert.Equal(3, numbers.Split("#ServiceSwitcherTitle").Length - 1);
            Assert.Contains("+15550001111", numbers.Substring(numbers.LastIndexOf("#ServiceSwitcherTitle", StringComparison.Ordinal)));
            // Under the service's name, each row names its own number.
            Assert.Contains("TextView #ServiceSwitcherSubtitle \" (+15550001111) Conversation service switcher for +15550001111\"", numbers);
            // The number it writes through, the newest, is marked alone.
            Assert.Equal(1, numbers.Split("#ServiceSwitcherCurrentIndicator").Length - 1);
            Assert.Matches(@"for \+15550003333""\s+FrameLayout #ServiceSwitcherCurrentIndicator", numbers);
            // The title bar names the number picked at once.
            Assert.Contains("TextView #actionbar_title_conversation_online \"+15550001111\"", Before(After(output, "item ListView 2"), "type"));
            Assert.Contains("  SMS to +15550001111: Picked", After(output, "records"));
            // An sms: link to one of its numbers opens the merged chat, writing through that number.
            var linked = After(output, "view sms:");
            Assert.Contains("TextView #messageText \"Three\"", linked);
            Assert.Contains("TextView #actionbar_title_conversation_online \"+15550002222\"", linked);
        }

        [Fact]
        public void TheAppBroughtBackOnItsChatListClearsTheNotificationsOfEveryChat()
        {
            var records = After(Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nhome\nsms +15550002222 Hi\nwait 1000\nopen Prilafen\nwait 1000\nrecords\n"), "records");

            var shown = records.Split('\n').Where(x => x.StartsWith("  notification") && x.Contains(": +")).ToList();
            Assert.Equal(2, shown.Count);
            foreach (var notification in shown)
                Assert.Contains(notification.Split(':')[0] + " cancelled", records);
        }

        [Fact]
        public void TheNotificationOfAMessageToAMergedChatGoesWhenTheChatIsSplitOrMergedAgain()
        {
            const string Later = "wait 1000\nsms +15550001111 Hello there\nsms +15550002222 Hi\nwait 1000\n" + MergeFirstTwo
                + "wait 1000\nsms +15550001111 Later\nwait 1000\n";
            var split = Start(ReturningUser(), Later + "hold conversation_items 0\ntap conversationDisband\nwait 1000\nrecords\n");
            // Merged again with a third chat, it gives the new merged chat its own numbers.
            var again = Start(ReturningUser(), Later + "sms +15550003333 Three\nwait 1000\n" + MergeFirstTwo + "wait 1000\nrecords\n");
            var merging = again.Substring(again.LastIndexOf("> tap conversationMerge", StringComparison.Ordinal));
            Assert.Equal(3, Before(merging, "tap MergeActionBarBottom").Split("#MergeRowID").Length - 1);
            Assert.Equal(1, Rows(Before(After(merging, "wait 1000"), "records")));

            foreach (var output in new[] { split, again })
            {
                var records = After(output, "records");
                var later = records.Split('\n').Last(x => x.StartsWith("  notification") && x.Contains("Later"));
                Assert.True(records.LastIndexOf(later.Split(':')[0] + " cancelled", StringComparison.Ordinal) > records.IndexOf(later, StringComparison.Ordinal));
            }
        }

        [Fact]
        public void TheChatListsSearchShowsTheMatchingChatsUntilItIsCleared()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nsms +15550002222 Hi\nwait 1000\nmenu menu_search\ntype SearchView 1111\ntype SearchView 2222\ntype SearchView\n"
                + "menu menu_search\ntype SearchView 1111\nitem conversation_items 0\nback\nmenu menu_search\ntype SearchView 1111\nhold conversation_items 0\ntap conversationDelete\ndialog ok\n");

            var found = After(output, "type SearchView 2222");
            found = Before(found, "type SearchView\n");
            Assert.Contains("[toolbar]\n  SearchView", found);
            Assert.Equal(1, Rows(found));
            Assert.Contains("TextView #conversationName \"+15550002222\"", found);
            var cleared = After(output, "type SearchView\n");
            Assert.Equal(2, Rows(Before(cleared, "menu")));
            // Opening a match closes the search, and the list shows every chat again.
            var back = After(output, "back");
            Assert.Equal(2, Rows(Before(back, "menu")));
            // A chat deleted under a search leaves the list still searched.
            Assert.Equal(0, Rows(After(output, "dialog ok")));
        }

        [Fact]
        public void TheChatListsFloatingMenuHidesAsTheListScrollsDownAndComesBackAsItScrollsUp()
        {
            var messages = string.Concat(Enumerable.Range(10, 12).Select(i => "sms +155500011" + i + " Hello\n"));
            var output = Start(ReturningUser(), "wait 1000\n" + messages + "wait 1000\nscroll conversation_items 5\nscroll conversation_items 0\n");

            Assert.DoesNotContain("#FabMenu", Before(After(output, "scroll conversation_items 5"), "scroll conversation_items 0"));
            Assert.Contains("#FabMenu", After(output, "scroll conversation_items 0"));
        }

        [Fact]
        public void AChatLeftForAnotherTakesNeitherItsAttachmentMenuNorItsDraftAlong()
        {
            var data = ReturningUser();
            var output = Start(data, "wait 1000\nsms +15550001111 Hello there\nwait 1000\nitem conversation_items 0\ntap bottombar_attach\n"
                + "sms +15550002222 Hi\nwait 500\nnotification\nwait 500\ntype conversation_message Unsent\ntap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 3\npick " + PictureFile() + "\nwait 1500\n"
                + "back\nhold conversation_items 0\ntap conversationDelete\ndialog ok\nwait 1000\nitem conversation_items 0\n");

            // A notification opens its chat with the attachment menu of the one left closed.
            var opened = After(output, "notification");
            opened = Before(opened, "wait");
            Assert.Contains("#attachmentsmenuGridView", After(output, "tap bottombar_attach"));
            Assert.Contains("TextView #actionbar_title_conversation_title \"+15550002222\"", opened);
            Assert.DoesNotContain("#attachmentsmenuGridView", opened);
            // Opened over another chat, its unread message is marked as it is read.
            Assert.Contains("TextView #unreadMessages \"Conversation unread message 1\"", opened);
            // A deleted chat's draft goes with it, and so does the copy of the picture picked in it.
            var next = output.Substring(output.LastIndexOf("> item conversation_items 0", StringComparison.Ordinal));
            Assert.Contains("TextView #actionbar_title_conversation_title \"+15550001111\"", next);
            Assert.Contains("EmojiEditText #conversation_message\n", next);
            Assert.Contains("#conversation_preview_attach", Before(After(output, "pick"), "back"));
            Assert.Empty(Directory.GetFiles(Path.Combine(data, "storage", "Pictures", "Prilafen Images"), "*.jpg"));
        }

        [Fact]
        public void AChatsDraftWaitsInItWhileAnotherChatIsOpenAndGoesOnceSent()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nsms +15550002222 Hi\nwait 1000\n"
                + "item conversation_items 1\ntype conversation_message Unsent\nback\nitem conversation_items 0\nback\nitem conversation_items 1\n"
                + "tap bottombar_send\nwait 1000\nback\nback\nopen Prilafen\nwait 1000\nitem conversation_items 0\n");

            Assert.Contains("EmojiEditText #conversation_message\n", Before(After(output, "item conversation_items 0"), "back"));
            var back = output.Substring(output.LastIndexOf("> item conversation_items 1", StringComparison.Ordinal));
            Assert.Contains("EmojiEditText #conversation_message \"Unsent\"", Before(back, "tap bottombar_send"));
            // The draft sent stays sent: the app opened again shows the chat's field empty.
            var reopened = output.Substring(output.LastIndexOf("> item conversation_items 0", StringComparison.Ordinal));
            Assert.Contains("TextView #actionbar_title_conversation_title \"+15550001111\"", reopened);
            Assert.Contains("EmojiEditText #conversation_message\n", reopened);
        }

        [Fact]
        public void AChatsDraftComesBackWithItsCursorWhereItWasLeft()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nsms +15550002222 Hi\nwait 1000\n"
                + "item conversation_items 1\ntype conversation_message Later\nback\nitem conversation_items 0\ntype conversation_message Ok\nback\n"
                + "item conversation_items 1\ntap bottombar_emoji_open\nwait 300\ntap 😀\ntap 😂\n");

            // The emoji goes in at the cursor, after the draft, not where the other chat's was, and
            // the cursor moves past it.
            Assert.Contains("EmojiEditText #conversation_message \"Later😀\"", After(output, "tap 😀"));
            Assert.Contains("EmojiEditText #conversation_message \"Later😀😂\"", After(output, "tap 😂"));
        }

        static int Rows(string screen)
        {
            return screen.Split(new[] { "#conversationName" }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void AConversationsOptionsNameItsContactWhoseCardTheNameOpensWithATabForEachMergedNumberAndKeepTheNotificationSwitchAfterARestart()
        {
            var data = ReturningUser();
            const string options = "wait 1000\nitem conversation_items 0\nwait 1000\nmenu ConversationOverflow\nwait 500\n";
            var first = Start(data, "contact Ann +15550001111\nwait 1000\nsms +15550001111 Hello there\nwait 1000\n" + options + "tap convoOptionsItemSwitch\ntap SoloOptionsName\n");
            Assert.Contains("[SoloOptions]", first);
            Assert.Contains("SwitchCompat #convoOptionsItemSwitch [x]", Before(After(first, "tap convoOptionsItemSwitch"), "tap SoloOptionsName"));
            // Only the notification row has a switch, off until it is turned on; the colour rows name their reset, and the bubble row shows its previews.
            Assert.Contains("\"Convo options notifications\"\n          SwitchCompat #convoOptionsItemSwitch [ ]\n        RelativeLayout #convoOptionsItemView\n"
                + "          TextView #convoOptionsItemTextView \"Convo options bubble color\"\n          TextView #convoOptionsItemSubTextView \"Custom colors reset button\"\n"
                + "          RelativeLayout #convoOptionsItemSubTextColorContainerView\n            ImageView #convoOptionsItemSubTextColorView\n"
                + "          TextView #convoOptionsItemSendColorPreview \"Solo options bubble hi\"\n          TextView #convoOptionsItemReceivedColorPreview \"Solo options bubble hola\"\n"
                + "        RelativeLayout #convoOptionsItemView\n          TextView #convoOptionsItemTextView \"Convo options background\"\n"
                + "          TextView #convoOptionsItemSubTextView \"Custom colors reset button\"\n[", Before(first, "tap convoOptionsItemSwitch"));
            Assert.Contains("TextView #SoloOptionsName \"Ann\"\n      TextView #SoloOptionsAddress \"+15550001111\"", first);
            var card = After(first, "tap SoloOptionsName");
            Assert.Contains("TextView #PrimaryActionTitle \"Ann\"", card);
            // The SMS service knows no status, presence or last-seen time of a contact, and the card shows none.
            Assert.DoesNotContain("#Status", card);
            Assert.DoesNotContain("#PrimaryActionPresence", card);
            Assert.DoesNotContain("#PrimaryActionLastSeen", card);

            // The switch turned on is kept, and the notification row then opens the chat's channel settings.
            var second = Start(data, options + "tap convoOptionsItemView\nrecords\ntap convoOptionsItemView 1\nback\ntap convoOptionsItemView 2\n");
            Assert.Contains("SwitchCompat #convoOptionsItemSwitch [x]", Before(second, "tap convoOptionsItemView"));
            Assert.Contains("  no activity for Intent { act=android.settings.CHANNEL_NOTIFICATION_SETTINGS }", After(second, "records"));
            // The bubble colour and background rows open their dialogs.
            Assert.Contains("Button #yesColors", Before(After(second, "tap convoOptionsItemView 1"), "back"));
            Assert.Contains("Button #partySaveButton", After(second, "tap convoOptionsItemView 2"));

            // A merged chat's name opens a card with a tab for each of its numbers.
            var merged = Start(data, "wait 1000\nsms +15550002222 Hi\nwait 1000\n" + MergeFirstTwo + options + "tap SoloOptionsName\nhold PrimaryAction\nrecords\n");
            Assert.Contains("TextView \"Text\"\n        TextView \"Text\"\n", After(merged, "tap SoloOptionsName"));
            // The page shown stays as the other tab's page is made.
            Assert.Contains("TextView #PrimaryActionTitle", After(merged, "tap SoloOptionsName"));
            // A number with no phone-book type is copied whole.
            Assert.Contains("  clipboard: +15550002222\n", After(merged, "records"));
        }

        [Fact]
        public void FirstStartGoesThroughTheTourAndOnboardingToTheChatListAndALaterStartFindsIt()
        {
            var data = NewUser();
            // Back on the tour's first page leaves the app, and the next start shows the tour again.
            Assert.Contains("[no activity]", After(Start(data, "back\n"), "back"));

            // The tour's three pages, the last one done only once the terms are agreed to, then the
            // onboarding asks for a first service and its setup.
            var first = Start(data, "tap TutorialIntroductionBottomBarNext\nback\ntap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarNext\nrecords\n"
                + "tap TutorialIntroductionBottomBarCheck\ntap TutorialIntroductionBottomBarNext\nwait 1000\nback\nback\ndialog ok\nadd Text\ntap TextSettingsCancelSetup\nback\ndialog ok\nwait 1000\n");
            var added = Start(data, "wait 1000\nsms +15550001111 Hello\nwait 1000\nadd Text\ntap TextSettingsCompleteSetup\nwait 1000\n");
            // It opens on its first page, counted one of three.
            var opened = Before(first, "tap");
            Assert.Contains("[TutorialIntroduction]", opened);
            Assert.Contains("TextView #TutorialIntroductionPageText \"All your conversations in one place\"", opened);
            Assert.Contains("TextView #TutorialIntroductionBottomBarProgress \"1/3\"", opened);
            // Back on a later page steps back a page.
            Assert.Contains("TextView #TutorialIntroductionBottomBarProgress \"1/3\"", Before(After(first, "back"), "tap"));
            Assert.Contains("toast: Tutorial introduction legal read agree needed", After(first, "records"));
            Assert.Contains("[TutorialIntroduction]", After(first, "records"));
            Assert.Contains("[AddService]", After(first, "wait 1000"));
            // Back can't leave the store before a service is added: it says a service is needed, and
            // Back again leaves that said.
            Assert.All(Before(After(first, "wait 1000"), "dialog ok").Split("> back\n").Skip(1),
                x => Assert.Contains("[dialog] Tutorial cancel add service dialog title Tutorial cancel add service dialog message", x));
            Assert.Contains("[AddService]", Before(After(first, "dialog ok"), "add Text"));
            Assert.Contains("[TextSettingsActivity]", After(first, "add Text"));
            Assert.Contains("Button #TextSettingsCompleteSetup \"Text settings complete setup\"", After(first, "add Text"));
            // Its setup cancelled (a question Back leaves asked), the service is taken off and the
            // store offers the services again.
            Assert.All(Before(After(first, "tap TextSettingsCancelSetup"), "dialog ok").Split("> back\n"),
                x => Assert.Contains("[dialog] Tutorial cancel service dialog title Tutorial cancel service dialog message", x));
            Assert.Contains("[AddService]", After(After(first, "tap TextSettingsCancelSetup"), "dialog ok"));
            Assert.Contains("ListView #conversation_items", After(added, "tap TextSettingsCompleteSetup"));
            Assert.Contains("[dialog] Onboarding finished title", After(added, "tap TextSettingsCompleteSetup"));
            // It stays off after a restart: an SMS that comes before it is added again is not taken in.
            Assert.Contains("TextView \"Conversations frame empty title\"", After(added, "tap TextSettingsCompleteSetup"));

            var second = Start(data, "wait 1000\nsettings Text\nwait 500\n");
            Assert.DoesNotContain("Onboarding finished", second);
            Assert.DoesNotContain("[TutorialIntroduction]", second);
            Assert.DoesNotContain("[AddService]", second);
            Assert.Contains("ListView #conversation_items", second);
            Assert.Contains("TextView \"Conversations frame empty title\"", second);
            // The service's settings opened outside the onboarding have no setup buttons.
            Assert.Contains("[TextSettingsActivity]", After(second, "settings Text"));
            Assert.DoesNotContain("#TextSettingsSetupControls", After(second, "settings Text"));
            // Past the first run the phone makers' battery screens are looked for; this phone has
            // none, so their prompts are never to be shown.
            Assert.Contains("name=\"skipProtectedAppsMessage\" value=\"true\"", File.ReadAllText(Path.Combine(data, "app", "shared_prefs", "ProtectedApps.xml")));
        }

        [Fact]
        public void ASharesDuringTheTourAndTheOnboardingKeepThemAndReachThePickerAfterTheOnboarding()
        {
            var data = NewUser();
            var output = Start(data, "wait 500\nshare text/plain Look at this\ntap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarCheck\ntap TutorialIntroductionBottomBarNext\n"
                + "wait 500\nshare text/plain And this\nwait 1000\nadd Text\ntap TextSettingsCompleteSetup\nwait 1000\n");

            Assert.Contains("[TutorialIntroduction]", After(output, "share text/plain"));
            Assert.Contains("[AddService]", After(output, "share text/plain And this"));
            Assert.Contains("[NewMessage]", After(output, "tap TextSettingsCompleteSetup"));
        }

        [Fact]
        public void AStartDuringTheOnboardingOpensItAgain()
        {
            var data = NewUser();
            Start(data, "tap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarCheck\ntap TutorialIntroductionBottomBarNext\nwait 1000\n");

            Assert.Contains("[AddService]", After(Start(data, "wait 1000\n"), "wait 1000"));
        }

        [Fact]
        public void TermsAcceptedDuringTheOnboardingLeadToTheOnboarding()
        {
            // A state kept without the terms' time: the terms come first, then that state.
            var data = NewUser();
            File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(data, "app", "files", "settings")).FullName, "PrilafenState.txt"), new byte[] { 4 });
            var output = Start(data, "tap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarCheck\ntap TutorialIntroductionBottomBarNext\nwait 1000\n");

            Assert.Contains("[AddService]", After(output, "wait 1000"));
        }

        [Fact]
        public void TheLastOpenedChatIsNotifiedOnceTheAppIsBehindTheHomeScreenTheListShowsTheAppIsClosedOrNotRunningAndItsNotificationStillOpensIt()
        {
            var data = ReturningUser();
            var output = Start(data, "wait 1000\nsms +15550001111 Hello\nwait 1000\nitem conversation_items 0\nwait 1000\nsms +15550001111 While open\nwait 1000\n"
                + "home\nwait 1500\nsms +15550001111 Away\nwait 1000\nopen Prilafen\nwait 1000\nsms +15550001111 Back on screen\nwait 1000\n"
                + "back\nwait 500\nsms +15550001111 Second\nwait 1000\nback\nwait 1500\nsms +15550001111 Third\nwait 1000\nrecords\n");

            var records = After(output, "records");
            Assert.DoesNotContain("- While open", records);
            // Nor is one that comes once the app is back with the chat on screen.
            Assert.DoesNotContain("- Back on screen", records);
            // The chat still open behind the home screen is notified.
            Assert.Contains("+15550001111 - Away\n", records);
            Assert.Contains("+15550001111 - Second\n", records);
            Assert.Contains("+15550001111 - Third\n", records);
            // An SMS that starts the app is notified once its services have started; the phone keeps
            // the notification, and tapped after the app has ended it opens the chat.
            Assert.Contains("+15550001111 - Not running\n", After(Start(data, "sms +15550001111 Not running\nwait 1500\nrecords\n"), "records"));
            Assert.Contains("TextView #messageText \"Not running\"", After(Start(data, "notification\nwait 1500\n"), "wait"));
        }

        [Fact]
        public void AMessageIntoAChatNotOnScreenIsNotifiedUnlessMutedAndItsNotificationOpensTheChat()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550001111 Hello\nwait 1000\nhold conversation_items 0\ntap conversationMute\ntap conversationCancel\n"
                + "sms +15550001111 Muted one\nwait 1000\nhold conversation_items 0\ntap conversationMute\ntap conversationCancel\nsms +15550001111 Heard\n"
                + "sms +15550002222 Hey\nwait 1000\nrecords\nmenu settings\nwait 500\nnotification\nwait 1000\nback\n"
                + "sms +15550003333 Third\nwait 1500\nitem conversation_items 0\nwait 1000\nhome\nopen Prilafen\nwait 1000\nmenu ConversationOverflow\nwait 500\nmenu SoloOptionsMenuMuteNotifications\nback\nback\nwait 500\n"
                + "sms +15550003333 Quiet\nwait 1000\nrecords\n");

            var records = After(output, "records");
            Assert.Matches("notification -?[0-9]+: \\+15550001111 - Hello\n", records);
            Assert.Matches("notification -?[0-9]+: \\+15550002222 - Hey\n", records);
            Assert.DoesNotContain("- Muted one", records);
            // Held and tapped again, it is unmuted.
            Assert.Contains("  toast: Unmuted", records);
            Assert.Matches("notification -?[0-9]+: \\+15550001111 - Heard\n", records);
            // Its notification alerted for the first message, and only once until the chat is read.
            Assert.Matches("- Hello\n  notification -?[0-9]+ alerts\n", records);
            Assert.DoesNotMatch("- Heard\n  notification -?[0-9]+ alerts\n", records);
            // From another screen too, and Back then shows the chat list.
            Assert.Contains("TextView #messageText \"Hey\"", After(output, "notification"));
            Assert.StartsWith("> back\n[Prilafen]", After(output, "back"));
            Assert.Contains("ListView #conversation_items", After(output, "back"));
            // A chat opened after the notification's is the one the app comes back to.
            Assert.Contains("TextView #actionbar_title_conversation_title \"+15550003333\"", Before(After(output, "open Prilafen"), "menu"));
            // Muted from the chat's options too.
            var optionsMuted = output.Substring(output.LastIndexOf("> records", StringComparison.Ordinal));
            Assert.Equal(2, optionsMuted.Split(new[] { "  toast: Muted" }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("- Quiet", optionsMuted);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using Prilafen.Android.Common;
using Xunit;

namespace Prilafen.Tests
{
    // The plugin store, the SMS service's settings page, help, what's new, the web browser, the
    // warning banners, the tips and the system broadcasts, through the example host.
    public class PluginsAndHelpTests
    {
        const string Start = "wait 1000\n";
        // The phone's own MMS service is not used once an APN is added; its messages go through the APN's proxy.
        const string Apn = "settings Text\nwait 500\nitem TextSettingsSelectedAPN 2\ntap NewAPNNameClick\ntype EditText Carrier X\ndialog ok\n"
            + "tap NewAPNMMSCClick\ntype EditText http://mmsc.example/mms\ndialog ok\ntap NewAPNProxyClick\ntype EditText proxy.example\ndialog ok\n"
            + "tap NewAPNPortClick\ntype EditText 8080\ndialog ok\nmenu TextSettingsNewApnActivityMenuFinish\nback\nwait 1000\n";
        // Picture messages are left in the MMS inbox for a manual download.
        const string ManualDownload = "settings Text\nwait 500\ntap TextSettingsAutoDownloadMms\nback\nwait 1000\n";

        [Fact]
        public void TheStoreShowsItsTutorialBannerOnlyDuringTheOnboardingAndItsCloseButtonHidesIt()
        {
            Assert.DoesNotContain("#tutorial", AppStartTests.After(AppStartTests.Start(AppStartTests.ReturningUser(), Start + "open AddService\n"), "open AddService"));

            var data = AppStartTests.NewUser();
            var output = AppStartTests.Start(data, "tap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarCheck\ntap TutorialIntroductionBottomBarNext\nwait 1000\ntap tutorialCloseButton\n");
            Assert.Contains("FrameLayout #tutorial", AppStartTests.After(output, "wait 1000"));
            Assert.DoesNotContain("#tutorial", AppStartTests.After(output, "tap tutorialCloseButton"));
        }

        [Fact]
        public void ACustomApnIsAddedEditedAndRemovedInTheSmsSettings()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "settings Text\nwait 500\nitem TextSettingsSelectedAPN 2\n"
                + "tap NewAPNNameClick\ntype EditText Carrier X\ndialog ok\ntap NewAPNMMSCClick\ntype EditText http://mmsc.example/mms\ndialog ok\n"
                + "tap NewAPNProxyClick\ntype EditText proxy.example\ndialog ok\ntap NewAPNMNCClick\ntype EditText 01\ndialog ok\nmenu TextSettingsNewApnActivityMenuFinish\n"
                + "tap TextSettingsEditCustomApn\nback\ntap TextSettingsEditCustomApn\ntap NewAPNNameClick\ntype EditText Carrier Y\ndialog ok\nmenu TextSettingsNewApnActivityMenuFinish\n"
                + "tap TextSettingsRemoveCustomApn\ndialog ok\nback\nwait 1000\nsettings Text\nwait 500\ntap TextSettingsReloadAPNs\ndialog ok\nwait 500\nitem TextSettingsSelectedAPN 1\n");

            Assert.Contains("[TextSettingsNewApnActivity]", AppStartTests.After(output, "item TextSettingsSelectedAPN 2"));
            // A row asks under its own name and shows the answer at once.
            Assert.Contains("[dialog] Text settings new apn name", AppStartTests.Before(AppStartTests.After(output, "tap NewAPNNameClick"), "type"));
            Assert.Contains("TextView #NewAPNNameSetting \"Carrier X\"", AppStartTests.Before(AppStartTests.After(output, "dialog ok"), "tap NewAPNMMSCClick"));
            Assert.Contains("TextView \"Carrier X\"", AppStartTests.After(output, "menu TextSettingsNewApnActivityMenuFinish"));
            var editing = AppStartTests.After(output, "tap TextSettingsEditCustomApn");
            Assert.Contains("TextView #NewAPNMMSCSetting \"http://mmsc.example/mms\"", editing);
            Assert.Contains("TextView #NewAPNProxySetting \"proxy.example\"", editing);
            // A network code given without a country code is kept alone.
            Assert.Contains("TextView #NewAPNMCCSetting \"Text settings new apn not set\"", editing);
            Assert.Contains("TextView #NewAPNMNCSetting \"1\"", editing);
            // Leaving the edit screen keeps the access point as it was.
            Assert.Contains("Spinner #TextSettingsSelectedAPN\n          TextView \"Carrier X\"", AppStartTests.After(output, "back"));
            var edited = AppStartTests.After(AppStartTests.After(output, "type EditText Carrier Y"), "menu TextSettingsNewApnActivityMenuFinish");
            Assert.Contains("TextView \"Carrier Y\"", AppStartTests.Before(edited, "tap TextSettingsRemoveCustomApn"));
            // Removing and reloading each ask first.
            var removing = AppStartTests.After(output, "tap TextSettingsRemoveCustomApn");
            Assert.Contains("[dialog] Text settings delete mms apn title Text settings delete mms apn message\n", AppStartTests.Before(removing, "dialog ok"));
            Assert.Contains("[dialog] Text settings reload apns title Text settings reload apns message\n", AppStartTests.Before(AppStartTests.After(output, "tap TextSettingsReloadAPNs"), "dialog ok"));
            var removed = AppStartTests.After(removing, "dialog ok");
            Assert.DoesNotContain("Carrier Y", removed);
            Assert.DoesNotContain("#TextSettingsCustomApnControls", removed);
            // The list looked up again at the next opening has no removed access point.
            Assert.Contains("Spinner #TextSettingsSelectedAPN\n          TextView \"Text settings no apn\"", AppStartTests.After(output, "item TextSettingsSelectedAPN 1"));
        }

        [Fact]
        public void AnAccessPointWithoutANameIsRefusedAndLeavingItsScreenKeepsTheOnePickedBefore()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "settings Text\nwait 500\nitem TextSettingsSelectedAPN 1\nitem TextSettingsSelectedAPN 2\n"
                + "tap NewAPNMMSCClick\ntype EditText http://mmsc.example/mms\ndialog ok\nmenu TextSettingsNewApnActivityMenuFinish\nrecords\nback\n");

            // It stays open and says a name is needed.
            Assert.Contains("  toast: Text settings new apn no empty name\n[TextSettingsNewApnActivity]", AppStartTests.After(output, "records"));
            // Left without one, the list shows the access point picked before, not the add entry.
            Assert.Contains("Spinner #TextSettingsSelectedAPN\n          TextView \"Text settings no apn\"", AppStartTests.After(output, "back"));
        }

        [Fact]
        public void OfTwoAccessPointsWithOneNameTheOnePickedIsSaved()
        {
            var data = AppStartTests.ReturningUser();
            const string add = "tap NewAPNNameClick\ntype EditText Dup\ndialog ok\ntap NewAPNMMSCClick\ntype EditText http://{0}.example/mms\ndialog ok\nmenu TextSettingsNewApnActivityMenuFinish\n";
            AppStartTests.Start(data, Start + "settings Text\nwait 500\nitem TextSettingsSelectedAPN 2\n" + string.Format(add, "first")
                + "item TextSettingsSelectedAPN 3\n" + string.Format(add, "second") + "back\nwait 1000\n");

            Assert.Contains("<Mmsc>http://second.example/mms</Mmsc>", File.ReadAllText(Path.Combine(data, "app", "files", "settings", "Text.xml")));
            // The other one is kept, listed after it at the next opening.
            var output = AppStartTests.Start(data, Start + "settings Text\nwait 500\nitem TextSettingsSelectedAPN 1\ntap TextSettingsEditCustomApn\n");
            Assert.Contains("TextView #NewAPNMMSCSetting \"http://first.example/mms\"", AppStartTests.After(output, "tap TextSettingsEditCustomApn"));
        }

        [Fact]
        public void ACustomAccessPointForAnotherNetworkIsLeftOutAtTheNextOpening()
        {
            const string add = "tap NewAPNNameClick\ntype EditText {0}\ndialog ok\ntap NewAPNMMSCClick\ntype EditText http://mmsc.example/mms\ndialog ok\n"
                + "tap NewAPNMCCClick\ntype EditText {1}\ndialog ok\nmenu TextSettingsNewApnActivityMenuFinish\n";
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "settings Text\nwait 500\nitem TextSettingsSelectedAPN 2\n" + string.Format(add, "Here", "001")
                + "item TextSettingsSelectedAPN 3\n" + string.Format(add, "Abroad", "310") + "back\nwait 1000\nsettings Text\nwait 500\n");

            Assert.Contains("Spinner #TextSettingsSelectedAPN\n          TextView \"Abroad\"", AppStartTests.Before(AppStartTests.After(output, "item TextSettingsSelectedAPN 3"), "back"));
            // The phone's network is 001 01, so the one picked last is left out and the one for this network takes its place.
            Assert.Contains("Spinner #TextSettingsSelectedAPN\n          TextView \"Here\"", output.Substring(output.LastIndexOf("> settings Text", StringComparison.Ordinal)));
        }

        [Fact]
        public void NoMmsChosenInTheSmsSettingsIsStillChosenWhenTheyOpenAgain()
        {
            var data = AppStartTests.ReturningUser();
            AppStartTests.Start(data, Start + "settings Text\nwait 500\nitem TextSettingsSelectedAPN 1\ntap TextSettingsRoaming\nback\nwait 1500\n");

            var output = AppStartTests.Start(data, Start + "settings Text\nwait 500\n");
            Assert.Contains("Spinner #TextSettingsSelectedAPN\n          TextView \"Text settings no apn\"", AppStartTests.After(output, "wait 500"));
            // So is the roaming switch turned on then, and delivery reports stay off.
            Assert.Matches("#TextSettingsRoaming\n(?:[^\n]*\n){3} *SwitchCompat \\[x\\]\n(?:[^\n]*\n){4} *SwitchCompat \\[ \\]", AppStartTests.After(output, "wait 500"));
        }

        [Fact]
        public void ALongReplyGoesAsMmsOnlyWithLongTextsAsMmsAndAsSmsWhileMmsCantGo()
        {
            var online = string.Concat(System.Linq.Enumerable.Repeat("word ", 40)).Trim();
            var offline = string.Concat(System.Linq.Enumerable.Repeat("offline ", 30)).Trim();
            var before = string.Concat(System.Linq.Enumerable.Repeat("before ", 30)).Trim();
            var data = AppStartTests.ReturningUser();
            var output = AppStartTests.Start(data, Start + Apn + "sms +15550001111 Hello\nwait 1000\nitem conversation_items 0\nwait 1000\n"
                + "type conversation_message " + before + "\ntap bottombar_send\nwait 1000\nback\nsettings Text\ntap TextSettingsConvertToMms\nback\nwait 1000\n"
                + "item conversation_items 0\nwait 1000\ntype conversation_message Short one\ntap bottombar_send\nwait 1000\n"
                + "type conversation_message " + online + "\ntap bottombar_send\nwait 2000\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true\ntype conversation_message " + offline + "\ntap bottombar_send\nwait 2000\nrecords\n");

            var records = AppStartTests.After(output, "records");
            Assert.Contains("  SMS to +15550001111: " + before, records);
            Assert.Contains("  SMS to +15550001111: Short one", records);
            Assert.Contains("  MMS to +15550001111 through http://mmsc.example/mms: text/plain", records);
            Assert.Equal(1, records.Split(new[] { "  MMS to" }, StringSplitOptions.None).Length - 1);
            // The picture message sent at its first try is kept in the phone's store.
            Assert.Contains("mms: MMS to +15550001111 (1 parts)", File.ReadAllText(Path.Combine(data, "message_store")));
            Assert.Contains("  SMS to +15550001111: " + offline, records);
        }

        [Fact]
        public void BlockedNumbersAreAddedAndRemovedInTheSmsSettings()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "settings Text\nwait 500\ntap TextSettingsPrivacyList\n"
                + "tap TipMessageHideImageView\nmenu PrivacyListMenuAdd\ntype EditText +1 555 000 9999\ndialog ok\n"
                + "menu PrivacyListMenuAdd\ntype EditText 15550009999\ndialog ok\nrecords\nback\ntap TextSettingsPrivacyList\nitem PrivacyList 0\ndialog ok\n");

            var list = AppStartTests.After(output, "tap TextSettingsPrivacyList");
            Assert.Contains("[PrivacyList]", list);
            Assert.Contains("[action bar] Privacy list title - Text", list);
            Assert.Contains("TextView #PrivacyNoBans \"Privacy list no one banned\"", list);
            // Its tip shows until it is closed once.
            Assert.Contains("TextView #TipMessageTitleTextView \"Tips privacy list title\"", AppStartTests.Before(list, "tap TipMessageHideImageView"));
            Assert.Contains("ListView #PrivacyList\n        TextView #Text1 \"+1 555 000 9999\"", AppStartTests.Before(AppStartTests.After(output, "dialog ok"), "menu"));
            // The same number written another way is blocked already.
            Assert.Contains("toast: This number is blocked already", AppStartTests.After(output, "records"));
            var again = AppStartTests.After(AppStartTests.After(output, "back"), "tap TextSettingsPrivacyList");
            Assert.DoesNotContain("#TipMessage", again);
            Assert.Contains("TextView #Text1 \"+1 555 000 9999\"", again);
            Assert.Contains("TextView #PrivacyNoBans", AppStartTests.After(again, "dialog ok"));
        }

        [Fact]
        public void TheMmsInboxOpensBeforeAnySettingsWereSavedAndTellsWhenThePhoneIsOffline()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "settings Text\nwait 500\ntap TextSettingsMmsInbox\nmenu TextMmsInboxActivityMenuDownloadAll\nmenu TextMmsInboxActivityMenuDeleteAll\nrecords\nback\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true\ntap TextSettingsMmsInbox\n");

            var online = AppStartTests.After(output, "tap TextSettingsMmsInbox");
            online = AppStartTests.Before(online, "back");
            Assert.DoesNotContain("\n! ", online);
            Assert.Contains("LinearLayout #TextMmsInboxEmpty", online);
            Assert.DoesNotContain("#TextMmsInboxNoInternet", online);
            // With nothing kept, its menu's download and delete tell so.
            Assert.Equal(2, AppStartTests.After(online, "records").Split("  toast: Text mms inbox no failed\n").Length - 1);
            Assert.Contains("LinearLayout #TextMmsInboxNoInternet\n        TextView \"Text mms inbox no inet title\"", AppStartTests.After(AppStartTests.After(output, "broadcast"), "tap TextSettingsMmsInbox"));
        }

        [Fact]
        public void TheMmsInboxListsAWaitingPictureMessageWhileTheSmsServiceIsPaused()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + Apn + ManualDownload
                + "mms +15550003333 " + AppStartTests.PictureFile() + "\nwait 1000\npause Text\nopen TextMmsInboxActivity\nback\nmenu settings\nwait 500\nback\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true\nopen TextMmsInboxActivity\nmenu TextMmsInboxActivityMenuDownloadAll\n");

            Assert.Contains("TextView #TextMmsInboxRowFrom \"+15550003333\"", AppStartTests.After(output, "open TextMmsInboxActivity"));
            // The chat list checked again drops the paused service's banner.
            Assert.DoesNotContain("#WarningToastMmsInboxTitle", AppStartTests.Before(AppStartTests.After(AppStartTests.After(output, "menu settings"), "back"), "broadcast"));
            // Offline the screen shows its warning alone, and its menu leaves the kept rows be.
            Assert.DoesNotContain("\n! ", AppStartTests.After(output, "menu TextMmsInboxActivityMenuDownloadAll"));
        }

        [Fact]
        public void WifiTurnedOffForAPictureMessageComesBackWhenTheMmsConnectionCantBeHad()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + Apn.Replace("back\n", "tap TextSettingsDisableWifi\nback\n")
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true\nmms +15550003333 " + AppStartTests.PictureFile() + "\nwait 8000\nrecords\n");

            Assert.Contains("  wifi off\n  MMS connection refused: no mobile data\n  wifi on", AppStartTests.After(output, "records"));

            // Wi-Fi the user had off stays off when the message is fetched later.
            output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + Apn.Replace("back\n", "tap TextSettingsDisableWifi\nback\n") + "broadcast android.net.wifi.WIFI_STATE_CHANGED wifi_state=1\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true\nmms +15550003333 " + AppStartTests.PictureFile() + "\nwait 8000\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=false\nwait 8000\nrecords\n");
            Assert.Contains(" through proxy.example:8080\n", AppStartTests.After(output, "records"));
            Assert.DoesNotContain("wifi on", AppStartTests.After(output, "records"));
        }

        [Fact]
        public void APictureMessageLeftForManualDownloadShowsItsBannerWhoseInboxDownloadsItIntoTheChatListOutsideAirplaneModeAndRoaming()
        {
            var picture = AppStartTests.PictureFile();
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + Apn + ManualDownload
                + "mms +15550003333 " + picture + "\nwait 1000\ntap ImageView\nbroadcast android.intent.action.AIRPLANE_MODE state=true\ntap TextMmsInboxRowDownload\n"
                + "broadcast android.intent.action.AIRPLANE_MODE state=false\nbroadcast android.net.conn.CONNECTIVITY_CHANGE roaming=true\ntap TextMmsInboxRowDownload\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true\ntap TextMmsInboxRowDownload\nrecords\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE roaming=false\ntap TextMmsInboxRowDownload\nwait 2000\nback\n");

            var waiting = AppStartTests.After(output, "mms");
            Assert.Contains("TextView #WarningToastMmsInboxTitle \"Warning toast mms inbox singular\"", waiting);
            Assert.DoesNotContain("Conversation image", AppStartTests.Before(waiting, "tap ImageView"));
            Assert.Contains("TextView #TextMmsInboxRowFrom \"+15550003333\"", AppStartTests.After(output, "tap ImageView"));
            // In airplane mode, roaming while picture messages aren't allowed then, or with mobile
            // data off while the carrier's APN is used, it stays, and the roaming refusal says why.
            var refused = AppStartTests.After(output, "records");
            Assert.Equal(new[] { "cant download", "cant download roaming", "cant download" },
                refused.Split('\n').Where(x => x.StartsWith("  toast: Text mms inbox ")).Select(x => x.Substring(24)));
            Assert.Contains("LinearLayout #TextMmsInboxEmpty", AppStartTests.After(output, "wait 2000"));
            var back = output.Substring(output.LastIndexOf("> back", StringComparison.Ordinal));
            Assert.Contains("TextView #conversationMessage \"Conversation image\"", back);
            Assert.DoesNotContain("#WarningToastMmsInboxTitle", back);
        }

        [Fact]
        public void TwoPictureMessagesLeftForManualDownloadAreBothFetchedByTheInboxsDownloadAll()
        {
            var picture = AppStartTests.PictureFile();
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + ManualDownload
                + "mms +15550003333 " + picture + "\nmms +15550004444 " + picture + "\nwait 1000\ntap ImageView\nmenu TextMmsInboxActivityMenuDownloadAll\nwait 3000\nback\n");

            var fetched = AppStartTests.After(output, "wait 3000");
            Assert.Contains("LinearLayout #TextMmsInboxEmpty", AppStartTests.Before(fetched, "back"));
            var back = AppStartTests.After(fetched, "back");
            Assert.Contains("TextView #conversationName \"+15550003333\"", back);
            Assert.Contains("TextView #conversationName \"+15550004444\"", back);
            Assert.DoesNotContain("#WarningToastMmsInboxTitle", back);
        }

        [Fact]
        public void ThreePictureMessagesLeftForManualDownloadShowThePluralBannerAndTheInboxNamesThemAndDeletesOneThenAll()
        {
            var picture = AppStartTests.PictureFile();
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "contact Ann +15550003333\n" + ManualDownload
                + "mms +15550003333 " + picture + "\nmms +15550004444 " + picture + "\nmms +15550005555 " + picture + "\nwait 1000\ntap ImageView\nback\ntap ImageView\ntap TextMmsInboxRowDelete\ndialog ok\nback\ntap ImageView\n"
                + "menu TextMmsInboxActivityMenuDeleteAll\ndialog ok\n");

            var waiting = AppStartTests.After(output, "mms +15550004444");
            Assert.Contains("TextView #WarningToastMmsInboxTitle \"Warning toast mms inbox singular plural\"", AppStartTests.Before(waiting, "tap ImageView"));
            var inbox = AppStartTests.After(output, "tap ImageView");
            Assert.Contains("TextView #TextMmsInboxRowFrom \"Ann\"\n", inbox);
            Assert.Contains("TextView #TextMmsInboxRowFrom \"+15550004444\"", inbox);
            // Opened again, it lists each once.
            Assert.Equal(3, AppStartTests.Before(AppStartTests.After(AppStartTests.After(inbox, "back"), "tap ImageView"), "tap TextMmsInboxRowDelete").Split("#TextMmsInboxRowFrom").Length - 1);
            // The delete asks first, naming the sender.
            var asking = AppStartTests.After(output, "tap TextMmsInboxRowDelete");
            Assert.Contains(" Text mms inbox delete mms Ann\n", asking);
            var deleted = AppStartTests.After(asking, "dialog ok");
            deleted = AppStartTests.Before(deleted, "menu");
            Assert.DoesNotContain("\"Ann\"", deleted);
            Assert.Contains("TextView #TextMmsInboxRowFrom \"+15550004444\"", deleted);
            // Opened again, the inbox keeps the delete.
            Assert.Equal(2, AppStartTests.After(AppStartTests.After(deleted, "back"), "tap ImageView").Split("#TextMmsInboxRowFrom").Length - 1);
            // Deleting all asks first.
            var deletingAll = AppStartTests.After(output, "menu TextMmsInboxActivityMenuDeleteAll");
            Assert.Contains(" Text mms inbox delete all failed\n", AppStartTests.Before(deletingAll, "dialog ok"));
            var none = AppStartTests.After(deletingAll, "dialog ok");
            Assert.Contains("LinearLayout #TextMmsInboxEmpty", none);
            Assert.DoesNotContain("#TextMmsInboxRowFrom", none);
        }

        [Fact]
        public void APictureMessageTheCarrierNoLongerHoldsIsTriedTenTimesThenLeftInTheMmsInboxWhereAFailedDownloadKeepsIt()
        {
            var data = AppStartTests.ReturningUser();
            AppStartTests.Start(data, Start + "mms +15550002222 " + AppStartTests.PictureFile() + "\nwait 1000\n");
            // The carrier's MMSC drops it before picture messages are set up.
            Directory.Delete(Path.Combine(data, "mmsc"), true);
            var output = AppStartTests.Start(data, Start + "settings Text\nwait 500\nback\nwait 3000\ntap ImageView\ntap TextMmsInboxRowDownload\nwait 1000\nrecords\n");

            Assert.Contains("TextView #WarningToastMmsInboxTitle", AppStartTests.After(output, "wait 3000"));
            var downloaded = AppStartTests.Before(AppStartTests.After(output, "tap TextMmsInboxRowDownload"), "records");
            var failed = AppStartTests.After(downloaded, "wait 1000");
            Assert.Contains("TextView #TextMmsInboxRowFrom \"+15550002222\"", failed);
            Assert.Matches("TextView #TextMmsInboxRowDate \"[0-9]+/[0-9]+/[0-9]+ [0-9]+:[0-9]+ [AP]M\"", failed);
            // Its row offers the download and the delete again, with no spinner.
            Assert.Contains("ImageView #TextMmsInboxRowDownload\n          ImageView #TextMmsInboxRowDelete\n", failed);
            Assert.DoesNotContain("#TextMmsInboxRowDownloadProgress", failed);
            // Ten tries of its own, then the one asked for in the inbox.
            var records = AppStartTests.After(output, "records");
            Assert.Equal(11, records.Split('\n').Count(x => x.StartsWith("  MMS download ", StringComparison.Ordinal)));
        }

        [Fact]
        public void TheMmsInboxBannerShowsOnTheChatListThatADarkModeRelaunchMade()
        {
            // The relaunch makes the new chat list before the old one is destroyed.
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + ManualDownload
                + "menu settings\nwait 500\npage stMainPager 2\ntap SettingsDarkMode\nwait 900\nback\nmms +15550003333 " + AppStartTests.PictureFile() + "\n");

            Assert.Contains("TextView #WarningToastMmsInboxTitle", AppStartTests.After(output, "mms"));
        }

        [Fact]
        public void APictureMessageWaitsWhileThePhoneRoamsUntilPictureMessagesAreAllowedWhileRoaming()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), ConversationPartsTests.Mms
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE roaming=true\nmms +15550003333 " + AppStartTests.PictureFile() + "\nwait 2000\n"
                + "settings Text\nwait 500\ntap TextSettingsRoaming\nback\nwait 3000\n");

            Assert.DoesNotContain("Conversation image", AppStartTests.Before(AppStartTests.After(output, "mms"), "settings"));
            Assert.Contains("TextView #conversationMessage \"Conversation image\"", AppStartTests.After(output, "tap TextSettingsRoaming"));
        }

        [Fact]
        public void APictureMessageThatCameWhileThePhoneRoamedIsFetchedWhenItIsHomeAgain()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), ConversationPartsTests.Mms
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE roaming=true\nmms +15550003333 " + AppStartTests.PictureFile() + "\nwait 2000\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE\nwait 2000\n");

            Assert.DoesNotContain("Conversation image", AppStartTests.Before(AppStartTests.After(output, "mms"), "broadcast"));
            Assert.Contains("TextView #conversationMessage \"Conversation image\"", AppStartTests.After(output, "broadcast android.net.conn.CONNECTIVITY_CHANGE\n"));
        }

        [Fact]
        public void APictureMessageThatCameWhileThePhoneWasOfflineIsFetchedWhenItIsBackOnline()
        {
            // The SMS service's own MMS stack (a custom access point) needs the phone online.
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "settings Text\nwait 500\nitem TextSettingsSelectedAPN 2\ntap NewAPNNameClick\ntype EditText Carrier X\ndialog ok\n"
                + "tap NewAPNMMSCClick\ntype EditText http://mmsc.example/mms\ndialog ok\nmenu TextSettingsNewApnActivityMenuFinish\nback\nwait 1000\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true\nmms +15550003333 " + AppStartTests.PictureFile() + "\nwait 1000\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=false\nwait 2000\n");

            Assert.DoesNotContain("Conversation image", AppStartTests.Before(AppStartTests.After(output, "mms"), "broadcast"));
            Assert.Contains("TextView #conversationMessage \"Conversation image\"", AppStartTests.After(output, "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=false"));
        }

        [Fact]
        public void APictureMessageLeftForManualDownloadWhileTheAppIsInTheBackgroundIsNotifiedAndShownAgainAfterARestart()
        {
            // The phone's picker, which the app waits on, puts it in the background with its screens kept.
            var data = AppStartTests.ReturningUser();
            var output = AppStartTests.Start(data, Start + "contact Ann +15550003333\n" + ManualDownload + "sms +15550001111 hi\nwait 500\nitem conversation_items 0\n"
                + "tap bottombar_attach\nitem attachmentsmenuGridView 3\nwait 1500\n"
                + "mms +15550003333 " + AppStartTests.PictureFile() + "\nwait 1000\nrecords\nmms +15550004444 " + AppStartTests.PictureFile() + "\nwait 1000\nrecords\n"
                + "notification\nopen TextMmsInboxActivity\nrecords\n");

            // It names the sender as the phone book has her, and counts a second one.
            Assert.Contains("Warning toast download mms inbox notification singular Ann\n", AppStartTests.Before(AppStartTests.After(output, "records"), "mms +15550004444"));
            var second = AppStartTests.Before(AppStartTests.After(AppStartTests.After(output, "mms +15550004444"), "records"), "open");
            Assert.Contains("Warning toast download mms inbox notification plural\n", second);
            Assert.DoesNotContain("notification 273829 cancelled", second);
            // Its tap opens the chat list, which shows the banner.
            Assert.Contains("TextView #WarningToastMmsInboxTitle", AppStartTests.Before(AppStartTests.After(output, "notification"), "open"));
            // The inbox takes it away once it opens, as the banner the tap showed did before.
            Assert.Equal(2, AppStartTests.After(output, "open TextMmsInboxActivity").Split("notification 273829 cancelled").Length - 1);
            // The banner shown at the next start takes the notification's place.
            var restarted = AppStartTests.Start(data, Start + "records\n");
            Assert.Contains("TextView #WarningToastMmsInboxTitle", restarted);
            Assert.Contains("notification 273829 cancelled", AppStartTests.After(restarted, "records"));
        }

        [Fact]
        public void AServiceInstalledBeforeARestartHasItsSettingsOpenedAtTheNextStart()
        {
            var data = AppStartTests.ReturningUser();
            File.WriteAllBytes(Path.Combine(data, "app", "files", "settings", "PrilafenState.txt"), new byte[] { (byte)PrilafenState.State.ServiceDelayedActivationAfterRestart });
            File.WriteAllText(Path.Combine(data, "app", "files", "settings", "LaunchService.txt"), "Text");

            Assert.Contains("[TextSettingsActivity]", AppStartTests.Start(data, Start));
            // The start after it is an ordinary one again: the phone makers' battery screens are
            // looked for.
            AppStartTests.Start(data, Start);
            Assert.Contains("name=\"skipProtectedAppsMessage\" value=\"true\"", File.ReadAllText(Path.Combine(data, "app", "shared_prefs", "ProtectedApps.xml")));
        }

        [Fact]
        public void APluginTheFrameworkHasOutgrownIsOfferedForUpdateAtTheStart()
        {
            var data = AppStartTests.ReturningUser();
            var plugin = Directory.CreateDirectory(Path.Combine(data, "app", "files", "plugins", "Old")).FullName;
            File.WriteAllText(Path.Combine(plugin, "Old.dll"), "x");
            var manifest = Path.Combine(plugin, "PluginManifest.xml");
            File.WriteAllText(manifest, "<manifest><name>Old</name><author>A</author><version>1</version>"
                + "<externalmanifest>http://localhost:1/old.xml</externalmanifest><minimumframeworkversion>7</minimumframeworkversion></manifest>");
            var broken = Directory.CreateDirectory(Path.Combine(data, "app", "files", "plugins", "Broken")).FullName;
            File.WriteAllText(Path.Combine(broken, "Broken.dll"), "x");

            // Offline, so that the updater stops before it looks for the update.
            const string Offline = "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true\nwait 2500\n";
            // One made for this framework is not offered.
            Assert.DoesNotContain("#activationHero", AppStartTests.Start(data, Offline));
            File.WriteAllText(manifest, File.ReadAllText(manifest).Replace(">7<", ">5<"));
            var output = AppStartTests.Start(data, Offline + "tap activationRestart\n");
            Assert.Contains("TextView #activationHero \"Onboarding no internet\"", AppStartTests.After(output, "wait 2500"));
            // Its restart button starts the app again.
            Assert.Contains("[process ended]", AppStartTests.After(output, "tap activationRestart"));
            // A plug-in's folder without its manifest is removed.
            Assert.False(Directory.Exists(broken));
        }

        [Fact]
        public void HelpAndFeedbackOpensItsLinksInTheBrowserAndItsMenuTheTour()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "menu PrilafenMenuHelpAndFeedback\ntap help_and_feedback_entry\ntap help_and_feedback_entry 6\ntap Twitter\nrecords\nmenu whats_new\n"
                + "tap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarNext\ntap TutorialIntroductionBottomBarNext\nsettings Text\nwait 500\nmenu TextSettingsActivityQuestions\nrecords\n");

            Assert.Contains("TextView #title \"Help and feedback item support faq\"", AppStartTests.After(output, "menu PrilafenMenuHelpAndFeedback"));
            Assert.Contains("TextView #subtitle \"Help and feedback item support faq subtitle\"\n", AppStartTests.After(output, "menu PrilafenMenuHelpAndFeedback"));
            Assert.Contains("  no activity for Intent { act=android.intent.action.VIEW dat=http://www.messenger.example/faq.html }", AppStartTests.After(output, "records"));
            Assert.Contains("  no activity for Intent { act=android.intent.action.VIEW dat=https://twitter.com/examplemessenger }", AppStartTests.After(output, "records"));
            // Rating the app opens the store's page for it.
            Assert.Contains("  no activity for Intent { act=android.intent.action.VIEW dat=market://details?id=prilafen.android }", AppStartTests.After(output, "records"));
            Assert.Contains("[TutorialIntroduction]", AppStartTests.After(output, "menu whats_new"));
            // Opened from here it is the tour alone, which its last page closes without asking to agree to the terms.
            Assert.Contains("[HelpAndFeedback]", AppStartTests.Before(output.Substring(output.LastIndexOf("> tap TutorialIntroductionBottomBarNext", StringComparison.Ordinal)), "settings"));
            // The SMS settings' questions open the SMS service's part of the help pages.
            Assert.Contains("  no activity for Intent { act=android.intent.action.VIEW dat=http://www.messenger-help.example/faq.html?s=text }", output.Substring(output.LastIndexOf("> records", StringComparison.Ordinal)));
        }

        [Fact]
        public void WhatsNewEndsOnTheChatListAfterItsLastSlide()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "open WhatsNew\ntap bottomBarRight\ntap bottomBarRight\ntap bottomBarRight\ntap bottomBarRight\nwait 10\ntap bottomBarRight\n");

            // Each slide shows its own layout.
            Assert.Contains("ViewPager #pager\n        LinearLayout\n", AppStartTests.After(output, "open WhatsNew"));
            Assert.Contains("ImageView #whatsNewProgress5", AppStartTests.After(output, "wait 10\n"));
            Assert.DoesNotContain("#whatsNewProgress6", output);
            Assert.Contains("[WhatsNew]", AppStartTests.After(output, "wait 10\n"));
            Assert.Contains("[Prilafen]", AppStartTests.After(AppStartTests.After(output, "wait 10\n"), "tap bottomBarRight"));
        }

        [Fact]
        public void TheWebBrowserLoadsTheUrlItIsGivenAndClosesWithoutOne()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "open WebBrowser\nopen WebBrowser URL=http://www.messenger.example/help.html Title=Help\n");

            Assert.Contains("[Prilafen]", AppStartTests.After(output, "open WebBrowser\n"));
            var opened = AppStartTests.After(output, "open WebBrowser URL");
            Assert.Contains("[WebBrowser]", opened);
            Assert.Contains("WebView #WebBrowser_WebView http://www.messenger.example/help.html", opened);
            Assert.Contains("[action bar] Help", opened);
            Assert.DoesNotContain("#WebBrowser_Progress", opened);
        }

        [Fact]
        public void ABannerShowsWhileTheAppIsNotTheDefaultSmsAppAndATapLeadsOnceToTheSmsSettings()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "sms +15550001111 Hello\nwait 1000\nbroadcast android.provider.action.DEFAULT_SMS_PACKAGE_CHANGED android.provider.extra.IS_DEFAULT_SMS_APP=false\n"
                + "open WhatsNew\nback\nwait 1000\nitem conversation_items 0\nwait 1000\ntype conversation_message Reply\ntap bottombar_send\nwait 1500\nrecords\nback\n"
                + "menu snooze\ndialog 1\nopen WhatsNew\nback\nwait 500\ntap Warning default SMS\nrecords\npick content://accept\nback\nwait 2000\n");

            Assert.DoesNotContain("#prilafen_warning_toasts", AppStartTests.Before(output, "back"));
            Assert.Contains("LinearLayout #prilafen_warning_toasts", AppStartTests.After(output, "wait 1000"));
            Assert.Contains("TextView \"Warning default SMS\"", AppStartTests.After(output, "wait 1000"));
            // Meanwhile the SMS service is stopped and a reply waits, and the banner stands above the less important snooze banner.
            var waiting = AppStartTests.After(output, "records");
            Assert.DoesNotContain("SMS to +15550001111: Reply", AppStartTests.Before(waiting, "back"));
            var both = AppStartTests.After(output, "dialog 1");
            Assert.True(both.IndexOf("Warning default SMS", StringComparison.Ordinal) < both.IndexOf("#snooze_time", StringComparison.Ordinal));
            Assert.Contains("[TextSettingsActivity]", AppStartTests.After(output, "tap Warning default SMS"));
            Assert.Contains("  no activity for Intent { act=android.provider.Telephony.ACTION_CHANGE_DEFAULT }", AppStartTests.After(output, "records"));
            // The phone's prompt, accepted, makes the app the default again.
            Assert.Contains("[Prilafen]", AppStartTests.After(output, "wait 2000"));
            Assert.DoesNotContain("Warning default SMS", AppStartTests.After(output, "wait 2000"));
        }

        [Fact]
        public void TheMergingTipShowsAtAStartWithTwoChatsUntilItIsClosed()
        {
            var data = AppStartTests.ReturningUser();
            // Not at a start with no chat or one chat, only at one with two.
            Assert.DoesNotContain("#TipMessageTitleTextView", AppStartTests.Start(data, Start + "sms +15550001111 Hello\nwait 1000\n"));
            Assert.DoesNotContain("#TipMessageTitleTextView", AppStartTests.Start(data, Start + "sms +15550002222 Hi\nwait 1000\n"));

            var output = AppStartTests.Start(data, Start + "tap TipMessageActionLayout\nrecords\ntap TipMessageHideImageView\n");
            var tip = AppStartTests.Before(output, "tap");
            Assert.Contains("TextView #TipMessageTitleTextView \"Tips merging conversations title\"", tip);
            Assert.Contains("TextView #TipMessageTextView \"Tips merging conversations message\"", tip);
            Assert.Contains("TextView #TipMessageActionTextView \"Tips merging conversations action title\"", tip);
            Assert.Contains("  no activity for Intent { act=android.intent.action.VIEW dat=https://www.youtube.com/watch?v=WQpxip9yhyA }", AppStartTests.After(output, "records"));
            Assert.DoesNotContain("#TipMessageTitleTextView", AppStartTests.After(output, "tap TipMessageHideImageView"));
            Assert.DoesNotContain("#TipMessageTitleTextView", AppStartTests.Start(data, Start));

            // Nor at one whose chats were merged already.
            var merged = AppStartTests.ReturningUser();
            AppStartTests.Start(merged, Start + "sms +15550001111 Hello\nwait 1000\nsms +15550002222 Hi\nwait 1000\n" + AppStartTests.MergeFirstTwo);
            Assert.DoesNotContain("#TipMessageTitleTextView", AppStartTests.Start(merged, Start));
        }

        [Fact]
        public void UnreadableSmsSettingsShowTheSettingsNeededBannerUntilTheSettingsScreenSavesThem()
        {
            var data = AppStartTests.ReturningUser();
            File.WriteAllText(Path.Combine(data, "app", "files", "settings", "Text.xml"), "<broken");

            var output = AppStartTests.Start(data, Start + "back\nopen Prilafen\nwait 500\ntap ImageView\nwait 500\nback\nwait 2000\n");
            Assert.Contains("TextView #warning_settings_needed_title \"Text Prilafen warning settings needed\"", AppStartTests.Before(output, "back"));
            // The main screen made again shows it too.
            Assert.Contains("TextView #warning_settings_needed_title \"Text Prilafen warning settings needed\"", AppStartTests.Before(AppStartTests.After(output, "open Prilafen"), "tap"));
            Assert.Contains("[TextSettingsActivity]", AppStartTests.After(output, "tap ImageView"));
            Assert.DoesNotContain("#warning_settings_needed_title", AppStartTests.After(output, "wait 2000"));
        }

        [Fact]
        public void SnoozingNotificationsShowsItsBannerWithTheTimeItEnds()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "menu snooze\ndialog 1\nsms +15550001111 Hello\nwait 1000\nrecords\n"
                + "tap ImageView\nmenu snooze\ndialog 2\nmenu snooze\ndialog 0\nrecords\n");

            Assert.Contains("  Snooze options one hour", AppStartTests.After(output, "menu snooze"));
            // An hour from now after 23:00 falls on the next day, which the time then names.
            var until = DateTime.Now.AddHours(1);
            var day = until.Date == DateTime.Today ? "" : until.ToString("MMM dd") + ", ";
            Assert.Matches("TextView #snooze_time \"Snooze until " + day + "\\d{1,2}:\\d{2} (AM|PM)\"", AppStartTests.After(output, "dialog 1"));
            // While it lasts, a message posts no notification.
            Assert.DoesNotContain("  notification", AppStartTests.After(output, "records"));
            // The banner's cancel button lifts it, and so does the dialog's first item.
            var cancelled = AppStartTests.After(output, "tap ImageView");
            Assert.DoesNotContain("#snooze_time", AppStartTests.Before(cancelled, "menu"));
            Assert.Contains("#snooze_time", AppStartTests.After(output, "dialog 2"));
            // A later snooze tells its own end.
            var first = System.Text.RegularExpressions.Regex.Match(AppStartTests.After(output, "dialog 1"), "#snooze_time \"[^\"]*\"").Value;
            Assert.DoesNotContain(first, AppStartTests.Before(AppStartTests.After(output, "dialog 2"), "menu"));
            Assert.DoesNotContain("#snooze_time", AppStartTests.After(output, "dialog 0"));
            // Each snooze sets an alarm for its end, the two hours' an hour after the first's.
            var alarms = System.Text.RegularExpressions.Regex.Matches(AppStartTests.After(output, "dialog 0"), "alarm at (\\d+):");
            Assert.Equal(2, alarms.Count);
            Assert.InRange(long.Parse(alarms[1].Groups[1].Value) - long.Parse(alarms[0].Groups[1].Value), 3600000, 3610000);
        }

        [Fact]
        public void ASnoozeEndsAtItsTimeAndTakesItsBannerAlong()
        {
            var data = AppStartTests.ReturningUser();
            var preferences = Directory.CreateDirectory(Path.Combine(data, "app", "shared_prefs")).FullName;
            File.WriteAllText(Path.Combine(preferences, "prilafen.android_preferences.xml"),
                "<map><long name=\"SnoozeNotificationsUntil\" value=\"" + (DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 15) + "\" /></map>");
            var output = AppStartTests.Start(data, "wait 18000\n");

            Assert.Contains("#snooze_time", AppStartTests.Before(output, "wait"));
            Assert.DoesNotContain("#snooze_time", AppStartTests.After(output, "wait 18000"));
        }

        [Fact]
        public void AirplaneModeNetworkChangesAndWakeBroadcastsLeaveTheSmsServiceRunning()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "broadcast android.intent.action.AIRPLANE_MODE state=true\nwait 500\n"
                + "broadcast android.intent.action.AIRPLANE_MODE state=false\nwait 500\nbroadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE\nbroadcast android.provider.Telephony.WAP_PUSH_RECEIVED\nwait 500\nsms +15550001111 Still here\nwait 1000\n"
                + "broadcast android.intent.action.AIRPLANE_MODE state=true\nsettings Text\nwait 1000\n");

            Assert.Contains("Airplane mode enabled. Stopping all non-aborted internet services...", output);
            Assert.Contains("Airplane mode disabled. Starting all internet services...", output);
            Assert.DoesNotContain("Text stopped.", output);
            // The stopped list was kept when airplane mode came on, so it is not rebuilt.
            Assert.DoesNotContain("Last stopped services not in memory", output);
            // With no mobile network named, the SMS settings open without the carrier's codes.
            Assert.Contains("Spinner #TextSettingsSelectedAPN", AppStartTests.After(output, "settings Text"));
            Assert.DoesNotContain("\n! ", AppStartTests.After(output, "broadcast"));
            // The SMS service needs no internet, so a lost connection shows no banner.
            var offline = AppStartTests.After(output, "broadcast android.net.conn.CONNECTIVITY_CHANGE noConnectivity=true");
            Assert.DoesNotContain("#warning_no_internet_title", AppStartTests.Before(offline, "broadcast android.net.conn.CONNECTIVITY_CHANGE\n"));
            Assert.Contains("TextView #conversationMessage \"Still here\"", AppStartTests.After(output, "sms"));
        }

        [Fact]
        public void EachTimeTheScreenTurnsOffTheSendingCheckIsSetTenMinutesAheadInPlaceOfTheLast()
        {
            var before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "menu snooze\ndialog 1\nbroadcast android.intent.action.SCREEN_OFF\nwait 500\n"
                + "broadcast android.intent.action.SCREEN_OFF\nwait 500\nrecords\n");
            var after = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

            var records = AppStartTests.After(output, "records");
            var alarms = System.Text.RegularExpressions.Regex.Matches(records, "alarm at (\\d+): (Intent \\{ act=ScheduledAction:[^ ]+ \\})");
            Assert.Equal(3, alarms.Count);
            Assert.InRange(long.Parse(alarms[2].Groups[1].Value), before + 599000, after + 600000);
            Assert.Contains("alarm cancelled: " + alarms[1].Groups[2].Value, records);
            Assert.DoesNotContain("alarm cancelled: " + alarms[2].Groups[2].Value, records);
            // A snooze's own alarm stays.
            Assert.DoesNotContain("alarm cancelled: " + alarms[0].Groups[2].Value, records);
            // The phone stays awake while the check is set.
            Assert.Matches("wake lock acquired: WakeLockScreen\n  alarm at [^\n]*\n  wake lock released: WakeLockScreen", records);
        }

        [Fact]
        public void ANetworkChangeLeavesAPausedSmsServicePaused()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), ConversationPartsTests.Mms + "sms +15550001111 One\nwait 1000\npause Text\n"
                + "broadcast android.net.conn.CONNECTIVITY_CHANGE\nwait 7000\nsms +15550001111 Two\nwait 1500\nmms +15550001111 " + AppStartTests.PictureFile() + "\nwait 2000\n");

            Assert.Contains("TextView #conversationMessage \"One\"", AppStartTests.After(output, "sms +15550001111 Two"));
            Assert.DoesNotContain("\"Two\"", AppStartTests.After(output, "sms +15550001111 Two"));
            // A picture message that comes while it is paused doesn't show either.
            Assert.DoesNotContain("Conversation image", AppStartTests.After(output, "mms"));
        }

        [Fact]
        public void SettingsWithNoServiceWaitingShowsNoAlertAndCallsTheCroutonBindingWhenItCloses()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Start + "open Settings\nwait 1000\njni\nback\njni\n");

            Assert.DoesNotContain("\n! ", output);
            Assert.DoesNotContain("Crouton.makeText", AppStartTests.After(output, "jni"));
            Assert.Contains("  de/ixrono/android/widget/crouton/Crouton.cancelAllCroutons()V", AppStartTests.After(output, "back"));
        }
    }
}

using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace Prilafen.Tests
{
    // Settings as the chat list's menu opens it: its tabs, their switches and lists kept over a
    // restart, and the backup screen its own menu opens.
    public class SettingsTests
    {
        const string Open = "wait 1000\nmenu settings\nwait 500\n";

        /// <summary>What the host printed after the command, up to the next command.</summary>
        static string Screen(string output, string command)
        {
            var after = AppStartTests.After(output, command);
            var next = after.IndexOf("\n> ", 1, StringComparison.Ordinal);
            return next < 0 ? after : after.Substring(0, next);
        }

        /// <summary>A returning user with advanced mode on, which only its General.xml can turn on.</summary>
        static string AdvancedUser()
        {
            var data = AppStartTests.ReturningUser();
            File.WriteAllText(Path.Combine(data, "app", "files", "settings", "General.xml"), "<PrilafenGeneralSettings><AdvancedMode>true</AdvancedMode></PrilafenGeneralSettings>");
            return data;
        }

        /// <summary>The switch of the preference row with that key, as the screen shows it.</summary>
        static string Row(string screen, string key)
        {
            var row = screen.Substring(screen.IndexOf("#" + key + "\n", StringComparison.Ordinal));
            return row.Substring(row.IndexOf("SwitchCompat", StringComparison.Ordinal), 16);
        }

        /// <summary>The position of the row holding the mark in a grid of colour rows.</summary>
        static int Marked(string screen, string row, string mark)
        {
            return screen.Substring(0, screen.IndexOf(mark, StringComparison.Ordinal)).Split(row).Length - 2;
        }

        [Fact]
        public void TheChatListMenuOpensSettingsWhoseTabsEachShowTheirPageOnce()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Open + "page stMainPager 1\npage stMainPager 2\npage stMainPager 3\npage stMainPager 4\n");

            Assert.Contains("RecyclerView #stServicesListRecyclerView", Screen(output, "menu settings"));
            // The action bar's title view shows the screen's label, and so does its title on this
            // Android version.
            Assert.Contains("TextView #titleComposeNew \"Settings title\"", Screen(output, "menu settings"));
            Assert.Contains("[action bar] Settings title", Screen(output, "menu settings"));
            var notifications = Screen(output, "page stMainPager 1");
            Assert.Single(notifications.Split("#SettingsNotificationWakeScreen").Skip(1));
            var general = Screen(output, "page stMainPager 2");
            Assert.Single(general.Split("#SettingsPortrait").Skip(1));
            Assert.Contains("TextView #Title \"Settings portrait\"", general);
            Assert.DoesNotContain("#AdvancedHeaderGeneral", general);
            var chats = Screen(output, "page stMainPager 3");
            Assert.Single(chats.Split("#SettingsFastServiceSwitch").Skip(1));
            // The bubble colours' row previews the received bubble and the sent one, with no palette.
            var bubbles = chats.Substring(chats.IndexOf("#SettingsBubbleColors", StringComparison.Ordinal));
            bubbles = bubbles.Substring(0, bubbles.IndexOf("PagerSlidingTabStrip", StringComparison.Ordinal));
            Assert.Contains("TextView \"Receive color text\"", bubbles);
            Assert.Contains("TextView \"Sent color text\"", bubbles);
            Assert.DoesNotContain("ImageView", bubbles);
            // The background's row, with no colour of its own, shows no swatch.
            Assert.Contains("TextView #Summary \"Settings background summary\"\n          LinearLayout #SettingsBubbleColors", chats);
            // With no settings saved yet, each switch shows its default: all off but Auto-download.
            foreach (var key in new[] { "SettingsNotificationWakeScreen", "SettingsRepeatNotifications" })
                Assert.Equal("SwitchCompat [ ]", Row(notifications, key));
            foreach (var key in new[] { "SettingsPortrait", "SettingsSIMCardLocale", "SettingsForeground", "SettingsDarkMode" })
                Assert.Equal("SwitchCompat [ ]", Row(general, key));
            Assert.Equal("SwitchCompat [x]", Row(general, "SettingsAutoDownload"));
            foreach (var key in new[] { "SettingsFastServiceSwitch", "SettingsHideEmojiKeyboard", "SettingsAbsoluteTime", "AutoKeyboard" })
                Assert.Equal("SwitchCompat [ ]", Row(chats, key));
            var information = Screen(output, "page stMainPager 4");
            Assert.Contains("TextView #informationAboutVersion \"v. ", information);
            // An entry shows its subtitle where it has one and the mark of a link where it opens a
            // page; a licence gives its library's maker, description, version and licence.
            Assert.Contains("\"Settings information single entry view all whatsnew\"\n              View #informationEntryContainer\n              FrameLayout #informationEntryExternalLink\n", information);
            Assert.Contains("\"Settings information share log title\"\n              TextView #informationEntrySubtitle \"Settings information share log subtitle\"\n"
                + "              View #informationEntryContainer\n            LinearLayout\n", information);
            // The log's entry comes before the licences.
            Assert.True(information.IndexOf("share log title", StringComparison.Ordinal) < information.IndexOf("Json.NET", StringComparison.Ordinal));
            Assert.Contains("TextView #informationLicenceName \"Json.NET\"\n              TextView #informationLicenceCreator \"James Newton-King\"\n"
                + "              TextView #informationLicenceDescription \"Json.NET is a popular high-performance JSON framework for .NET.\"\n"
                + "              TextView #informationLicenceVersionText \"6.0.5\"\n              TextView #informationLicenceLicenceText \"MIT\"", information);
        }

        [Fact]
        public void TheServicesTabsFloatingMenuChecksForPluginUpdatesAndOpensHelp()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Open + "item stServicesFabMenu 0\nitem stServicesFabMenu 1\nwait 2000\nrecords\n"
                + "item stServicesFabMenu 0\nitem stServicesFabMenu 2\n");

            Assert.Contains("  toast: Plugin updates no updates available", Screen(output, "records"));
            Assert.Contains("[HelpAndFeedback]", Screen(output, "item stServicesFabMenu 2"));
        }

        [Fact]
        public void TheChatListsFloatingMenuOpensThePluginManagerThroughSettingsAndBackOrAToolbarActionClosesIt()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), "wait 1000\nitem FabMenu 0\nback\nitem FabMenu 0\nitem FabMenu 1\nwait 1000\nback\n"
                + "item FabMenu 0\nmenu settings\nwait 500\nback\n");

            // Back first closes the open menu, leaving the chat list and the menu's own button.
            var closed = Screen(output, "back");
            Assert.Contains("[Prilafen]", closed);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(closed, "FloatingActionButton"));
            var store = Screen(output, "item FabMenu 1");
            Assert.Contains("[AddService]", store);
            // The store names itself in its bar and shows its list once loaded, with no spinner.
            Assert.Contains("TextView #action_bar_title \"Add service title\"", store);
            Assert.Contains("RecyclerView #list", store);
            Assert.DoesNotContain("#pb_loading", store);
            Assert.Contains("[Prilafen]", Screen(AppStartTests.After(output, "item FabMenu 1"), "back"));
            // Settings opened from the bar leave the menu closed behind them.
            var left = output.Substring(output.LastIndexOf("> back", StringComparison.Ordinal));
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(left, "FloatingActionButton"));
        }

        [Fact]
        public void TheStoresAlphaChannelTurnedOffStaysOffWhenSettingsSavesAnotherSwitch()
        {
            var data = AppStartTests.ReturningUser();
            var general = Path.Combine(data, "app", "files", "settings", "General.xml");
            File.WriteAllText(general, "<PrilafenGeneralSettings><PluginAlphaChannel>true</PluginAlphaChannel></PrilafenGeneralSettings>");
            AppStartTests.Start(data, Open + "open AddService\ntap alpha_channel\nback\npage stMainPager 3\ntap SettingsAbsoluteTime\n");

            Assert.Contains("<PluginAlphaChannel>false</PluginAlphaChannel>", File.ReadAllText(general));
            Assert.Contains("<AbsoluteTime>true</AbsoluteTime>", File.ReadAllText(general));
        }

        [Fact]
        public void AChatOfARemovedServiceShowsItsMessagesButTakesNoInput()
        {
            var data = AppStartTests.ReturningUser();
            var output = AppStartTests.Start(data, "wait 1000\nsms +15550001111 Hello one\nwait 1000\nitem FabMenu 0\nitem FabMenu 0\nremove Text\nitem FabMenu 0\nitem FabMenu 0\nitem conversation_items 0\nwait 1000\n");
            // Its new-chat button leaves the floating menu, beside the menu's own and the settings one.
            Assert.Equal(2, Screen(AppStartTests.After(output, "remove Text"), "item FabMenu 0").Split("FloatingActionButton").Length - 1);

            var chat = AppStartTests.After(output, "item conversation_items");
            Assert.Contains("TextView #messageText \"Hello one\"", chat);
            Assert.DoesNotContain("#bottom_bar", chat);
            // The removal is kept at the next start.
            var next = AppStartTests.Start(data, "wait 1000\nitem FabMenu 0\nitem FabMenu 0\nitem conversation_items 0\nwait 1000\nopen AddService\nwait 1000\nadd Text\nwait 1000\nsms +15550001111 Hello two\nwait 1000\nback\nitem FabMenu 0\n");
            var removed = AppStartTests.After(next, "item conversation_items");
            Assert.DoesNotContain("#bottom_bar", AppStartTests.Before(removed, "open"));
            // With the SMS service gone, no banner asks to be the default SMS app.
            Assert.DoesNotContain("Warning default SMS", AppStartTests.Before(next, "open"));
            // Added again from the store, it runs at once; its kept settings are not asked for.
            Assert.DoesNotContain("[TextSettingsActivity]", Screen(next, "add Text"));
            Assert.Contains("TextView #messageText \"Hello two\"", AppStartTests.After(next, "sms"));
            // Its new-chat button is back in the floating menu.
            Assert.Equal(3, Screen(AppStartTests.After(next, "add Text"), "item FabMenu 0").Split("FloatingActionButton").Length - 1);
        }

        [Fact]
        public void WithLowReceptionBackoffOnTheServicesStartAndAMessageComesIn()
        {
            var data = AppStartTests.ReturningUser();
            File.WriteAllText(Path.Combine(data, "app", "files", "settings", "General.xml"), "<PrilafenGeneralSettings><LowReceptionBackoff>true</LowReceptionBackoff><AdvancedMode>true</AdvancedMode></PrilafenGeneralSettings>");
            var output = AppStartTests.Start(data, "wait 1000\nsms +15550001111 Hello there\nwait 1000\nmenu settings\nwait 500\npage stMainPager 2\n");

            Assert.Contains("TextView #conversationMessage \"Hello there\"", AppStartTests.After(output, "sms"));
            // Its switch in the General tab's advanced section shows it on, beside logging left off.
            var general = Screen(output, "page stMainPager 2");
            Assert.Equal("SwitchCompat [x]", Row(general, "SettingsLowReceptionBackoff"));
            Assert.Equal("SwitchCompat [ ]", Row(general, "SettingsDisableLogging"));
            // Auto-download, which the file leaves out, keeps its default: on.
            Assert.Equal("SwitchCompat [x]", Row(general, "SettingsAutoDownload"));
        }

        [Fact]
        public void TheAdvancedSwitchShowsAndHidesTheAdvancedSectionsEachKeptAfterARestart()
        {
            var data = AppStartTests.ReturningUser();
            Assert.Contains("#AdvancedHeaderGeneral", Screen(AppStartTests.Start(data, Open + "page stMainPager 2\ntap advancedSettingsSwitch\n"), "tap advancedSettingsSwitch"));
            var first = AppStartTests.Start(data, Open + "page stMainPager 3\ntap advancedSettingsSwitch\n");
            Assert.Contains("#AdvancedHeaderConversations", Screen(first, "page stMainPager 3"));
            Assert.DoesNotContain("#AdvancedHeaderConversations", Screen(first, "tap advancedSettingsSwitch"));

            var second = Screen(AppStartTests.Start(data, Open + "page stMainPager 2\n"), "page stMainPager 2");
            Assert.Contains("SwitchCompat #advancedSettingsSwitch \"Settings advanced\" [ ]", second);
            Assert.DoesNotContain("#AdvancedHeaderGeneral", second);
        }

        [Fact]
        public void NotificationSwitchesAreKeptAfterARestartTheScreenWakesForAMessageAndCustomizeOpensTheChannelSettings()
        {
            var data = AppStartTests.ReturningUser();
            var first = AppStartTests.Start(data, Open + "page stMainPager 1\ntap SettingsNotificationWakeScreen\ntap SettingsRepeatNotifications\ntap SettingsCustomize\nrecords\n");
            Assert.Contains("  no activity for Intent { act=android.settings.CHANNEL_NOTIFICATION_SETTINGS", Screen(first, "records"));
            // The phone's channels take the sound and alerts: their own switches don't show.
            Assert.DoesNotContain("#SettingsNotificationInAppAlerts", Screen(first, "page stMainPager 1"));
            Assert.DoesNotContain("#SettingsVibrate", Screen(first, "page stMainPager 1"));

            var output = AppStartTests.Start(data, Open + "page stMainPager 1\nback\nsms +15550001111 Hi\nwait 1000\nsms +15550001111 Again\nwait 1000\nrecords\n");
            var second = Screen(output, "page stMainPager 1");
            Assert.Equal("SwitchCompat [x]", Row(second, "SettingsNotificationWakeScreen"));
            Assert.Equal("SwitchCompat [x]", Row(second, "SettingsRepeatNotifications"));
            // A message's notification then turns the screen on.
            Assert.Contains("  wake lock acquired: NotificationWakeScreen", Screen(output, "records"));
            // Notifications repeat: the second message alerts again.
            Assert.Matches("- Again\n  notification -?[0-9]+ alerts\n", Screen(output, "records"));

            // A service's personal settings open its own channel's settings.
            var service = AppStartTests.Start(data, "wait 1000\npersonalize Text\nitem ServiceUserSettingsList 3\nrecords\n");
            Assert.Contains("  no activity for Intent { act=android.settings.CHANNEL_NOTIFICATION_SETTINGS", Screen(service, "records"));
        }

        [Fact]
        public void GeneralSwitchesAreKeptAfterARestartAndADeclinedRestartTurnsTheSwitchBack()
        {
            var data = AdvancedUser();
            var general = Path.Combine(data, "app", "files", "settings", "General.xml");
            var first = AppStartTests.Start(data, Open + "page stMainPager 2\ntap SettingsPortrait\ntap SettingsAutoDownload\ntap SettingsSIMCardLocale\nback\ndialog cancel\ntap SettingsForeground\n"
                + "tap SettingsLowReceptionBackoff\ntap SettingsDisableLogging\ntap SettingsSaveToPublicStorage\nback\ndialog cancel\ntap SettingsDisableNoMedias\nback\ndialog cancel\n");
            // Each switch that needs a restart asks first, saying why, and Back leaves the question up.
            Assert.Contains("[dialog] Restart required dialog title Restart required dialog message", Screen(AppStartTests.After(first, "tap SettingsSIMCardLocale"), "back"));
            Assert.Contains("[dialog] Enable public storage dialog title Enable public storage dialog message", Screen(AppStartTests.After(first, "tap SettingsSaveToPublicStorage"), "back"));
            Assert.Contains("[dialog] Restart required dialog title Restart required dialog message\n\nSettings information no services variant warning",
                Screen(AppStartTests.After(first, "tap SettingsDisableNoMedias"), "back"));
            Assert.Equal("SwitchCompat [ ]", Row(Screen(first, "dialog cancel"), "SettingsSIMCardLocale"));
            Assert.Equal("SwitchCompat [ ]", Row(Screen(AppStartTests.After(first, "tap SettingsSaveToPublicStorage"), "dialog cancel"), "SettingsSaveToPublicStorage"));
            Assert.Equal("SwitchCompat [ ]", Row(Screen(AppStartTests.After(first, "tap SettingsDisableNoMedias"), "dialog cancel"), "SettingsDisableNoMedias"));
            // From API 26 the foreground service switch can't be changed.
            Assert.DoesNotContain("[dialog]", Screen(first, "tap SettingsForeground"));

            var restarted = AppStartTests.Start(data, Open + "page stMainPager 2\ntap SettingsDisableNoMedias\ndialog ok\n");
            // An accepted restart ends the process.
            Assert.EndsWith("[process ended]\n", restarted);
            var second = Screen(restarted, "page stMainPager 2");
            Assert.Equal("SwitchCompat [x]", Row(second, "SettingsPortrait"));
            Assert.Equal("SwitchCompat [ ]", Row(second, "SettingsAutoDownload"));
            Assert.Equal("SwitchCompat [ ]", Row(second, "SettingsSIMCardLocale"));
            Assert.Equal("SwitchCompat [x]", Row(second, "SettingsLowReceptionBackoff"));
            Assert.Equal("SwitchCompat [x]", Row(second, "SettingsDisableLogging"));
            // Turning off the .nomedia files is saved once the restart is accepted, and so is
            // turning them on again.
            Assert.Contains("<DisableNoMedias>true</DisableNoMedias>", File.ReadAllText(general));
            Assert.EndsWith("[process ended]\n", AppStartTests.Start(data, Open + "page stMainPager 2\ntap SettingsDisableNoMedias\ndialog ok\n"));
            Assert.Contains("<DisableNoMedias>false</DisableNoMedias>", File.ReadAllText(general));
            // The SIM's locale switch is kept once its restart is accepted.
            AppStartTests.Start(data, Open + "page stMainPager 2\ntap SettingsSIMCardLocale\ndialog ok\n");
            Assert.Equal("SwitchCompat [x]", Row(Screen(AppStartTests.Start(data, Open + "page stMainPager 2\n"), "page stMainPager 2"), "SettingsSIMCardLocale"));
            // Public storage, once its restart is accepted, is a data folder of its own, empty at
            // first: the next start is a first start there.
            Assert.EndsWith("[process ended]\n", AppStartTests.Start(data, Open + "page stMainPager 2\ntap SettingsSaveToPublicStorage\ndialog ok\n"));
            Assert.Contains("[TutorialIntroduction]", AppStartTests.Start(data, "wait 500\n"));
            Assert.True(Directory.Exists(Path.Combine(data, "storage", "prilafen", "settings")));
        }

        [Fact]
        public void DarkModeRelaunchesTheChatListAndSettingsOnTheGeneralTab()
        {
            var data = AppStartTests.ReturningUser();
            var first = AppStartTests.Start(data, Open + "page stMainPager 2\ntap SettingsDarkMode\nwait 900\nback\nback\n");
            var relaunched = Screen(first, "wait 900");
            Assert.Contains("[Settings]", relaunched);
            Assert.Equal("SwitchCompat [x]", Row(relaunched, "SettingsDarkMode"));
            // Below it the chat list, and nothing else: the relaunch replaced the earlier screens.
            Assert.Contains("[Prilafen]", Screen(first, "back"));
            Assert.Contains("[no activity]", first.Substring(first.LastIndexOf("> back", StringComparison.Ordinal)));

            var second = AppStartTests.Start(data, Open + "page stMainPager 2\npage stMainPager 3\ntap SettingsBubbleColors\ntap noColors\ntap SettingsBackgroundPicker\n");
            Assert.Equal("SwitchCompat [x]", Row(Screen(second, "page stMainPager 2"), "SettingsDarkMode"));
            // The built-in colours, left unchanged, follow to their dark values.
            Assert.Equal(1, Marked(Screen(second, "tap SettingsBubbleColors"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(1, Marked(Screen(second, "tap SettingsBackgroundPicker"), "ImageView #circleColor\n", "ImageView #circleCheck"));

            // Turned off again, they follow back to their light values.
            var third = AppStartTests.Start(data, Open + "page stMainPager 2\ntap SettingsDarkMode\nwait 900\npage stMainPager 3\ntap SettingsBubbleColors\ntap noColors\ntap SettingsBackgroundPicker\n");
            Assert.Equal("SwitchCompat [ ]", Row(Screen(third, "wait 900"), "SettingsDarkMode"));
            Assert.Equal(0, Marked(Screen(third, "tap SettingsBubbleColors"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(0, Marked(Screen(third, "tap SettingsBackgroundPicker"), "ImageView #circleColor\n", "ImageView #circleCheck"));
        }

        [Fact]
        public void ConversationSwitchesAndChosenColoursAreKeptAfterARestart()
        {
            var data = AppStartTests.ReturningUser();
            // The received bubble's colour is picked from its own tab, after the sent one's.
            var first = AppStartTests.Start(data, Open + "page stMainPager 3\ntap SettingsFastServiceSwitch\ntap SettingsAbsoluteTime\n"
                + "tap SettingsBubbleColors\ntap sentBubbleButton\nitem grid1 3\ntap receivedBubbleButton\nitem grid1 6\ntap receivedFontButton\nitem grid1 5\ntap sentFontButton\nitem grid1 9\ntap yesColors\n"
                + "tap SettingsBubbleColors\ntap sentBubbleButton\ntap receivedFontButton\ntap sentFontButton\ntap yesColors\n"
                + "tap SettingsBackgroundPicker\nitem gridBackgrounds 8\ntap partySaveButton\ntap SettingsHideEmojiKeyboard\ntap AutoKeyboard\n");
            // A tap on the palette marks its colour at once, and so does one on the backgrounds.
            Assert.Equal(6, Marked(Screen(first, "item grid1 6"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(8, Marked(Screen(first, "item gridBackgrounds 8"), "ImageView #circleColor\n", "ImageView #circleCheck"));
            // Opened again, the colours dialog starts from the colours just chosen, and keeps them
            // when saved untouched.
            var again = AppStartTests.After(first, "tap yesColors");
            Assert.Equal(6, Marked(Screen(again, "tap SettingsBubbleColors"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(3, Marked(Screen(again, "tap sentBubbleButton"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(5, Marked(Screen(again, "tap receivedFontButton"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(9, Marked(Screen(again, "tap sentFontButton"), "ImageView #color\n", "ImageView #checkmark"));

            var second = AppStartTests.Start(data, "wait 1000\nsms +15550001111 Hello\nwait 1000\nitem conversation_items 0\nwait 1000\nback\n"
                + Open + "page stMainPager 3\ntap SettingsBubbleColors\ntap sentBubbleButton\ntap receivedBubbleButton\ntap receivedFontButton\ntap sentFontButton\ntap noColors\ntap SettingsBackgroundPicker\n");
            var tab = Screen(second, "page stMainPager 3");
            Assert.Equal("SwitchCompat [x]", Row(tab, "SettingsFastServiceSwitch"));
            Assert.Equal("SwitchCompat [x]", Row(tab, "SettingsAbsoluteTime"));
            Assert.Equal("SwitchCompat [x]", Row(tab, "SettingsHideEmojiKeyboard"));
            Assert.Equal("SwitchCompat [x]", Row(tab, "AutoKeyboard"));
            // With the emoji keyboard hidden, a chat's bar shows the button that hides it in place
            // of the one that opens it.
            Assert.Contains("#bottombar_emoji_hide", Screen(second, "item conversation_items 0"));
            Assert.DoesNotContain("#bottombar_emoji_open", Screen(second, "item conversation_items 0"));
            Assert.Equal(6, Marked(Screen(second, "tap SettingsBubbleColors"), "ImageView #color\n", "ImageView #checkmark"));
            // The sent bubble's tab marks its own colour.
            Assert.Equal(3, Marked(Screen(second, "tap sentBubbleButton"), "ImageView #color\n", "ImageView #checkmark"));
            // And the received bubble's tab its own again.
            Assert.Equal(6, Marked(Screen(second, "tap receivedBubbleButton"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(5, Marked(Screen(second, "tap receivedFontButton"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(9, Marked(Screen(second, "tap sentFontButton"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(8, Marked(Screen(second, "tap SettingsBackgroundPicker"), "ImageView #circleColor\n", "ImageView #circleCheck"));
        }

        [Fact]
        public void ResetTakesEveryBubbleColourBackAndASentTextColourAloneIsKept()
        {
            var data = AppStartTests.ReturningUser();
            var first = AppStartTests.Start(data, Open + "page stMainPager 3\ntap SettingsBubbleColors\nitem grid1 6\ntap sentBubbleButton\nitem grid1 3\ntap sentFontButton\nitem grid1 5\n"
                + "tap receivedFontButton\nitem grid1 6\ntap reset\ntap sentBubbleButton\ntap sentFontButton\nitem grid1 9\ntap yesColors\n");
            // The mark moves back to the open tab's default at once, and to each other tab's.
            Assert.Equal(2, Marked(Screen(first, "tap reset"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(0, Marked(Screen(AppStartTests.After(first, "tap reset"), "tap sentBubbleButton"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(2, Marked(Screen(AppStartTests.After(first, "tap reset"), "tap sentFontButton"), "ImageView #color\n", "ImageView #checkmark"));

            var second = AppStartTests.Start(data, Open + "page stMainPager 3\ntap SettingsBubbleColors\ntap sentBubbleButton\ntap receivedFontButton\ntap sentFontButton\n");
            // The bubbles are white and the received text is black again, the sent text keeps its colour.
            Assert.Equal(0, Marked(Screen(second, "tap SettingsBubbleColors"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(0, Marked(Screen(second, "tap sentBubbleButton"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(2, Marked(Screen(second, "tap receivedFontButton"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Equal(9, Marked(Screen(second, "tap sentFontButton"), "ImageView #color\n", "ImageView #checkmark"));
        }

        [Fact]
        public void APictureBackgroundStaysWhenThePickerIsSavedAgainAfterARestartUntilAColourIsPicked()
        {
            var data = AppStartTests.ReturningUser();
            var picked = AppStartTests.Start(data, Open + "page stMainPager 3\ntap SettingsBackgroundPicker\ntap partyPictureButton\npick " + AppStartTests.PictureFile()
                + "\ntap BackgroundCropperSet\ntap partySaveButton\n");
            // The picture takes the mark off the colour marked before.
            Assert.Contains("#circleCheck", Screen(picked, "tap SettingsBackgroundPicker"));
            Assert.DoesNotContain("#circleCheck", Screen(picked, "tap BackgroundCropperSet"));
            // A colour picked and cancelled leaves it, and so does the picker saved again after a restart.
            var reopened = AppStartTests.Start(data, Open + "page stMainPager 3\ntap SettingsBackgroundPicker\nitem gridBackgrounds 5\ntap partyCancelButton\ntap SettingsBackgroundPicker\ntap partySaveButton\n");
            // After the restart the picker opens on the picture, with no colour marked.
            Assert.DoesNotContain("#circleCheck", Screen(reopened, "tap SettingsBackgroundPicker"));

            var picture = Path.Combine(data, "app", "files", "settings", "backgrounds", "global.png");
            Assert.Contains("<BackgroundImagePath>" + picture + "</BackgroundImagePath>", File.ReadAllText(Path.Combine(data, "app", "files", "settings", "General.xml")));
            Assert.True(File.Exists(picture));

            // A colour then takes its place: the picker marks it when it opens again.
            var colour = AppStartTests.Start(data, Open + "page stMainPager 3\ntap SettingsBackgroundPicker\nitem gridBackgrounds 5\ntap partySaveButton\ntap SettingsBackgroundPicker\n");
            Assert.Equal(5, Marked(Screen(AppStartTests.After(colour, "tap partySaveButton"), "tap SettingsBackgroundPicker"), "ImageView #circleColor\n", "ImageView #circleCheck"));
            Assert.False(File.Exists(picture));
        }

        [Fact]
        public void TheAdvancedSwitchesTakeTheServiceNameAndColourOffTheMessages()
        {
            var data = AdvancedUser();
            var output = AppStartTests.Start(data, "wait 1000\nsms +15550001111 Hello\nwait 1000\nitem conversation_items 0\nwait 1000\nback\nmenu settings\nwait 500\n"
                + "page stMainPager 3\ntap SettingsDisableServiceName\ntap SettingsDisableServiceColor\nback\nwait 500\nitem conversation_items 0\nwait 1000\n");

            Assert.Contains("TextView #messageService \"Text\"\n              CircularImageView #messageServiceColor", Screen(output, "item conversation_items 0"));
            var hidden = Screen(AppStartTests.After(output, "tap SettingsDisableServiceColor"), "item conversation_items 0");
            Assert.Contains("TextView #messageText \"Hello\"", hidden);
            Assert.DoesNotContain("#messageService", hidden);
            // And they stay off after a restart.
            var again = AppStartTests.Start(data, "wait 1000\nitem conversation_items 0\nwait 1000\n");
            Assert.DoesNotContain("#messageService", Screen(again, "item conversation_items 0"));
        }

        [Fact]
        public void AServicesPersonalizedBubbleColoursAreKeptAfterARestart()
        {
            var data = AppStartTests.ReturningUser();
            var first = AppStartTests.Start(data, "wait 1000\npersonalize Text\nitem ServiceUserSettingsList 0\nitem ColorDialogColorGrid 5\ntap ColorDialogAddButton\nitem ServiceUserSettingsList 1\nitem grid1 6\ntap yesColors\n");
            // A service colour not among the swatches marks the last, the default one.
            Assert.Equal(22, Marked(Screen(first, "item ServiceUserSettingsList 0"), "ImageView #ColorDialogItemColor\n", "ImageView #ColorDialogItemCheckmark"));

            var second = AppStartTests.Start(data, "wait 1000\npersonalize Text\nitem ServiceUserSettingsList 1\ntap noColors\nmenu ServiceUserSettingsRevert\nitem ServiceUserSettingsList 1\ntap noColors\nitem ServiceUserSettingsList 0\nrecords\n");
            Assert.Equal(6, Marked(Screen(second, "item ServiceUserSettingsList 1"), "ImageView #color\n", "ImageView #checkmark"));
            // Revert takes them back to the built-in white, and says so.
            Assert.Equal(0, Marked(Screen(AppStartTests.After(second, "menu ServiceUserSettingsRevert"), "item ServiceUserSettingsList 1"), "ImageView #color\n", "ImageView #checkmark"));
            Assert.Contains("  toast: Settings reverted", AppStartTests.After(second, "records"));
            // The service's own colour has no default, so Revert keeps it.
            Assert.Equal(5, Marked(Screen(second, "item ServiceUserSettingsList 0"), "ImageView #ColorDialogItemColor\n", "ImageView #ColorDialogItemCheckmark"));

            // Picked back to the built-in white, they are the service's own no more, and follow
            // the colours the settings choose for every chat.
            var third = AppStartTests.Start(data, "wait 1000\npersonalize Text\nitem ServiceUserSettingsList 1\nitem grid1 6\ntap yesColors\nitem ServiceUserSettingsList 1\nitem grid1 0\ntap yesColors\nback\n"
                + "menu settings\nwait 500\npage stMainPager 3\ntap SettingsBubbleColors\nitem grid1 3\ntap yesColors\nback\npersonalize Text\nitem ServiceUserSettingsList 1\n");
            Assert.Equal(3, Marked(third.Substring(third.LastIndexOf("> item ServiceUserSettingsList 1", StringComparison.Ordinal)), "ImageView #color\n", "ImageView #checkmark"));
            // The revert was kept across the restart.
            Assert.Equal(0, Marked(Screen(third, "item ServiceUserSettingsList 1"), "ImageView #color\n", "ImageView #checkmark"));
        }

        [Fact]
        public void AColourForAServicesBackgroundDeletesItsPicture()
        {
            var data = AppStartTests.ReturningUser();
            const string Background = "personalize Text\nitem ServiceUserSettingsList 2\n";
            var picture = Path.Combine(data, "app", "files", "settings", "backgrounds", "Text.png");
            var picked = AppStartTests.Start(data, "wait 1000\n" + Background + "tap partyDefaultButton\ntap partyPictureButton\npick " + AppStartTests.PictureFile() + "\ntap BackgroundCropperSet\ntap partySaveButton\nitem ServiceUserSettingsList 2\n");
            Assert.True(File.Exists(picture));
            // Picked after Default, the picture is the service's own: opened again, the picker marks no colour.
            Assert.DoesNotContain("#circleCheck", Screen(AppStartTests.After(picked, "tap partySaveButton"), "item ServiceUserSettingsList 2"));

            var output = AppStartTests.Start(data, "wait 1000\n" + Background + "item gridBackgrounds 3\ntap partySaveButton\n"
                + "item ServiceUserSettingsList 2\ntap partyDefaultButton\nitem gridBackgrounds 5\ntap partySaveButton\nitem ServiceUserSettingsList 2\n");
            Assert.False(File.Exists(picture));
            // Opened again it marks the service's colour; Default marks the general one, and a
            // colour picked after it is the service's again.
            var again = AppStartTests.After(output, "tap partySaveButton");
            Assert.Equal(3, Marked(Screen(again, "item ServiceUserSettingsList 2"), "ImageView #circleColor\n", "ImageView #circleCheck"));
            Assert.Equal(0, Marked(Screen(again, "tap partyDefaultButton"), "ImageView #circleColor\n", "ImageView #circleCheck"));
            Assert.Equal(5, Marked(Screen(AppStartTests.After(again, "item gridBackgrounds 5"), "item ServiceUserSettingsList 2"), "ImageView #circleColor\n", "ImageView #circleCheck"));

            // Saved as Default, the service follows the general background, one picked later too.
            var followed = AppStartTests.Start(data, "wait 1000\n" + Background + "tap partyDefaultButton\ntap partySaveButton\nback\nmenu settings\nwait 500\npage stMainPager 3\n"
                + "tap SettingsBackgroundPicker\nitem gridBackgrounds 8\ntap partySaveButton\nback\nwait 500\n" + Background);
            Assert.Equal(8, Marked(Screen(AppStartTests.After(followed, "tap SettingsBackgroundPicker"), "item ServiceUserSettingsList 2"), "ImageView #circleColor\n", "ImageView #circleCheck"));
        }

        [Fact]
        public void InformationEntriesOpenWhatsNewTheTermsAndTheDebugLogEmail()
        {
            var data = AdvancedUser();
            var output = AppStartTests.Start(data, Open + "page stMainPager 2\npage stMainPager 4\ntap informationEntryContainer 0\nback\ntap informationEntryContainer 1\n"
                + "tap informationEntryContainer 2\nwait 900\ndialog ok\ntap informationEntryContainer 2\nwait 1500\nrecords\nsms +15550001111 Hello\nwait 1000\npage stMainPager 2\n"
                + "page stMainPager 4\ntap informationEntryContainer 2\nwait 1500\n");

            // Only the entries that open a web page show the external-link icon.
            var page = Screen(output, "page stMainPager 4");
            var log = page.Substring(page.IndexOf("Settings information share log title", StringComparison.Ordinal));
            Assert.DoesNotContain("#informationEntryExternalLinkIcon", log.Substring(0, log.IndexOf("LinearLayout", StringComparison.Ordinal)));
            Assert.Contains("ImageView #informationEntryExternalLinkIcon", page);
            Assert.Contains("[WhatsNew]", Screen(output, "tap informationEntryContainer 0"));
            // Logging is off at first: the entry offers to turn it on, then sends the log.
            Assert.Contains("[dialog]  Settings information share log unable", Screen(output, "wait 900"));
            // The general tab, made before with logging off, shows it on after the dialog's OK.
            Assert.Equal("SwitchCompat [ ]", Row(Screen(output, "page stMainPager 2"), "SettingsDisableLogging"));
            Assert.Equal("SwitchCompat [x]", Row(Screen(AppStartTests.After(output, "dialog ok"), "page stMainPager 2"), "SettingsDisableLogging"));
            var records = Screen(output, "records");
            Assert.Contains("  no activity for Intent { act=android.intent.action.VIEW dat=http://www.vendor.example/tosandprivacy.html?hidenav=true }", records);
            Assert.Contains("  no activity for Intent { act=android.intent.action.CHOOSER", records);
            // Sent again, the log replaces the copy sent before.
            Assert.Contains(" Incoming SMS", File.ReadAllText(Path.Combine(data, "storage", "PrilafenDebug.txt")));
            // What is logged afterwards is in the log as the process ends, with no write-out.
            Assert.Contains(" Incoming SMS", File.ReadAllText(Path.Combine(data, "app", "files", "logs", "debug.log")));
        }

        [Fact]
        public void ALocalBackupIsWrittenAndItsRestoreBringsBackTheSettingsAndTheMedia()
        {
            var data = AppStartTests.ReturningUser();
            var picture = Path.Combine(Directory.CreateDirectory(Path.Combine(data, "storage", "Pictures", "Prilafen Images")).FullName, "kept.png");
            File.Copy(AppStartTests.PictureFile(), picture);
            var sound = Path.Combine(Directory.CreateDirectory(Path.Combine(data, "storage", "Music", "Prilafen Audio")).FullName, "kept.mp3");
            File.Copy(AppStartTests.MediaFile(".mp3"), sound);
            var video = Path.Combine(Directory.CreateDirectory(Path.Combine(data, "storage", "Movies", "Prilafen Videos")).FullName, "kept.mp4");
            File.Copy(AppStartTests.MediaFile(".mp4"), video);
            var file = Path.Combine(Directory.CreateDirectory(Path.Combine(data, "storage", "Files", "Prilafen Files")).FullName, "kept.txt");
            File.WriteAllText(file, "kept");
            var backingUp = AppStartTests.Start(data, "contact Alice +15550001111 " + AppStartTests.PictureFile() + "\nwait 1000\nsms +15550001111 Hello there\n" + Open + "page stMainPager 2\ntap SettingsPortrait\nmenu miBackup\nwait 500\ntap SettingsBackupLocalBackup\ntap mediaSwitch\ntap backupButton\nback\nwait 2000\n");
            // Back does not leave a backup that is running.
            Assert.StartsWith("> back\n[SettingsBackup]", Screen(backingUp, "back"));
            File.Delete(picture);
            File.Delete(sound);
            File.Delete(video);
            File.Delete(file);
            var later = new[] { picture, sound, video, file }.Select(x => Path.ChangeExtension(x, ".later" + Path.GetExtension(x))).ToList();
            later.Add(Path.Combine(data, "app", "files", "later.txt"));
            later.ForEach(x => File.WriteAllText(x, "later"));
            var backup = Directory.GetFiles(Path.Combine(data, "storage", "PrilafenBackup"), "*.zip").Single();
            // The contact's photo cached for the chat list stays out of it.
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(data, "app", "files", "database", "thumbnailcache"), "*", SearchOption.AllDirectories));
            using (var zip = ZipFile.OpenRead(backup))
                Assert.DoesNotContain(zip.Entries, x => x.FullName.Contains("thumbnailcache"));
            // An entry that would land outside the restore's folder is passed over.
            using (var zip = ZipFile.Open(backup, ZipArchiveMode.Update))
            using (var entry = new StreamWriter(zip.CreateEntry("../escaped.txt").Open()))
                entry.Write("outside");
            var restoring = AppStartTests.Start(data, Open + "page stMainPager 2\ntap SettingsPortrait\nmenu miBackup\nwait 500\ntap SettingsBackupLocalRestore\ntap restoreButton\nwait 2500\ntap doneButton\nback\nwait 8000\n");
            Assert.Single(Directory.GetFiles(Path.Combine(data, "storage", "PrilafenBackup"), "*.zip"));
            // A picture, a sound, a video and a file lost since the backup come back from it, each
            // to its folder, and a file added since to any of their folders or to the app's own is gone.
            Assert.True(File.Exists(picture));
            Assert.True(File.Exists(sound));
            Assert.True(File.Exists(video));
            Assert.True(File.Exists(file));
            Assert.All(later, x => Assert.False(File.Exists(x)));
            // The backup's media folder they came through is removed.
            Assert.False(Directory.Exists(Path.Combine(data, "app", "files", "Media")));
            Assert.False(File.Exists(Path.Combine(data, "storage", "escaped.txt")));
            var dialog = Screen(restoring, "tap SettingsBackupLocalRestore");
            Assert.Contains("TextView #restoreItemText \"" + Path.GetFileNameWithoutExtension(backup) + "\"", dialog);
            Assert.Contains("RadioButton #restoreItemCheck [x]", dialog);
            Assert.DoesNotContain("#empty_restore_text", dialog);
            Assert.Contains("TextView #restoreFrom \"Dialog restore local from\"", dialog);
            // The local list loads at once: the spinner, the refresh and the notes are the Drive list's.
            Assert.DoesNotContain("#driveRefresh", dialog);
            Assert.DoesNotContain("#refreshButton", dialog);
            Assert.DoesNotContain("#driveNote", dialog);
            // The restore restarts the app, also when its screen was left during the countdown:
            // its process ends.
            Assert.EndsWith("[process ended]\n", restoring);

            var restored = AppStartTests.Start(data, Open + "page stMainPager 2\n");
            Assert.Equal("SwitchCompat [x]", Row(Screen(restored, "page stMainPager 2"), "SettingsPortrait"));
            // The chats come back with it.
            Assert.Contains("#conversationName \"+15550001111\"", Screen(restored, "wait 1000"));
        }

        [Fact]
        public void ALocalBackupWithoutItsMediaIsRestoredAndTheAppRestarts()
        {
            var data = AppStartTests.ReturningUser();
            AppStartTests.Start(data, Open + "menu miBackup\nwait 500\ntap SettingsBackupLocalBackup\ntap backupButton\nwait 2000\n");
            // Of two backups the list shows the one last used first, and the one picked is restored.
            var damaged = Path.Combine(data, "storage", "PrilafenBackup", "PrilafenBackup_2026-12-01_10-00-00.zip");
            File.WriteAllBytes(damaged, new byte[3000]);
            File.SetLastAccessTime(damaged, DateTime.Now.AddHours(1));
            var output = AppStartTests.Start(data, Open + "menu miBackup\nwait 500\ntap SettingsBackupLocalRestore\nitem searchList 1\ntap restoreButton\nback\nwait 2500\n");
            // Back does not leave a restore that is running.
            Assert.StartsWith("> back\n[SettingsBackup]", Screen(output, "back"));

            // The row picked is the one checked.
            Assert.Matches("RadioButton #restoreItemCheck \\[ \\][^>]*RadioButton #restoreItemCheck \\[x\\]", Screen(output, "item searchList 1"));
            var restored = Screen(output, "wait 2500");
            // The countdown from five names its seconds in the plural form above one.
            Assert.Matches("TextView #progressStatus \"After restore countdown [2-5]\"", restored);
            // Its progress gives way to the restart's title and the done button.
            Assert.Contains("TextView #progressStatusHero \"After restore title\"", restored);
            Assert.Contains("Button #doneButton", restored);
            Assert.DoesNotContain("#progressBar", restored);
        }

        [Fact]
        public void ADamagedLocalBackupsRestoreSaysItFailedAndTheAppGoesOnWithItsChats()
        {
            var data = AppStartTests.ReturningUser();
            File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(data, "storage", "PrilafenBackup")).FullName, "PrilafenBackup_2026-12-01_10-00-00.zip"), new byte[3000]);
            var output = AppStartTests.Start(data, "wait 1000\nsms +15550001111 Hello there\n" + Open + "menu miBackup\nwait 500\ntap SettingsBackupLocalRestore\ntap restoreButton\nwait 2500\n"
                + "tap doneButton\nback\nback\nsms +15550002222 Hi\nwait 1000\n");

            Assert.Contains("TextView #progressStatus \"Restore error into default\"", Screen(output, "wait 2500"));
            Assert.DoesNotContain("[process ended]", output);
            // The folder it was unpacked into is gone.
            Assert.False(Directory.Exists(Path.Combine(data, "storage", "disarestoretemp")));
            // The SMS service stopped for the restore runs again.
            var list = Screen(output, "sms +15550002222 Hi");
            Assert.Contains("#conversationName \"+15550002222\"", list);
            Assert.Contains("#conversationName \"+15550001111\"", list);
        }

        [Fact]
        public void ALocalBackupHoldsTheMediaFoldersOnlyWithItsMediaSwitchOnAndTheServicesRunAgainAfterIt()
        {
            var data = AppStartTests.ReturningUser();
            // A media folder a cut-off restore left in the app's folder is cleared first, so it
            // stays out of a backup without media.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(data, "app", "files", "Media", "Prilafen Images")).FullName, "left.png"), "left");
            var output = AppStartTests.Start(data, Open + "menu miBackup\nwait 500\ntap SettingsBackupLocalBackup\ntap mediaRow\ndialog ok\ntap mediaSwitch\ntap backupButton\nwait 2000\ntap doneButton\n"
                + "tap SettingsBackupLocalBackup\ntap backupButton\nwait 2000\ntap doneButton\nback\nback\nsms +15550002222 Hi\nwait 1000\n");

            // The first was made with the switch on, the second with it off.
            var withMedia = Directory.GetFiles(Path.Combine(data, "storage", "PrilafenBackup"), "*.zip").OrderBy(x => x).Select(x =>
            {
                using (var zip = ZipFile.OpenRead(x))
                    return zip.Entries.Any(e => e.FullName.StartsWith("Media/Prilafen Images/", StringComparison.Ordinal));
            });
            Assert.Equal(new[] { true, false }, withMedia);
            // The media row tells what the switch keeps.
            Assert.Contains("[dialog]  Backup media help", Screen(output, "tap mediaRow"));
            // A finished backup says so, its progress giving way to the done button.
            var finished = Screen(output, "wait 2000");
            Assert.Contains("TextView #progressStatus \"Finishing backup\"", finished);
            Assert.Contains("TextView #progressStatusHero \"Finishing\"", finished);
            Assert.Contains("Button #doneButton", finished);
            Assert.DoesNotContain("#progressBar", finished);
            // The done button takes the overlay off and brings the action bar back.
            var done = Screen(output, "tap doneButton");
            Assert.DoesNotContain("#doneButton", done);
            Assert.Contains("[action bar] Settings backup restore name", done);
            // The SMS service is stopped while the backup is written, and runs again after it.
            Assert.Contains("Text stopped.", AppStartTests.Before(AppStartTests.After(output, "tap backupButton"), "tap doneButton"));
            Assert.Contains("#conversationName \"+15550002222\"", Screen(output, "sms +15550002222 Hi"));
        }

        [Fact]
        public void DriveBackupAsksPlayServicesForAnAccountAndResetToDefaultsEmptiesTheData()
        {
            var data = AppStartTests.ReturningUser();
            var first = AppStartTests.Start(data, Open + "menu miBackup\nwait 500\ntap SettingsBackupDriveBackup\ntap backupButton\nwait 1000\nrecords\n"
                + "open SettingsBackup\ntap SettingsBackupRestoreDefaults\ndialog ok\n");
            // Outside the onboarding the backup screen has no public storage switch.
            Assert.DoesNotContain("#SettingsBackupPublicStorage", Screen(first, "menu miBackup"));
            Assert.Contains("TextView #driveAccount \"Google none\"", Screen(first, "tap SettingsBackupDriveBackup"));
            Assert.Contains("  no activity for Intent { act=com.google.android.gms.common.account.CHOOSE_ACCOUNT", Screen(first, "records"));
            Assert.Contains("[dialog] P restore defaults warning P restore defaults details", Screen(first, "tap SettingsBackupRestoreDefaults"));

            Assert.Contains("[TutorialIntroduction]", AppStartTests.Start(data, ""));
        }
    }
}

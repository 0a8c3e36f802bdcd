using Xunit;
using static Prilafen.Tests.AppStartTests;

namespace Prilafen.Tests
{
    // The parts only a plug-in service reaches, through the plug-in service Demo installed in the
    // data folder, run through the example host.
    public class PluginServiceTests
    {
        // Demo's party, opened once its messages came in.
        const string Party = "wait 2000\nitem conversation_items 0\nwait 1000\n";

        [Fact]
        public void TheServicesSettingsPageDrawsItsProfile()
        {
            var output = Start(DemoUser(), "wait 1000\nsettings Demo\n");

            Assert.Contains("UserProfileRenderer", After(output, "settings Demo"));
            Assert.Contains("TextView #UserProfileTitle \"Demo user\"", After(output, "settings Demo"));
        }

        [Fact]
        public void MyStickersShowsThePacksTheServiceGivesOnTheFirstOpen()
        {
            var output = Start(DemoUser(), "wait 1000\nopen StickerPacksUserPage\nwait 1000\n");

            Assert.Contains("TextView #StickersUserStickerPackTitle \"Demo cats\"", After(output, "open StickerPacksUserPage"));
        }

        [Fact]
        public void ARequestToJoinThePartyShowsItsBannerWhoseListOffersAcceptAndIgnore()
        {
            var output = Start(DemoUser(), Party + "wait 2000\ntap conversation_participantrequests_button\nwait 1000\n");

            // Nobody asked when the party opened; Carol's request comes after.
            Assert.DoesNotContain("#conversation_participantrequests", Before(After(output, "item conversation_items 0"), "wait"));
            Assert.Contains("ImageButton #conversation_participantrequests_button", After(output, "wait 2000"));
            Assert.Contains("TextView #participantRequestsItemText \"Carol\"", After(output, "tap conversation_participantrequests_button"));
            Assert.Contains("TextView #participantRequestsItemAccept \"Party participant requests accept\"", After(output, "tap conversation_participantrequests_button"));
            Assert.Contains("TextView #participantRequestsItemIgnore \"Party participant requests ignore\"", After(output, "tap conversation_participantrequests_button"));
        }

        [Fact]
        public void AMentionPickedInThePartyReachesTheServiceAsItsMarkup()
        {
            var output = Start(DemoUser(), Party + "type conversation_message @B\nitem conversation_mentions 0\ntap bottombar_send\nwait 1000\n");

            Assert.Contains("MentionCell", After(output, "type conversation_message @B"));
            Assert.Contains("Demo sent InputBubbleMarkupMentionName 0 3", After(output, "tap bottombar_send"));
        }

        [Fact]
        public void ThePartysGroupSettingsShowTheirLabelsAndAlertARefusedChange()
        {
            // A tap on a picker picks its next item: Public, then Admins, which Demo refuses.
            var output = Start(DemoUser(), Party + "menu ConversationOverflow\nwait 1000\nmenu PartyOptionsSettings\nwait 1500\ntap Public\nwait 500\ntap Admins\nwait 500\n");

            Assert.Contains("TextView \"Group type\"", After(output, "menu PartyOptionsSettings"));
            Assert.Contains("TextView \"Who can add members\"", After(output, "menu PartyOptionsSettings"));
            // Demo's party has all members as admins, and its switch shows it on.
            Assert.Contains("TextView \"All members are admins\"\n              Switch [x]", Before(After(output, "menu PartyOptionsSettings"), "tap Public"));
            Assert.Contains("Demo party type Public", After(output, "tap Public"));
            Assert.DoesNotContain("[dialog]", Before(After(output, "tap Public"), "tap Admins"));
            Assert.Contains("[dialog] Update failed", After(output, "tap Admins"));
        }

        [Fact]
        public void APictureOpenedFromItsReaderForwardsToAChatPickedForIt()
        {
            // The reader's picture under the last message lists the pictures Bob read.
            var output = Start(DemoUser(), Party + "tap ImageView 0\ndialog 0\nwait 1000\nmenu MediaFlipperMenuForward\nwait 500\n");

            Assert.Contains("[MediaFlipper]", After(output, "dialog 0"));
            Assert.Contains("[NewMessage]", After(output, "menu MediaFlipperMenuForward"));
        }

        [Fact]
        public void ANewChannelFromThePickerIsMadeWithItsNameAndDescriptionAndInvitesTheMembersPicked()
        {
            var output = Start(DemoUser(), "wait 1500\n" + NewChatsTests.Picker + "item FragmentNewMessageFloatingActionMenu 0\nitem FragmentNewMessageFloatingActionMenu 2\nwait 1000\n"
                + "tap CreateNewChannel\nmenu newchannelcreate\ndialog ok\ntype NewChannelName Town\ntype NewChannelDescription Our town\nmenu newchannelcreate\nwait 1000\n"
                + "item FragmentNewMessageListView 0\nitem FragmentNewMessageListView 1\nmenu MenuNewSend\nwait 1000\n");

            var opened = Before(After(output, "item FragmentNewMessageFloatingActionMenu 2"), "wait");
            Assert.Contains("\n[NewChannel]", opened);
            Assert.DoesNotContain("\n! ", opened);
            Assert.Contains("[dialog]  New channel no name error", After(output, "menu newchannelcreate"));
            var members = Before(output.Substring(output.LastIndexOf("> menu newchannelcreate", System.StringComparison.Ordinal)), "item");
            Assert.Contains("\n[NewMessage]", members);
            Assert.Contains("[action bar] Nmpsc title", members);
            var channel = After(output, "menu MenuNewSend");
            Assert.Contains("Demo new channel Town Our town\nDemo invited ann ben to channel", channel);
            Assert.Contains("TextView #actionbar_title_conversation_title \"channel\"", channel);
            Assert.DoesNotContain("[dialog]", channel);
        }
    }
}

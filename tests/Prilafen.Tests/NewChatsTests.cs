using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Prilafen.Tests
{
    // New chats from the chat list's button, forwarding a message, sharing into the app and
    // sms: links, through the example host.
    public class NewChatsTests
    {
        const string Contacts = "contact Alice +15550003333\ncontact Bob +15550004444\nwait 1000\n";

        // The chat list's floating menu opens the contact picker for a new chat.
        internal const string Picker = "item FabMenu 0\nitem FabMenu 2\nwait 1500\n";

        [Fact]
        public void ANewMessageListsThePhoneBookAndOpensAChatWithThePickedContactAndNumber()
        {
            // The menu's own button, then the SMS service's (after the one that adds a service).
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), "contact Carol +15550005555,+15550006666,15550006666\n" + Contacts + Picker
                + "menu MenuNewSend\nmenu MenuNewClearSelectedContacts\nmenu MenuNewAddContact\nitem FragmentNewMessageListView 0\nitem FragmentNewMessageListView 0\nitem FragmentNewMessageListView 0\nmenu MenuNewSend\nwait 1500\ntype conversation_message Hi Alice\ntap bottombar_send\nwait 1000\nrecords\nback\n"
                + Picker + "tap FragmentNewMessageABHSContactItemPicture 2\nback\nitem FragmentNewMessageListView 2\nitem DialogListViewList 1\nmenu MenuNewSend\nwait 1500\ntype conversation_message Hi Carol\ntap bottombar_send\nwait 1000\nrecords\n"
                + "back\n" + Picker + "item FragmentNewMessageListView 1\nmenu MenuNewClearSelectedContacts\nitem FragmentNewMessageListView 0\nmenu MenuNewSend\nwait 1500\nback\n");

            var picker = AppStartTests.After(output, "item FabMenu 2");
            Assert.StartsWith("[NewMessage]", picker.Substring(picker.IndexOf('[')));
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Bob\"", picker);
            // A phone-book contact has no presence and no last-seen time to show; its row gives each
            // of its numbers once, with its type.
            Assert.DoesNotContain("#FragmentNewMessageABHSContactItemPresence", picker);
            Assert.DoesNotContain("#FragmentNewMessageABHSContactItemLastSeen", picker);
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemStatus \"+15550005555 Mobile\n+15550006666 Mobile\"", picker);
            // Its loading bar is for a search and its strip for picked contacts: neither shows yet.
            var opened = AppStartTests.Before(picker, "wait");
            Assert.DoesNotContain("#ActivityNewMessageProgressBar", opened);
            Assert.DoesNotContain("#ActivityNewMessageSelectedContactsContainer", opened);
            Assert.Contains("[action bar] Fragment new message label new group name", opened);
            // Its one tab is the SMS service's.
            Assert.Contains("PagerSlidingTabStrip #ActivityNewMessageTabStrip\n        LinearLayout\n          TextView \"Text\"\n", opened);
            // Its send and clear buttons show only once a contact is picked.
            var unpicked = AppStartTests.Before(picker, "menu MenuNewAddContact");
            Assert.Contains("! ArgumentException: no menu item MenuNewSend\n", unpicked);
            Assert.Contains("! ArgumentException: no menu item MenuNewClearSelectedContacts\n", unpicked);
            var picks = output.Split("> item FragmentNewMessageListView 0");
            var picked = picks[1];
            Assert.Contains("TextView #FragmentNewMessageSelectedContactName \"Alice (Mobile)\"", picked);
            // While a contact is picked, its strip and accent stand in place of the tabs.
            Assert.Contains("LinearLayout #ActivityNewMessageSelectedContactsAccent", picked);
            Assert.DoesNotContain("#ActivityNewMessageTabStrip", picked);
            // A second tap on a picked contact unpicks it.
            Assert.DoesNotContain("#FragmentNewMessageSelectedContactName", picks[2]);
            Assert.Contains("EmojiEditText #conversation_message", AppStartTests.After(output, "menu MenuNewSend"));
            Assert.Contains("TextView #actionbar_title_conversation_title \"Alice\"", AppStartTests.After(output, "tap bottombar_send"));
            Assert.Contains("  SMS to +15550003333: Hi Alice", AppStartTests.After(output, "records"));
            // Its menu's add button opens the phone's new contact screen.
            Assert.Contains("  no activity for Intent { act=android.intent.action.INSERT }", AppStartTests.After(output, "records"));
            Assert.Contains("TextView #conversationName \"Alice\"", AppStartTests.After(output, "back"));
            // A contact's picture opens its card, with a tab for each of its numbers named by its type.
            Assert.Contains("TextView \"Mobile\"\n        TextView \"Mobile\"\n", AppStartTests.After(output, "tap FragmentNewMessageABHSContactItemPicture"));
            // A contact with two numbers (one written twice) asks which one, each with its type, and
            // the chat is with the one picked.
            var numbers = AppStartTests.Before(AppStartTests.After(output, "item FragmentNewMessageListView 2"), "item DialogListViewList");
            Assert.Matches("TextView #DialogListViewRowItemLegibleId \"\\+15550006666\"\n *TextView #DialogListViewRowItemId \"Mobile\"", numbers);
            Assert.Equal(2, numbers.Split("#DialogListViewRowItemLegibleId").Length - 1);
            Assert.Contains("  SMS to +15550006666: Hi Carol", AppStartTests.After(output, "type conversation_message Hi Carol"));
            // Its menu's clear button unpicks every contact, and another can then be picked alone.
            var cleared = AppStartTests.Before(output.Substring(output.LastIndexOf("> menu MenuNewClearSelectedContacts", StringComparison.Ordinal)), "item");
            Assert.DoesNotContain("#ActivityNewMessageSelectedContactsContainer", cleared);
            Assert.Contains("PagerSlidingTabStrip #ActivityNewMessageTabStrip", cleared);
            // A chat opened again from the picker goes above a chat with a later message.
            Assert.Matches("#conversationName \"Alice\"[^>]*#conversationName \"Carol\"", output.Substring(output.LastIndexOf("> back", StringComparison.Ordinal)));
        }

        [Fact]
        public void TwoPickedContactsMakeAGroupChatThatGoesOutAsOneMmsOnceMmsIsSetUpAndMergesWithNoOther()
        {
            const string PickBoth = Picker + "item FragmentNewMessageListView 0\nitem FragmentNewMessageListView 1\n";
            var data = AppStartTests.ReturningUser();
            var withPhotos = Contacts.Replace("3333\n", "3333 " + AppStartTests.PictureFile() + "\n").Replace("4444\n", "4444 " + AppStartTests.PictureFile() + "\n");
            var output = AppStartTests.Start(data, withPhotos + PickBoth + "records\nback\nsettings Text\nwait 500\nback\nwait 2000\n"
                + PickBoth + "menu MenuNewSend\nwait 1500\ntype conversation_message Hi both\ntap bottombar_send\nwait 2000\nrecords\nback\n"
                + Picker + "item FragmentNewMessageListView 1\nitem FragmentNewMessageListView 0\ntap FragmentNewMessageSelectedContactContainer\ntap FragmentNewMessageSelectedContactRemove\n"
                + "item FragmentNewMessageListView 1\nmenu MenuNewSend\nwait 1500\nback\n"
                + "sms +15550001111 Hi\nwait 1000\nhold conversation_items 0\nitem conversation_items 1\ntap conversationMerge\nrecords\n");

            // A group needs MMS: before it is set up, the SMS service takes one contact.
            var smsOnly = AppStartTests.After(output, "item FragmentNewMessageListView 1");
            smsOnly = AppStartTests.Before(smsOnly, "back");
            Assert.Contains("toast: Fragment new message max participants", smsOnly);
            Assert.DoesNotContain("\"Bob (Mobile)\"", smsOnly);
            Assert.Contains("TextView #actionbar_title_conversation_title \"Alice, Bob\"", AppStartTests.After(output, "menu MenuNewSend"));
            Assert.Contains("  MMS to +15550003333;+15550004444 through the phone's MMS service: text/plain\n", AppStartTests.After(output, "tap bottombar_send"));
            Assert.Contains("TextView #conversationName \"Alice, Bob\"", output.Substring(output.LastIndexOf("> back", StringComparison.Ordinal)));
            // Of two picked, the one whose chip is removed goes, and the other stays.
            var removed = AppStartTests.Before(AppStartTests.After(output, "tap FragmentNewMessageSelectedContactRemove"), "item");
            Assert.Contains("TextView #FragmentNewMessageSelectedContactName \"Alice (Mobile)\"", removed);
            Assert.DoesNotContain("\"Bob (Mobile)\"", removed);
            // The same two picked the other way round open that chat.
            var again = output.Substring(output.LastIndexOf("> menu MenuNewSend", StringComparison.Ordinal));
            Assert.Contains("TextView #messageText \"Hi both\"", AppStartTests.Before(again, "back"));
            // Its title bar names no number under the group's name.
            Assert.DoesNotContain("#actionbar_title_conversation_online", AppStartTests.Before(again, "back"));
            // A group chat is merged with no other chat.
            Assert.Contains("  toast: Merge cannot be party", output.Substring(output.LastIndexOf("> records", StringComparison.Ordinal)));
            // Its picture is drawn from its members' photos.
            using (var groups = new SQLite.SQLiteConnection(Path.Combine(data, "app", "files", "database", "BubbleGroups.db")))
                Assert.NotEmpty(groups.ExecuteScalar<string>("SELECT PhotoLocation FROM Groups WHERE Address LIKE '%@party'") ?? "");
        }

        [Fact]
        public void ThePickersPartiesToggleListsTheGroupChatsInPlaceOfTheContactsAndOpensThePickedOne()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), ConversationPartsTests.Mms + Contacts
                + Picker + "item FragmentNewMessageListView 0\nitem FragmentNewMessageListView 1\nmenu MenuNewSend\nwait 1500\ntype conversation_message Hi both\ntap bottombar_send\nwait 2000\nback\n"
                + Picker + "item FragmentNewMessageListView 0\nmenu MenuNewSend\nwait 1500\nback\n"
                + Picker + "menu MenuNewSearch\ntype SearchView zed\nitem FragmentNewMessageFloatingActionMenu 0\nitem FragmentNewMessageFloatingActionMenu 1\nwait 1500\nmenu MenuNewAddContact\ntype SearchView bob\nwait 500\nitem FragmentNewMessageListView 0\nwait 1500\n");

            // The opened menu hides the note of a search that found no one.
            Assert.Contains("#FragmentNewMessageNoItems", AppStartTests.Before(AppStartTests.After(output, "type SearchView zed"), "item FragmentNewMessageFloatingActionMenu 0"));
            Assert.DoesNotContain("#FragmentNewMessageNoItems", AppStartTests.Before(AppStartTests.After(output, "item FragmentNewMessageFloatingActionMenu 0"), "item FragmentNewMessageFloatingActionMenu 1"));
            // The search under way is run again on the group chats.
            var unmatched = AppStartTests.Before(AppStartTests.After(output, "item FragmentNewMessageFloatingActionMenu 1"), "type SearchView bob");
            Assert.Contains("TextView #FragmentNewMessageNoItems", unmatched);
            Assert.DoesNotContain("\"Alice, Bob\"", unmatched);
            // Group chats offer no contact to add.
            Assert.Contains("! ArgumentException: no menu item MenuNewAddContact\n", unmatched);
            var parties = AppStartTests.Before(AppStartTests.After(output, "type SearchView bob"), "item FragmentNewMessageListView 0");
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Alice, Bob\"", parties);
            Assert.DoesNotContain("TextView #FragmentNewMessageABHSContactItemName \"Bob\"", parties);
            var chat = output.Substring(output.LastIndexOf("> item FragmentNewMessageListView 0", StringComparison.Ordinal));
            // The group picked, not the one contact picked before it.
            Assert.Contains("TextView #actionbar_title_conversation_title \"Alice, Bob\"", chat);
            Assert.Contains("TextView #messageText \"Hi both\"", chat);
        }

        [Fact]
        public void ThePickersListReadsThePhoneBookAgainOnAPullAndWhenTheAppComesBack()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Picker + "contact Carol +15550007777\nwait 500\npull FragmentNewMessageSwipeRefresh\nwait 1000\n"
                + "home\ncontact Dave +15550008888\nwait 1500\nopen Prilafen\nwait 1500\n");

            // The empty phone book's note stays until the pull finds a contact.
            var before = AppStartTests.Before(AppStartTests.After(output, "contact Carol"), "pull");
            Assert.Contains("TextView #FragmentNewMessageNoItems", before);
            Assert.DoesNotContain("\"Carol\"", before);
            var pulled = AppStartTests.After(output, "pull");
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Carol\"", pulled);
            Assert.DoesNotContain("#FragmentNewMessageNoItems", pulled);
            // A contact added while the app was away is listed once it is back.
            Assert.DoesNotContain("\"Dave\"", AppStartTests.Before(pulled, "open Prilafen"));
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Dave\"", AppStartTests.After(output, "open Prilafen"));
        }

        [Fact]
        public void TheFirstMessageInAChatStartedFromNewMessageShowsItsSendersPhoto()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Contacts + Picker
                + "item FragmentNewMessageListView 0\nmenu MenuNewSend\nwait 1500\nback\nitem conversation_items 0\nwait 1000\nsms +15550003333 First reply\nwait 1000\n");

            // Before any message, the chat list's row says a new message is being written.
            Assert.Contains("TextView #conversationMessage \"Conversation new message\"", AppStartTests.After(output, "back"));
            Assert.Contains("ImageView #messageImage", AppStartTests.After(output, "sms"));
        }

        [Fact]
        public void AContactAddedWhileTheAppRunsIsListedAndNamesItsChatAndGivesItsPhotoOnceTheAppWasInTheBackground()
        {
            var data = AppStartTests.ReturningUser();
            var output = AppStartTests.Start(data, "wait 1000\nsms +15550003333 Hi\n" + Picker + "back\ncontact Alice +15550003333 " + AppStartTests.PictureFile() + "\n" + Picker
                + "back\nback\nwait 2000\nopen Prilafen\nwait 1000\n" + Picker + "back\nsms +15550003333 Again\nwait 1000\nrecords\n");

            // The phone book read for the first picker is kept until the app leaves the screen.
            var running = AppStartTests.After(output, "contact Alice");
            Assert.DoesNotContain("\"Alice\"", AppStartTests.Before(running, "open"));
            var back = AppStartTests.After(output, "open Prilafen");
            Assert.Contains("TextView #conversationName \"Alice\"", AppStartTests.Before(back, "item"));
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Alice\"", back);
            // Her messages' notifications name her too.
            Assert.Matches("notification -?[0-9]+: Alice - Again\n", AppStartTests.After(output, "records"));
            using (var groups = new SQLite.SQLiteConnection(Path.Combine(data, "app", "files", "database", "BubbleGroups.db")))
                Assert.NotEmpty(groups.ExecuteScalar<string>("SELECT PhotoLocation FROM Groups") ?? "");
        }

        [Fact]
        public void AContactAddedWhileTheAppIsInTheBackgroundNamesItsChatOnceTheAppIsBack()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), "wait 1000\nsms +15550003333 Hi\nwait 1000\nhome\nwait 2000\n"
                + "contact Alice +15550003333\nwait 500\nopen Prilafen\nwait 1000\n");

            Assert.Contains("TextView #conversationName \"Alice\"", AppStartTests.After(output, "open Prilafen"));
        }

        [Fact]
        public void AContactAddedWhileItsServiceIsPausedGivesItsChatItsPhotoOnceTheServiceRuns()
        {
            var data = AppStartTests.ReturningUser();
            AppStartTests.Start(data, "wait 1000\nsms +15550003333 Hi\nwait 1000\npause Text\ncontact Alice +15550003333 " + AppStartTests.PictureFile() + "\n"
                + "back\nwait 1500\nopen Prilafen\nwait 1000\nstart Text\nwait 2000\n");

            using (var groups = new SQLite.SQLiteConnection(Path.Combine(data, "app", "files", "database", "BubbleGroups.db")))
                Assert.NotEmpty(groups.ExecuteScalar<string>("SELECT PhotoLocation FROM Groups") ?? "");
        }

        [Fact]
        public void ThePickersSearchListsTheMatchingContacts()
        {
            // A name's accents count in the search, as typed.
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), "contact Chloé +442079460958\ncontact Νίκος +15550005555\ncontact सुरेश +15550006666\n" + Contacts + Picker + "menu MenuNewSearch\ntype SearchView chloé\n"
                + "item FragmentNewMessageListView 0\ntap FragmentNewMessageSelectedContactContainer\ntap FragmentNewMessageSelectedContactName\ntap FragmentNewMessageSelectedContactContainer\ntap FragmentNewMessageSelectedContactRemove\ntype SearchView Nobody5\n"
                + "type SearchView 02079460958\ntype SearchView 0005555\ntype SearchView ΝΙΚΟΣ\ntype SearchView सुरेश\ntype SearchView Nobody5\nmenu MenuNewSearch\n");

            var found = AppStartTests.After(output, "type SearchView chloé");
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Chloé\"", found);
            Assert.DoesNotContain("\"Alice\"", AppStartTests.Before(found, "item"));
            // A pick clears the search, and the whole phone book shows again.
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Alice\"", AppStartTests.After(output, "item FragmentNewMessageListView 0"));
            // A tap on the picked contact's chip offers its removal, which ends the selection.
            var picked = AppStartTests.After(output, "item FragmentNewMessageListView 0");
            Assert.DoesNotContain("#FragmentNewMessageSelectedContactRemove", AppStartTests.Before(picked, "tap"));
            var chip = AppStartTests.After(output, "tap FragmentNewMessageSelectedContactContainer");
            Assert.Contains("RelativeLayout #FragmentNewMessageSelectedContactRemove", AppStartTests.Before(chip, "tap FragmentNewMessageSelectedContactName"));
            Assert.DoesNotContain("#FragmentNewMessageSelectedContactPicture", AppStartTests.Before(chip, "tap FragmentNewMessageSelectedContactName"));
            // A second tap takes the offer back.
            var again = AppStartTests.Before(AppStartTests.After(output, "tap FragmentNewMessageSelectedContactName"), "tap FragmentNewMessageSelectedContactContainer");
            Assert.Contains("ImageView #FragmentNewMessageSelectedContactPicture", again);
            Assert.DoesNotContain("#FragmentNewMessageSelectedContactRemove", again);
            Assert.DoesNotContain("#FragmentNewMessageSelectedContactName", AppStartTests.After(output, "tap FragmentNewMessageSelectedContactRemove"));
            // The floating menu gives way to the selection while it lasts.
            Assert.DoesNotContain("#FragmentNewMessageFloatingActionMenu", AppStartTests.Before(picked, "tap"));
            Assert.Contains("FloatingActionMenu #FragmentNewMessageFloatingActionMenu", AppStartTests.Before(AppStartTests.After(output, "tap FragmentNewMessageSelectedContactRemove"), "type"));
            // A search that finds no one says so; a name with a digit is not taken for a number.
            Assert.Contains("TextView #FragmentNewMessageNoItems \"New message service fragment no contacts\"", AppStartTests.After(output, "type SearchView Nobody5"));
            // A whole number finds its contact written in the other form (national for international).
            var number = AppStartTests.After(output, "type SearchView 0207");
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Chloé\"", number);
            Assert.DoesNotContain("#FragmentNewMessageNoItems", AppStartTests.Before(number, "type SearchView 0005555"));
            // So does a part of a number, wherever it stands in it.
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Νίκος\"", AppStartTests.Before(AppStartTests.After(output, "type SearchView 0005555"), "type SearchView ΝΙΚΟΣ"));
            // Case is ignored, also where a small letter has two forms (a word's last sigma).
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Νίκος\"", AppStartTests.After(output, "type SearchView ΝΙΚΟΣ"));
            // The picker hands the query on without its marks; in Hindi they are vowels.
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"सुरेश\"", AppStartTests.After(output, "type SearchView सुरेश"));
            // Ending a search that found no one shows the whole phone book again, with no note.
            var ended = output.Substring(output.LastIndexOf("> menu MenuNewSearch", StringComparison.Ordinal));
            Assert.Contains("TextView #FragmentNewMessageABHSContactItemName \"Alice\"", ended);
            Assert.DoesNotContain("#FragmentNewMessageNoItems", ended);
        }

        [Fact]
        public void AForwardedMessageGoesToTheChatPickedForIt()
        {
            // Bob's chat is the newest, so it opens; its row 2 is his message.
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Contacts + "sms +15550003333 Hello there\nwait 1000\nsms +15550004444 Hi from Bob\nwait 1000\n"
                + "item conversation_items 0\nwait 1000\nhold conversation_list 2\nmenu Forward\nwait 1500\nmenu MenuNewSearch\ntype SearchView zz\ntype SearchView ali\nwait 500\nitem FragmentNewMessageListView 0\nwait 1500\ntap bottombar_send\nwait 1000\nrecords\n");

            Assert.Contains("[context menu]", AppStartTests.After(output, "hold"));
            var picker = AppStartTests.After(output, "menu Forward");
            Assert.StartsWith("[NewMessage]", picker.Substring(picker.IndexOf('[')));
            Assert.Contains("Fragment new message label forward title", picker);
            Assert.Contains("TextView #MergeRowName \"Alice\"", picker);
            // The newest chat comes first.
            Assert.True(picker.IndexOf("#MergeRowName \"Bob\"", StringComparison.Ordinal) < picker.IndexOf("#MergeRowName \"Alice\"", StringComparison.Ordinal));
            // A search that finds no chat says so; it finds the chat by part of its name.
            Assert.Contains("TextView #FragmentNewMessageNoItems \"Fragment new message favorites none\"", AppStartTests.Before(AppStartTests.After(output, "type SearchView zz"), "type SearchView ali"));
            var found = AppStartTests.After(output, "wait 500");
            Assert.Equal(1, AppStartTests.Before(found, "item").Split("#MergeRowName").Length - 1);
            Assert.Contains("EmojiEditText #conversation_message \"Hi from Bob\"", AppStartTests.After(output, "item FragmentNewMessageListView 0"));
            Assert.Contains("  SMS to +15550003333: Hi from Bob", AppStartTests.After(output, "records"));
        }

        [Fact]
        public void AForwardedMessageGoesToAPhoneBookContactWithoutAChat()
        {
            // The service's tab lists the phone book; Carl is its third.
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), Contacts + "contact Carl +15550005555\nsms +15550004444 Hi from Bob\nwait 1000\n"
                + "item conversation_items 0\nwait 1000\nhold conversation_list 2\nmenu Forward\nwait 1500\npage ActivityNewMessagePager 1\nwait 1000\n"
                + "item FragmentNewMessageListView 2\nwait 1500\ntap bottombar_send\nwait 1000\nrecords\n");

            // Picking where to forward to offers no new chat or group.
            Assert.DoesNotContain("#FragmentNewMessageFloatingActionMenu", AppStartTests.Before(AppStartTests.After(output, "menu Forward"), "item"));
            Assert.Contains("EmojiEditText #conversation_message \"Hi from Bob\"", AppStartTests.After(output, "item FragmentNewMessageListView 2"));
            Assert.Contains("  SMS to +15550005555: Hi from Bob", AppStartTests.After(output, "records"));
        }

        [Fact]
        public void AChatASplitLeftWithNoMessagesShowsNoTimeInTheChatListAndIsListedByThePicker()
        {
            // The merged chat's message from +15550002222, its row 3, is deleted before the split.
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1100\nsms +15550002222 Hi\nwait 1000\n"
                + AppStartTests.MergeFirstTwo + "wait 1000\nitem conversation_items 0\nwait 1000\n"
                + "hold conversation_list 3\nmenu Conversation delete\ndialog ok\nback\nshare text/plain Hi\nback\nhold conversation_items 0\ntap conversationDisband\nwait 1000\n"
                + "menu menu_search\ntype SearchView 2222\nback\nshare text/plain Hello\n");

            // The search shows it in the row that showed the other chat.
            var found = AppStartTests.After(output, "type SearchView 2222");
            Assert.Contains("TextView #conversationDate\n", AppStartTests.Before(found, "back"));
            // With no message left to preview, the row says so in its general words.
            Assert.Contains("TextView #conversationMessage \"Conversation extended\"", AppStartTests.Before(found, "back"));
            // The first chat held is the primary one until another is tapped.
            Assert.Contains("TextView #MergeRowID \"+15550002222 (Primary)\"", AppStartTests.After(output, "tap conversationMerge"));
            // While merged, the picker lists the merged chat once, not its own chats.
            var merged = AppStartTests.After(output, "share text/plain Hi");
            Assert.Equal(1, AppStartTests.Before(merged, "back").Split("#MergeRowName").Length - 1);
            var picker = AppStartTests.After(output, "share text/plain Hello");
            Assert.Contains("TextView #MergeRowName \"+15550001111\"", picker);
            Assert.Contains("TextView #MergeRowName \"+15550002222\"", picker);
        }

        [Fact]
        public void AMergedChatPickedForASharedTextAsksWhichOfItsNumbersTakesIt()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1100\nsms +15550002222 Hi\nwait 1000\n"
                + AppStartTests.MergeFirstTwo + "wait 1000\n"
                + "share text/plain Look\nwait 1500\nitem FragmentNewMessageListView 0\nwait 1000\nitem DialogListViewList 1\nwait 1500\ntap bottombar_send\nwait 1500\nrecords\n");

            var members = AppStartTests.Before(AppStartTests.After(output, "item FragmentNewMessageListView 0"), "wait");
            Assert.Contains("TextView #MergeRowID \"+15550002222\"", members);
            Assert.Contains("TextView #MergeRowID \"+15550001111\"", members);
            Assert.Contains("  SMS to +15550001111: Look", AppStartTests.After(output, "records"));
        }

        [Fact]
        public void WithNoServiceRunningTheNewChatButtonAndThePickerSaySoAndThePickerHidesItsSearch()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), "wait 1000\nsms +15550004444 Hi from Bob\nwait 1000\npause Text\nwait 500\n"
                + "item FabMenu 0\nitem FabMenu 2\ndialog ok\nitem conversation_items 0\nwait 1000\nhold conversation_list 2\nmenu Forward\nwait 1500\nmenu MenuNewSearch\n");

            Assert.Contains("[dialog]  Not running Text", AppStartTests.After(output, "item FabMenu 2"));
            Assert.Contains("TextView #ActivityNewMessageNoItems \"Activity message group no enabled\"", AppStartTests.After(output, "menu Forward"));
            // Its menu is built with the search hidden, so the host finds no search to tap.
            Assert.Contains("! ArgumentException: no menu item MenuNewSearch", AppStartTests.After(output, "menu MenuNewSearch"));
        }

        [Fact]
        public void SharedTextPicturesContactCardVideoAndSoundGoToTheChatPickedForThem()
        {
            var picture = AppStartTests.PictureFile();
            var card = AppStartTests.CardFile();
            var emptyCard = AppStartTests.CardFile();
            File.WriteAllText(emptyCard, "");
            var video = AppStartTests.MediaFile(".3gp");
            var sound = AppStartTests.MediaFile(".mp3");
            const string pick = "wait 1500\nitem FragmentNewMessageListView 0\nwait 1500\n";
            var data = AppStartTests.ReturningUser();
            var own = Path.Combine(data, "app", "files", "settings", "PrilafenState.txt");
            var output = AppStartTests.Start(data, Contacts + "settings Text\nwait 500\nback\nwait 2000\nsms +15550003333 Hello there\nwait 1000\n"
                + "share text/plain Look at this\n" + pick + "contact Carol +15550005555 " + picture + "\n"
                + "share image/png content://com.android.contacts/contacts/3/photo\n" + pick + "tap bottombar_send\nwait 2000\n"
                + "share video/3gpp " + video + "\n" + pick + "tap bottombar_send\nwait 2000\nshare audio/mpeg " + sound + "\n" + pick + "tap bottombar_send\nwait 2000\n"
                + "share text/x-vcard " + card + "\n" + pick + "share text/x-vcard " + emptyCard + "\n" + pick + "share image/png " + own + "\nwait 500\n"
                + "records\nshare image/png " + picture + " " + AppStartTests.PictureFile() + " " + own + " " + video + "\n" + pick + "records\n");

            var picker = AppStartTests.After(output, "share text/plain");
            Assert.StartsWith("[NewMessage]", picker.Substring(picker.IndexOf('[')));
            Assert.Contains("TextView #MergeRowName \"Alice\"", picker);
            Assert.Contains("EmojiEditText #conversation_message \"Look at this\"", AppStartTests.After(output, "item FragmentNewMessageListView 0"));
            Assert.Contains("TextView #StackedImage_Title \"Carol Jones\"", AppStartTests.After(output, "share text/x-vcard"));
            var records = AppStartTests.After(output, "records");
            Assert.Contains("  MMS to +15550003333 through the phone's MMS service: image/jpeg", records);
            Assert.Contains("  SMS to +15550003333: Look at this", records);
            Assert.Contains("  MMS to +15550003333 through the phone's MMS service: video/3gpp", records);
            Assert.Contains("  MMS to +15550003333 through the phone's MMS service: audio/mpeg", records);
            // An empty contact card is refused, and a file of the app's own folder is not shared.
            Assert.Contains("  toast: Unable to read contact 2", records);
            Assert.Contains("  toast: Cannot find file", records);
            // Of several files shared at once, the app's own is not shared, and only the pictures wait
            // together in the chat's preview.
            Assert.Contains("TextView #StackedImage_Counter \"2\"", records);
            var several = output.Substring(output.LastIndexOf("> records", StringComparison.Ordinal));
            Assert.Contains("  toast: Cannot find some files", several);
            Assert.Contains("  toast: Conversation some files not selected", several);

            // A picture is kept as the JPEG it is sent as, a video and a sound as they are, in folders
            // the phone's gallery keeps out of (.nomedia); the next start deletes the copies still only
            // in a preview and keeps the sent ones.
            string[] Copies() => Directory.GetFiles(Path.Combine(data, "storage"), "*", SearchOption.AllDirectories)
                .Select(Path.GetExtension).OrderBy(x => x).ToArray();
            Assert.Equal(new[] { ".3gp", ".jpg", ".jpg", ".jpg", ".mp3", ".nomedia", ".nomedia", ".nomedia", ".text" }, Copies());
            // A share while the app isn't running waits for its services to start, then reaches the picker.
            Assert.Contains("[NewMessage]", AppStartTests.After(AppStartTests.Start(data, "share text/plain Later\nwait 1500\n"), "wait"));
            Assert.Equal(new[] { ".3gp", ".jpg", ".mp3", ".nomedia", ".nomedia", ".nomedia", ".text" }, Copies());
        }

        [Fact]
        public void ASharedDocumentFindsNoChatToGoToAsTheSmsServiceTakesNoFiles()
        {
            var output = AppStartTests.Start(AppStartTests.ReturningUser(), "wait 1000\nsms +15550001111 Hello there\nwait 1000\nshare application/pdf "
                + AppStartTests.MediaFile(".pdf") + "\nwait 1500\n");

            Assert.Contains("TextView #ActivityNewMessageNoItems", AppStartTests.After(output, "share"));
            Assert.DoesNotContain("#MergeRowName", AppStartTests.After(output, "share"));
        }

        [Fact]
        public void SmsLinksOpenTheChatOrStartANewOneWithTheBodyFilledInAndThePhonesThreadOpensItsChatOrOffersItsTextToOne()
        {
            var data = AppStartTests.ReturningUser();
            var output = AppStartTests.Start(data, "wait 1000\nsms +15550003333 Hello there\nwait 1000\n"
                + "view sms:+15550003333 Reply text\nwait 1500\nview smsto:+15550006666 New one\nwait 1500\nback\n"
                + "view content://mms-sms/conversations/1\nwait 1500\nview sms:611 STOP\nwait 1500\nview sms:\nwait 500\nrecords\n"
                + "view content://mms-sms/conversations/99 Draft text\nwait 1500\nitem FragmentNewMessageListView 0\nwait 1500\n"
                + "pause Text\nview sms:+15550003333\nwait 500\nrecords\n");

            var existing = AppStartTests.After(output, "view sms:");
            Assert.Contains("TextView #messageText \"Hello there\"", existing);
            Assert.Contains("EmojiEditText #conversation_message \"Reply text\"", existing);
            var created = AppStartTests.After(output, "view smsto:");
            Assert.DoesNotContain("TextView #messageText \"Hello there\"", AppStartTests.Before(created, "wait"));
            Assert.Contains("EmojiEditText #conversation_message \"New one\"", created);
            Assert.Contains("TextView #conversationName \"+15550006666\"", AppStartTests.After(output, "back"));
            Assert.Contains("TextView #messageText \"Hello there\"", AppStartTests.After(output, "view content:"));
            // A short code is a number too.
            Assert.Contains("TextView #actionbar_title_conversation_title \"611\"", AppStartTests.After(output, "view sms:611"));
            Assert.Contains("EmojiEditText #conversation_message \"STOP\"", AppStartTests.After(output, "view sms:611"));
            // A link without a number says so, and leaves nothing open.
            Assert.Contains("  toast: Error invalid recipient", AppStartTests.After(output, "records"));
            // The links that opened a chat said nothing of a failure.
            Assert.DoesNotContain("  toast: Error opening new text long", AppStartTests.After(output, "records"));
            Assert.DoesNotContain("[MessageIntentManager]", AppStartTests.Before(AppStartTests.After(output, "view sms:\n"), "records"));
            // A thread the phone's store doesn't know offers its text to a chat picked for it.
            Assert.Contains("Fragment new message label send title", AppStartTests.After(output, "view content://mms-sms/conversations/99"));
            Assert.Contains("EmojiEditText #conversation_message \"Draft text\"", AppStartTests.After(output, "item FragmentNewMessageListView 0"));
            // With the SMS service paused no service takes the link.
            Assert.Contains("  toast: Error opening new text short", AppStartTests.After(output, "pause Text"));
            Assert.DoesNotContain("[MessageIntentManager]", AppStartTests.After(output, "pause Text"));
            // A link tapped while the app isn't running waits for its services to start, then opens the chat.
            output = AppStartTests.Start(data, "view sms:+15550003333 Later\nwait 1500\n");
            Assert.Contains("EmojiEditText #conversation_message \"Later\"", AppStartTests.After(output, "wait"));
        }
    }
}

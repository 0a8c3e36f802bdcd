using System;
using System.IO;
using System.Linq;
using Xunit;
using static Prilafen.Tests.AppStartTests;

namespace Prilafen.Tests
{
    // The parts of a conversation of the SMS service, run through the example host.
    public class ConversationPartsTests
    {
        // Picture messages set up (the SMS service's settings screen), and a chat opened.
        internal const string Mms = "wait 1000\nsettings Text\nwait 500\nback\nwait 2000\n";
        const string Chat = "sms +15550001111 Hello there\nwait 1000\nitem conversation_items 0\nwait 1000\n";

        [Fact]
        public void TheContactTileSendsTheContactThePhonesPickerGives()
        {
            var output = Start(ReturningUser(), "contact Ann +15550003333\n" + Mms + Chat + "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 4\nrecords\n"
                + "pick content://com.android.contacts/contacts/lookup/contact1/1\nwait 1000\ntap bottombar_send\nwait 2000\nhome\nopen Prilafen\nwait 1000\nrecords\n");

            var sheet = After(After(output, "tap bottombar_attach"), "wait 500");
            Assert.Equal(new[] { "Close", "Camera", "Video", "Image", "Contact", "Audio" },
                Before(sheet, "item").Split('\n').Where(l => l.Contains("TextView #Text ")).Select(l => l.Split('"')[1]).ToArray());
            Assert.Contains("no activity for Intent { act=android.intent.action.PICK dat=content://com.android.contacts/contacts }", After(output, "records"));
            Assert.Contains("StackedImagePreview #conversation_preview_attach", After(output, "pick"));
            Assert.Contains("TextView #contactName \"Ann\"", After(output, "tap bottombar_send"));
            // Once sent, the card is attached no more, nor again when the chat shows once more.
            Assert.DoesNotContain("#conversation_preview_attach", After(output, "tap bottombar_send"));
            Assert.Contains("MMS to +15550001111 through the phone's MMS service: text/x-vcard\n", output.Substring(output.LastIndexOf("> records", StringComparison.Ordinal)));
        }

        [Fact]
        public void AnAttachmentPickedInOneChatWaitsThereAndShowsInNoOtherChat()
        {
            var output = Start(ReturningUser(), "contact Ann +15550003333\n" + Mms + "sms +15550002222 Hi\nwait 1000\n" + Chat + "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 4\n"
                + "pick content://com.android.contacts/contacts/lookup/contact1/1\nwait 1000\nback\nitem conversation_items 1\nwait 1000\nback\nitem conversation_items 0\nwait 1000\n");

            var other = Before(After(output, "item conversation_items 1"), "back");
            Assert.Contains("TextView #actionbar_title_conversation_title \"+15550002222\"", other);
            Assert.DoesNotContain("#conversation_preview_attach", other);
            Assert.Contains("StackedImagePreview #conversation_preview_attach", output.Substring(output.LastIndexOf("> item conversation_items 0", StringComparison.Ordinal)));
        }

        [Fact]
        public void APictureMessagesPartsShowAndOpenEachAsItsKindAndAGifGoesOutAsItIs()
        {
            var data = ReturningUser();
            var text = Path.Combine(Path.GetTempPath(), "prilafen-text-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(text, "Grüße aus Köln");
            var card = CardFile();
            // A '/' can't stand in a file name.
            File.WriteAllText(card, File.ReadAllText(card).Replace("Carol Jones", "Carol/Jones"));
            var gif = Path.Combine(Path.GetTempPath(), "prilafen-media-" + Guid.NewGuid().ToString("N") + ".gif");
            File.WriteAllBytes(gif, Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7"));
            var output = Start(data, Mms + "mms +15550002222 " + text + " " + card + " " + gif + " " + MediaFile(".mp3") + " " + MediaFile(".mp4") + "\nwait 2000\nitem conversation_items 0\nwait 1000\n"
                + "item conversation_list 3\nitem conversation_list 6\ntap messageControl\ntap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 3\npick " + gif + "\nwait 1000\ntap bottombar_send\nwait 2000\nrecords\n");

            // A text part without a charset is read as UTF-8; a card shows the name it carries.
            var chat = Before(After(output, "item conversation_items 0"), "tap");
            Assert.Contains("TextView #messageText \"Grüße aus Köln\"", chat);
            Assert.Contains("TextView #contactName \"Carol/Jones\"", chat);
            // A GIF shows animated, a sound with its player, a video with its own row; each is kept
            // in its own folder.
            Assert.Contains("SimpleDraweeView #messagePhotoAnimated", chat);
            Assert.Contains("ImageButton #messageControl", chat);
            Assert.DoesNotContain("#messageDownloadLayout", chat);
            Assert.Contains("ImageView #messageVideoImage", chat);
            // (The pictures' folder holds the GIF that came and the copy sent.)
            Assert.Equal(2, Directory.GetFiles(Path.Combine(data, "storage", "Pictures", "Prilafen Images"), "*.gif").Length);
            Assert.Single(Directory.GetFiles(Path.Combine(data, "storage", "Music", "Prilafen Audio"), "*.mp3"));
            Assert.Single(Directory.GetFiles(Path.Combine(data, "storage", "Movies", "Prilafen Videos"), "*.mp4"));
            // A GIF goes out as it is, not made a JPEG.
            Assert.Contains("MMS to +15550002222 through the phone's MMS service: image/gif\n", After(output, "records"));
            // A tapped card opens in the phone's contacts app from a file of its own, a tapped video
            // in its player.
            Assert.Contains("no activity for Intent { act=android.intent.action.VIEW dat=file://", After(output, "records"));
            Assert.Contains("/Prilafen%20Contacts%20Share/Carol_Jones.vcf }", After(output, "records"));
            Assert.Equal(File.ReadAllBytes(card), File.ReadAllBytes(Path.Combine(data, "storage", "prilafen", "Prilafen Contacts Share", "Carol_Jones.vcf")));
            Assert.Contains("/Prilafen%20Videos/", After(output, "records"));
            // A sound plays from its own button.
            Assert.Contains("  audio play: " + Path.Combine(data, "storage", "Music", "Prilafen Audio"), After(output, "records"));
        }

        [Fact]
        public void TheCameraTilesPhotoGoesOutAsAPicture()
        {
            var photo = "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 1\npick " + PictureFile() + "\nwait 1000\ntap bottombar_send\nwait 2000\n";
            var data = ReturningUser();
            var output = Start(data, Mms + Chat + photo + photo + "records\n");

            Assert.Contains("no activity for Intent { act=android.media.action.IMAGE_CAPTURE }", After(output, "records"));
            // Each photo is kept in the pictures folder, named by the time it was taken, and goes
            // out from there (its re-encoded copy beside it).
            var kept = Directory.GetFiles(Path.Combine(data, "storage", "Pictures", "Prilafen Images"), "*.jpg*");
            Assert.Equal(4, kept.Length);
            Assert.All(kept, x => Assert.Matches(@"^\d{8}_\d{6}\.jpg(\.text)?$", Path.GetFileName(x)));
            // The second photo replaces the kept location of the first.
            Assert.Equal(2, After(output, "records").Split("MMS to +15550001111 through the phone's MMS service: image/jpeg\n").Length - 1);
        }

        [Fact]
        public void TheVideoTileSendsA3gppVideoAsItIsAndRefusesAFormatMmsDoesNotCarry()
        {
            var video = Path.Combine(Path.GetTempPath(), "prilafen-video-" + Guid.NewGuid().ToString("N") + ".3gp");
            File.WriteAllBytes(video, new byte[2048]);
            File.WriteAllBytes(video + ".webm", new byte[2048]);
            var tile = "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 2\npick ";
            var output = Start(ReturningUser(), Mms + Chat + tile + video + ".webm\nwait 1000\n" + tile + video + "\nwait 1000\ntap bottombar_send\nwait 2000\nrecords\n");

            Assert.DoesNotContain("#conversation_preview_attach", Before(After(output, "pick"), "tap"));
            Assert.Contains("StackedImagePreview #conversation_preview_attach", After(output, "pick"));
            Assert.Contains("MMS to +15550001111 through the phone's MMS service: video/3gpp", After(output, "records"));
        }

        [Fact]
        public void TheAudioTileSendsAnMp3AndRefusesAFormatMmsDoesNotCarryLeavingNoCopy()
        {
            var data = ReturningUser();
            var audio = Path.Combine(Path.GetTempPath(), "prilafen-audio-" + Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(audio + ".mp3", new byte[2048]);
            File.WriteAllBytes(audio + ".opus", new byte[2048]);
            var refuse = "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 5\npick " + audio + ".opus\nwait 1000\n";
            var output = Start(data, Mms + Chat + refuse
                + "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 5\npick " + audio + ".mp3\nwait 1000\n" + refuse.Replace("wait 1000", "wait 1001") + "tap bottombar_send\nwait 2000\nrecords\n");

            var refused = After(output, "pick");
            refused = Before(refused, "tap");
            Assert.DoesNotContain("#conversation_preview_attach", refused);
            // A refusal after an accepted file leaves that file's preview as it was.
            var kept = After(output, "wait 1001");
            Assert.Contains("#StackedImage_Cancel", Before(kept, "tap"));
            Assert.Contains("  toast: Unable to make new file", After(output, "records"));
            Assert.Empty(Directory.GetFiles(data, "*.opus", SearchOption.AllDirectories));
            Assert.Contains("MMS to +15550001111 through the phone's MMS service: audio/mpeg", After(output, "records"));
        }

        [Fact]
        public void WithNoMediaFilesTurnedOffASentPictureIsScannedIntoTheGallery()
        {
            var data = ReturningUser();
            File.WriteAllText(Path.Combine(data, "app", "files", "settings", "General.xml"), "<PrilafenGeneralSettings><DisableNoMedias>true</DisableNoMedias></PrilafenGeneralSettings>");
            var output = Start(data, Mms + Chat + "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 3\npick " + PictureFile() + "\nwait 1000\ntap bottombar_send\nwait 2000\nrecords\n");

            Assert.Contains("  media scan: " + Path.Combine(data, "storage", "Pictures", "Prilafen Images"), After(output, "records"));
            Assert.Empty(Directory.GetFiles(Path.Combine(data, "storage"), ".nomedia", SearchOption.AllDirectories));
        }

        [Fact]
        public void APictureThatCouldNotGoOutShowsItFailed()
        {
            // Picture messages are set up only once the SMS service's settings close.
            var output = Start(ReturningUser(), "wait 1000\n" + Chat + "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 3\npick " + PictureFile() + "\nwait 1000\ntap bottombar_send\nwait 2000\n");

            Assert.Contains("TextView #messageStatus \"Prilafen message status failed\"", After(output, "wait 2000"));
        }

        [Fact]
        public void APictureTheImageTileCantReadIsRefusedAndARemovedPreviewLeavesNoCopy()
        {
            var data = ReturningUser();
            var picture = Path.Combine(Path.GetTempPath(), "prilafen-unreadable-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(picture, new byte[] { 1, 2, 3 });
            var image = "tap bottombar_attach\nwait 500\nitem attachmentsmenuGridView 3\npick ";
            var output = Start(data, Mms + Chat + image + picture + "\nwait 1000\nrecords\n" + image + PictureFile() + "\nwait 1000\n"
                + image + picture + " " + PictureFile() + "\nwait 1000\ntap StackedImage_Cancel\nwait 500\n");

            Assert.Contains("  toast: Unable to make new file", After(output, "records"));
            // Picked with a readable one, it is left out and the other waits alone.
            var withReadable = Before(After(output, "records"), "tap StackedImage_Cancel");
            Assert.DoesNotContain("#StackedImage_Counter", withReadable);
            Assert.Contains("#conversation_preview_attach", withReadable);
            // Once loaded, it waits with no spinner left over it.
            Assert.DoesNotContain("#StackedImage_Loading", withReadable);
            Assert.DoesNotContain("#conversation_preview_attach", After(output, "tap StackedImage_Cancel"));
            // Neither the preview the next pick replaced nor the one removed leaves a copy.
            Assert.Equal(new[] { ".nomedia" }, Directory.GetFiles(Path.Combine(data, "storage"), "*", SearchOption.AllDirectories).Select(Path.GetFileName));
        }

        [Fact]
        public void AHeldMicrophoneRecordsAVoiceMessageThatGoesOutAndPlays()
        {
            // A touch while text is typed doesn't record: the button sends. A touch under two
            // seconds without text sends nothing and leaves no file.
            var data = ReturningUser();
            var output = Start(data, Mms + Chat + "type conversation_message Hi\ntouch bottombar_send down\ntouch bottombar_send up\ntype conversation_message\n"
                + "touch bottombar_send down\nwait 1200\ntouch bottombar_send up\ntouch bottombar_send down\nwait 2500\ntouch bottombar_send up\nwait 3000\ntap messageControl\nwait 500\ntap messageControl\nwait 500\nrecords\n");

            var records = After(output, "records");
            // The held button reaches the recorder, and no touch fails on the way.
            Assert.DoesNotContain("\n! ", output);
            Assert.Equal(2, records.Split("  audio record: ").Length - 1);
            // The screen is kept on while each is recorded.
            Assert.Equal(2, records.Split("  wake lock acquired: PrilafenRecord\n").Length - 1);
            Assert.Equal(2, records.Split("  wake lock released: PrilafenRecord\n").Length - 1);
            Assert.Single(records.Split("MMS to +15550001111 through the phone's MMS service: audio/3gpp").Skip(1));
            // Played to its end, it plays again from a second tap.
            Assert.Equal(2, records.Split("  audio play: ").Length - 1);
            Assert.Single(Directory.GetFiles(data, "*.3ga", SearchOption.AllDirectories));
            // With no-media files on, the recording is not scanned into the phone's gallery.
            Assert.DoesNotContain("  media scan: ", records);
            // The recording panel shows only while the finger is down.
            var recording = After(output, "wait 2500");
            Assert.Contains("PushToTalk #conversation_push_to_talk", Before(recording, "touch"));
            // In place of the text field and the emoji button, with the seconds counted from the
            // press (the short press before it counts no more).
            Assert.DoesNotContain("#conversation_message", Before(recording, "touch"));
            Assert.DoesNotContain("#bottombar_emoji_open", Before(recording, "touch"));
            Assert.Contains("TextView \"00:02\"", Before(recording, "touch"));
            var typed = After(output, "type conversation_message Hi");
            Assert.DoesNotContain("PushToTalk", Before(typed, "touch"));
            var sent = After(output, "wait 3000");
            Assert.Contains("ImageButton #messageControl", sent);
            Assert.Contains("EmojiEditText #conversation_message", sent);
            Assert.Contains("RelativeLayout #bottombar_emoji_open", sent);
            // A chat with a single number gets no sending button back from a press.
            Assert.DoesNotContain("#bottombar_message_service", After(output, "touch"));
            Assert.Contains("TextView #messageStatus \"Conversation message status sent\"", sent);
        }

        [Fact]
        public void TheEmojiPanelPutsAnEmojiInTheMessageAndBackOrATouchOnTheMessageClosesItInTheChat()
        {
            // Left open, the panel isn't shown by the screen made again when the app is reopened,
            // whose first tap opens it.
            var output = Start(ReturningUser(), "wait 1000\n" + Chat + "tap bottombar_emoji_open\nwait 300\ntap 😀\nback\n"
                + "tap bottombar_emoji_open\nwait 300\npage prilafen_pager 0\nback\nopen Prilafen\nwait 1000\nitem conversation_items 0\nwait 1000\n"
                + "tap bottombar_emoji_open\nwait 300\ntouch conversation_message down\n");

            // By default the chat's bar offers the button that opens the panel, not the one that hides it.
            Assert.DoesNotContain("#bottombar_emoji_hide", Before(After(output, "item conversation_items 0"), "tap"));
            Assert.Contains("EmojiEditText #conversation_message \"😀\"", After(output, "tap 😀"));
            var back = After(output, "back");
            Assert.Contains("EmojiEditText #conversation_message", Before(back, "tap"));
            Assert.DoesNotContain("EmojiView", Before(back, "tap"));
            // Closed by Back, the panel opens again at the next tap.
            Assert.Contains("EmojiView", Before(After(back, "wait 300"), "page"));
            Assert.Contains("EmojiView", After(output, "open Prilafen").Split("> wait 300").Last());
            Assert.DoesNotContain("EmojiView", After(output, "touch conversation_message"));
        }

        [Fact]
        public void AHeldBubbleOffersItsActionsAndCopiesItsTextWhichPastesAfterWhatWasTyped()
        {
            var output = Start(ReturningUser(), "wait 1000\n" + Chat + "hold conversation_list 2\nmenu Generic copy\ntype conversation_message Copied:\npaste conversation_message\nhold conversation_list 2\nmenu Share\nrecords\n");

            var menu = After(output, "hold conversation_list 2");
            menu = menu.Substring(menu.IndexOf("[context menu]", StringComparison.Ordinal));
            Assert.Contains("  Generic copy", menu);
            Assert.Contains("  Conversation delete", menu);
            // Items 2 and 4 forward and share the message.
            Assert.Contains("  Forward", menu);
            Assert.Contains("  Share", menu);
            // The SMS service sends no quotes.
            Assert.DoesNotContain("Conversation quote", Before(menu, "menu"));
            Assert.Contains("  clipboard: Hello there", After(output, "records"));
            Assert.Contains("EmojiEditText #conversation_message \"Copied:Hello there\"", After(output, "paste"));
            Assert.Contains("no activity for Intent { act=android.intent.action.CHOOSER }", After(output, "records"));
        }

        [Fact]
        public void ADeletedFirstMessageLeavesNoHiddenRowAndTheNextShowsTheSendersPhotoUnderTheUnreadMark()
        {
            var output = Start(ReturningUser(), "wait 1000\nsms +15550006666 first\nsms +15550006666 second\nwait 1000\nitem conversation_items 0\nwait 1000\n"
                + "hold conversation_list 2\nmenu Conversation delete\ndialog ok\nhold conversation_list 2\nmenu Conversation delete\ndialog ok\nrecords\n");

            // Of two messages in a row from one sender, one shows the photo.
            var opened = Before(After(After(output, "item conversation_items 0"), "wait"), "hold");
            Assert.Single(opened.Split('\n'), line => line.Contains("ImageView #messageImage"));
            var chat = After(output, "dialog ok");
            Assert.DoesNotContain("\"first\"", chat);
            // The unread mark stays above the unread message left, counting it alone.
            Assert.Contains("TextView #unreadMessages \"Conversation unread message 1\"", chat);
            Assert.True(chat.IndexOf("ImageView #messageImage", StringComparison.Ordinal) < chat.IndexOf("\"second\"", StringComparison.Ordinal));
            // The last message left is not deleted.
            Assert.Contains("  toast: Convo remove bubble fail", After(output, "records"));
            Assert.Contains("TextView #messageText \"second\"", After(output, "records"));
        }

        [Fact]
        public void ABubblesSenderShowsTheContactsCardWithItsActions()
        {
            var output = Start(ReturningUser(), "contact Ann +15550001111\n" + Mms + Chat + "tap messageImage\nwait 1000\nhold PrimaryAction\ntap PrimaryAction\nrecords\n"
                + "tap TertiaryAction\nwait 1500\ntap FragmentNewMessageSelectedContactName\ntap FragmentNewMessageSelectedContactRemove\nback\n");

            var card = After(output, "tap messageImage");
            Assert.Contains("TextView #PrimaryActionTitle \"Ann\"", card);
            Assert.Contains("TextView #PrimaryActionSubtitle \"+15550001111\u2005Mobile\"", card);
            Assert.Contains("FloatingActionButton #TertiaryAction", card);
            Assert.DoesNotContain("#SecondaryActionThumbnail", card);
            // A phone contact has no user handle to show.
            Assert.DoesNotContain("#PrimaryActionUserHandle", card);
            var records = After(output, "records");
            Assert.Contains("  clipboard: +15550001111\n", records);
            Assert.Contains("toast: Copied to clipboard", records);
            Assert.Contains("no activity for Intent { act=android.intent.action.DIAL dat=tel:+15550001111 }", records);
            // Starting a party opens the contact picker with the contact already picked.
            Assert.Contains("TextView #FragmentNewMessageSelectedContactName \"Ann (Mobile)\"", After(output, "tap TertiaryAction"));
            // Removing that contact brings back no button for parties, which starting one hides.
            var removed = After(output, "tap FragmentNewMessageSelectedContactRemove");
            Assert.DoesNotContain("\"Ann (Mobile)\"", removed);
            Assert.DoesNotContain("#FragmentNewMessageFloatingActionMenu", removed);
            // The card closed as the picker opened, so the chat is back without it.
            Assert.DoesNotContain("[dialog]", output.Substring(output.LastIndexOf("> back", StringComparison.Ordinal)));
        }

        [Fact]
        public void AContactsPhotoIsTheChatsAndTheCardsPhotoOpensInTheViewerWhichSharesIt()
        {
            var data = ReturningUser();
            var thumbnails = Path.Combine(data, "app", "files", "database", "thumbnailcache", "Text");
            Start(data, "contact Ann +15550001111 " + PictureFile() + "\n" + Chat);
            Assert.Contains(Directory.GetFiles(thumbnails), x => File.ReadAllBytes(x).SequenceEqual(File.ReadAllBytes(PictureFile())));

            var output = Start(ReturningUser(), "contact Ann +15550001111 " + PictureFile() + "\n" + Chat + "tap messageImage\nwait 1000\ntap Thumbnail\nwait 1000\n"
                + "menu MediaViewerMenuShare\nwait 1000\nrecords\n");

            Assert.Contains("[MediaViewer]", After(output, "tap Thumbnail"));
            Assert.Contains("act=android.intent.action.CHOOSER", After(output, "records"));
        }

        [Fact]
        public void TheGalleryOfAChatWithoutAUserCardShowsItsPicturesOrSaysThereAreNone()
        {
            // More pictures than a page of twenty.
            var twentyOnePictures = string.Concat(Enumerable.Repeat("mms +15550002222 " + PictureFile() + "\n", 21));
            var output = Start(ReturningUser(), "wait 1000\n" + twentyOnePictures + Mms + Chat + "pause Text\nmenu ConversationOverflow\nwait 1000\n"
                + "back\nback\nitem conversation_items 1\nwait 1000\nmenu ConversationOverflow\nwait 1000\nscroll conversationGallery_gridView 11\nitem conversationGallery_gridView 0\nwait 1000\n");

            var empty = After(output, "menu ConversationOverflow");
            empty = Before(empty, "back");
            Assert.Contains("[ConversationGallery]", empty);
            Assert.Contains("TextView #conversationGallery_noItemsLabel \"Conversation gallery no items\"", empty);
            var pictures = After(output, "item conversation_items 1");
            pictures = After(pictures, "menu ConversationOverflow");
            Assert.Contains("SquareImageView", pictures);
            Assert.DoesNotContain("#conversationGallery_noItemsLabel", Before(pictures, "item"));
            Assert.DoesNotContain("#conversationGallery_loading", Before(After(pictures, "wait"), "scroll"));
            // The first page shows, and the next one once the grid is scrolled to its end.
            Assert.Equal(20, Before(After(pictures, "wait"), "scroll").Split("SquareImageView").Length - 1);
            Assert.Equal(21, Before(After(pictures, "scroll"), "item").Split("SquareImageView").Length - 1);
            Assert.Contains("[MediaFlipper]", After(output, "item conversationGallery_gridView 0"));
        }

        [Fact]
        public void AChatsOptionsShowItsPicturesWhichOpenItsGalleryWhoseFlipperForwardsThemAndNoneWithoutPictures()
        {
            var fifteenPictures = string.Concat(Enumerable.Repeat("mms +15550002222 " + PictureFile() + "\n", 15));
            var output = Start(ReturningUser(), Mms + fifteenPictures + "wait 2000\n" + Chat + "menu ConversationOverflow\nwait 1000\n"
                + "back\nback\nitem conversation_items 1\nwait 1000\nmenu ConversationOverflow\nwait 1000\ntap SoloOptionsGallery\nwait 1000\n"
                + "item conversationGallery_gridView 0\nwait 1000\nmenu MediaFlipperMenuForward\nwait 500\nitem FragmentNewMessageListView 0\nwait 2000\n");

            var none = After(output, "menu ConversationOverflow");
            none = Before(none, "back");
            Assert.Contains("[SoloOptions]", none);
            Assert.DoesNotContain("#SoloOptionsGallery", none);
            Assert.Contains("ConversationGalleryPreview #SoloOptionsGallery\n        FlowLayout\n          ImageView\n", After(output, "item conversation_items 1"));
            // Two rows of seven at most.
            Assert.Equal(14, Before(After(After(output, "item conversation_items 1"), "menu"), "wait").Split("          ImageView\n").Length - 1);
            var gallery = After(output, "tap SoloOptionsGallery");
            Assert.Contains("[ConversationGallery]", gallery);
            Assert.Contains("SquareImageView", gallery);
            // The picture waits to go in the chat picked for it.
            Assert.Contains("StackedImagePreview #conversation_preview_attach", After(output, "item FragmentNewMessageListView 0"));
        }

        [Fact]
        public void ATappedPictureOpensTheFlipperWhichSharesAndForwardsItAndAHeldOneIsSavedToTheDownloads()
        {
            var data = ReturningUser();
            var output = Start(data, Mms + "mms +15550002222 " + PictureFile() + "\nwait 2000\nitem conversation_items 0\nwait 1000\n"
                + "hold conversation_list 2\nmenu Conversation save file\nwait 500\nhold conversation_list 2\nmenu Conversation save file\nwait 500\nitem conversation_list 2\nwait 1000\nmenu MediaFlipperMenuShare\nrecords\nmenu MediaFlipperMenuForward\nwait 500\nitem FragmentNewMessageListView 0\nwait 2000\n");

            var flipper = After(output, "item conversation_list 2");
            flipper = Before(flipper, "menu");
            Assert.Contains("[MediaFlipper]", flipper);
            Assert.Contains("ImageView #MediaFlipperImage", flipper);
            Assert.DoesNotContain("#MediaFlipperProgress", After(flipper, "wait"));
            Assert.Contains("no activity for Intent { act=android.intent.action.CHOOSER }", After(output, "records"));
            Assert.Contains("TextView #MergeRowName \"+15550002222\"", After(output, "menu MediaFlipperMenuForward"));
            // The picture waits to go in the chat picked for it.
            Assert.Contains("StackedImagePreview #conversation_preview_attach", After(output, "item FragmentNewMessageListView 0"));
            // Saved again, it takes a name of its own, which its toast tells.
            var saved = Directory.GetFiles(Path.Combine(data, "storage", "Download"));
            Assert.Equal(2, saved.Length);
            Assert.All(saved, x => Assert.Contains("  toast: Convo saved media success " + Path.GetFileName(x), After(output, "records")));
        }

        [Fact]
        public void AHeldVideoOrVoiceMessageOffersItsSaveWhichPutsItInTheDownloads()
        {
            var data = ReturningUser();
            var video = MediaFile(".3gp");
            var output = Start(data, Mms + "mms +15550003333 " + video + "\nwait 2000\nmms +15550003333 " + MediaFile(".mp3") + "\nwait 2000\nmms +15550004444 " + CardFile() + "\nwait 2000\nrecords\n"
                + "item conversation_items 1\nwait 1000\nhold conversation_list 2\nback\nhold conversation_list 3\nmenu Conversation save file\nwait 500\nrecords\n");

            // The chat list and the notifications name each kind of message last received.
            var received = After(output, "mms +15550003333 " + video).Substring(1);
            Assert.Contains("TextView #conversationMessage \"Conversation video\"", Before(received, "mms"));
            var list = Before(After(received, "mms +15550004444"), "item");
            Assert.Contains("TextView #conversationMessage \"Conversation contact\"", list);
            Assert.Contains("TextView #conversationMessage \"Conversation audio\"", list);
            foreach (var kind in new[] { "+15550003333 - Conversation video", "+15550003333 - Conversation audio", "+15550004444 - Conversation contact" })
                Assert.Contains(kind + "\n", After(output, "records"));
            Assert.Contains("  Conversation save file\n  Forward\n  Share\n", Before(After(output, "hold conversation_list 2"), "back"));
            Assert.Contains("  Conversation save file\n  Forward\n  Share\n", After(output, "hold conversation_list 3"));
            var saved = Assert.Single(Directory.GetFiles(Path.Combine(data, "storage", "Download")));
            Assert.EndsWith(".mp3", saved);
            // The saved copy is scanned into the phone's media.
            Assert.Contains("  media scan: " + saved + "\n", output.Substring(output.LastIndexOf("> records", StringComparison.Ordinal)));
        }

        [Fact]
        public void TheStickerPackScreensOpenEmptyWithoutAStickerService()
        {
            var output = Start(ReturningUser(), "wait 1000\nopen StickerPacksAvailablePage\nwait 1000\nback\nopen StickerPacksUserPage\nwait 1000\n");

            var available = After(output, "open StickerPacksAvailablePage");
            Assert.Contains("TabLayout #availableStickerPackTabs\n", available);
            Assert.Contains("[Prilafen]", After(available, "back"));
            Assert.Contains("TextView #StickerPacksUserPageEmpty \"Stickers user no sticker packs\"", After(output, "open StickerPacksUserPage"));
        }

        [Fact]
        public void AChatIsExportedToAZip()
        {
            var data = ReturningUser();
            var output = Start(data, Mms + "mms +15550001111 " + PictureFile() + "\nwait 2000\n" + Chat + "touch bottombar_send down\nwait 2500\ntouch bottombar_send up\nwait 3000\n"
                + "menu ConversationOverflow\nwait 500\nmenu SoloOptionsMenuExportConvo\nwait 1000\n"
                + "tap Select export length\ntap Export\nwait 2000\ntap Share\nwait 1500\n");

            Assert.Contains("[ExportConvoBootstrapper]", After(output, "menu SoloOptionsMenuExportConvo"));
            // Pictures, sounds and videos go along unless switched off, and files stay out unless switched on,
            // as the switches show under the picked length.
            Assert.Matches(@"TextView ""Export length""\s+TextView ""Past hour""\s+LinearLayout\s+TextView ""Options""\s+LinearLayout\s+Switch \[x\]\s+TextView ""Images""\s+LinearLayout\s+Switch \[x\]\s+TextView ""Audio""\s+"
                + @"LinearLayout\s+Switch \[x\]\s+TextView ""Videos""\s+LinearLayout\s+Switch \[ \]\s+TextView ""Files""", Before(After(output, "tap Select export length"), "tap Export"));
            var zip = Directory.GetFiles(data, "*.zip", SearchOption.AllDirectories).Single();
            Assert.Contains("TextView \"Export saved to " + zip + "\"\n                Button \"Share\"", After(output, "tap Export"));
            Assert.Contains("+15550001111", Path.GetFileName(zip));
            using (var archive = System.IO.Compression.ZipFile.OpenRead(zip))
            {
                // The chat's picture and voice message go along.
                var names = archive.Entries.Select(x => x.FullName).ToList();
                Assert.Equal(new[] { "index.html", "messages.json" }, names.Where(x => !x.StartsWith("media/")));
                Assert.Contains(names, x => x.StartsWith("media/") && x.EndsWith(".png"));
                Assert.Contains(names, x => x.StartsWith("media/") && x.EndsWith(".3ga"));
                // The messages go in time order, a text with its text.
                var json = new StreamReader(archive.GetEntry("messages.json").Open()).ReadToEnd();
                Assert.True(json.IndexOf("ImageBubble", StringComparison.Ordinal) < json.IndexOf("\"Text\": \"Hello there\"", StringComparison.Ordinal));
                Assert.True(json.IndexOf("\"Text\": \"Hello there\"", StringComparison.Ordinal) < json.IndexOf("AudioBubble", StringComparison.Ordinal));
                Assert.Contains("\"Direction\": \"incoming\"", json);
                Assert.Contains("\"Direction\": \"outgoing\"", json);
                // A message kept with its file names it.
                Assert.Contains("\"Media\": \"" + names.Single(x => x.EndsWith(".png")) + "\"", json);
            }
            // Its share goes to the phone's share targets, this app among them.
            Assert.Contains("[NewMessage]", After(output, "tap Share"));
        }

        [Fact]
        public void AnExportWithImagesAndAudioSwitchedOffLeavesThePictureAndTheSoundOutButKeepsAVideoAndNamesAContactCard()
        {
            var data = ReturningUser();
            var card = CardFile();
            Start(data, Mms + "mms +15550001111 " + PictureFile() + " " + card + " " + MediaFile(".mp4") + " " + MediaFile(".mp3") + "\nwait 2000\n" + Chat + "menu ConversationOverflow\nwait 500\nmenu SoloOptionsMenuExportConvo\nwait 1000\n"
                + "tap Select export length\ntap Switch 0\ntap Switch 1\ntap Export\nwait 2000\n");

            using (var archive = System.IO.Compression.ZipFile.OpenRead(Directory.GetFiles(data, "*.zip", SearchOption.AllDirectories).Single()))
            {
                Assert.EndsWith(".mp4", Assert.Single(archive.Entries, x => x.FullName.StartsWith("media/")).FullName);
                var json = new StreamReader(archive.GetEntry("messages.json").Open()).ReadToEnd();
                Assert.Contains("ImageBubble", json);
                Assert.Contains("AudioBubble", json);
                Assert.Contains("\"Text\": \"Carol Jones\"", json);
            }
        }
    }
}

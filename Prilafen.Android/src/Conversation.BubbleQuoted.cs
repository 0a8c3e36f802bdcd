/*
 * Builds and binds the quoted-message preview in a conversation, plus a bot keyboard and a service
 * switcher list adapter. BubbleQuoted turns a visual bubble into a NewBubble that carries quote
 * fields: the sender tag, media type, context text and thumbnail. ApplyBubbleQuotedProperties then
 * fills a holder's views from those quote fields. It runs the title, icon, subtitle and thumbnail
 * helpers in that order and shows the container only at the end. The helpers share state through
 * the conversation's ConvoAdapter (retry timers, TimeSwapped, UpdateConversation) and through
 * mutable thumbnail fields on the bubble itself. SetKeyboardView lays out one horizontal row per
 * keyboard row, and each button forwards its click to a delegate.
 */
using Android.App;
using Android.Text.Util;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using static Prilafen.Android.Common.AndroidUtils;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using static Android.Support.V7.App.AppCompatDelegate;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    public partial class Conversation : global::Android.Support.V4.App.Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate, Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
    {
        public partial class BubbleKeyboard
        {
            /// <summary>
            /// Receives a bot keyboard click together with the group and bubble the keyboard was
            /// built for, so the handler does not need to look them up again.
            /// </summary>
            public interface IBubbleKeyboardDelegate
            {
                /// <summary>
                /// The handler can branch on the concrete KeyboardButton subtype, because
                /// SetKeyboardView passes the original button object through unchanged.
                /// </summary>
                void PressedBotButton(BubbleGroup activeBubbleGroup, VisualBubble visualBbubble,
                    KeyboardButton keyboardButton);
            }

            /// <summary>
            /// Appends rows to rowsLayout without clearing it first, so calling it twice on the
            /// same layout adds a second copy of every row. An empty row list adds nothing.
            /// </summary>
            private static void SetKeyboardView(LinearLayout rowsLayout, IBubbleKeyboardDelegate bubbleKeyboardDelegate,
                BubbleGroup activeBubbleGroup, VisualBubble visualBubble,
                List<KeyboardButtonRow> keyboardButtonRows)
            {
                foreach (KeyboardButtonRow row in keyboardButtonRows)
                {
                    // Each KeyboardButtonRow gets its own horizontal LinearLayout that fills the
                    // width of rowsLayout and wraps its height.
                    LinearLayout layout = new LinearLayout(rowsLayout.Context);
                    rowsLayout.AddView(layout,
                        LayoutHelper.CreateLinear(LayoutHelper.MATCH_PARENT, LayoutHelper.WRAP_CONTENT));
                    foreach (KeyboardButton keyboardButton in row.Buttons)
                    {
                        Button button = new Button(rowsLayout.Context);
                        // The lambda captures the foreach variable. In C# each iteration gets a
                        // fresh variable, so each button reports its own keyboardButton rather
                        // than the last one in the row.
                        button.Click += (s, e) =>
                        {
                            bubbleKeyboardDelegate.PressedBotButton(activeBubbleGroup, visualBubble,
                                keyboardButton);
                        };
                        // A zero width with weight 1 on every button splits the row evenly. For
                        // example, a row of three buttons gives each one a third of the width,
                        // whatever the label lengths.
                        var layoutParams = LayoutHelper.CreateLinear(0, LayoutHelper.WRAP_CONTENT);
                        layoutParams.Weight = 1;

                        // Only the text is read from each known subtype. A button of any other
                        // subtype is still added and still clickable, but it has no label.
                        if (keyboardButton is KeyboardButtonCustom)
                        {
                            KeyboardButtonCustom customButton = keyboardButton as KeyboardButtonCustom;
                            button.Text = customButton.Text;
                        }
                        else if (keyboardButton is KeyboardButtonUrl)
                        {
                            KeyboardButtonUrl urlButton = keyboardButton as KeyboardButtonUrl;
                            button.Text = urlButton.Text;
                        }
                        else if (keyboardButton is KeyboardButtonCallback)
                        {
                            KeyboardButtonCallback callbackButton = keyboardButton as KeyboardButtonCallback;
                            button.Text = callbackButton.Text;
                        }
                        else if (keyboardButton is KeyboardButtonRequestPhone)
                        {
                            KeyboardButtonRequestPhone requestPhoneButton = keyboardButton as KeyboardButtonRequestPhone;
                            button.Text = requestPhoneButton.Text;
                        }
                        else if (keyboardButton is KeyboardButtonRequestGeoLocation)
                        {
                            KeyboardButtonRequestGeoLocation requestGeoLocationButton = keyboardButton as KeyboardButtonRequestGeoLocation;
                            button.Text = requestGeoLocationButton.Text;
                        }
                        else if (keyboardButton is KeyboardButtonSwitchInline)
                        {
                            KeyboardButtonSwitchInline switchInlineButton = keyboardButton as KeyboardButtonSwitchInline;
                            button.Text = switchInlineButton.Text;
                        }

                        layout.AddView(button, layoutParams);
                    }
                }
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so instances can be handed to Android APIs that expect
        /// Java objects, such as a BaseAdapter item.
        /// </summary>
        private class ServiceSwitcherItem : Java.Lang.Object
        {
            /// <summary>
            /// The four fields are public and carry no logic; the adapter only stores and returns
            /// items.
            /// </summary>
            public Service Service;
            public BubbleGroup ServiceBubbleGroup;
            public string ServiceSubtitle;
            public bool ServiceIsCurrent;
        }

        private partial class ServiceSwitcherAdapter : BaseAdapter<ServiceSwitcherItem>
        {
            /// <summary>
            /// The list is kept by reference, not copied, so later changes to the caller's list
            /// show up in Count and the indexer.
            /// </summary>
            List<ServiceSwitcherItem> _items;
            Activity _context;
            public ServiceSwitcherAdapter(Activity context, List<ServiceSwitcherItem> items)
            {
                _context = context;
                _items = items;
            }
            public override ServiceSwitcherItem this[int position]
            {
                get { return _items[position]; }
            }
            public override int Count
            {
                get { return _items.Count; }
            }

            /// <summary>
            /// The id is simply the position, so ids are not stable if the list is reordered or
            /// items are inserted.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }
        }

        /// <summary>
        /// Pairs a bubble group with a quote-ready bubble. The bubble is built once in the
        /// constructor and cannot be replaced afterwards, because both setters are private.
        /// </summary>
        public class BubbleQuoted
        {
            public BubbleGroup BubbleGroup { get; private set; }
            public VisualBubble VisualBubbleQuoted { get; private set; }

            public BubbleQuoted(BubbleGroup bubbleGroup, VisualBubble visualBubble)
            {
                BubbleGroup = bubbleGroup;
                VisualBubbleQuoted = BuildVisualBubbleQuoted(visualBubble);
            }

            /// <summary>
            /// Produces a new NewBubble that describes the source bubble as a quote. The source
            /// bubble is only read, never changed.
            /// </summary>
            VisualBubble BuildVisualBubbleQuoted(VisualBubble visualBubble)
            {
                // At most the first matching cast in the else-if chain below decides the media
                // type. A bubble that matches none of them gets MediaType.None.
                TextBubble textBubble = visualBubble as TextBubble;
                ImageBubble imageBubble = visualBubble as ImageBubble;
                VideoBubble videoBubble = visualBubble as VideoBubble;
                AudioBubble audioBubble = visualBubble as AudioBubble;
                LocationBubble locationBubble = visualBubble as LocationBubble;
                FileBubble fileBubble = visualBubble as FileBubble;
                ContactBubble contactBubble = visualBubble as ContactBubble;

                NewBubble activeBubble = new NewBubble();
                activeBubble.Service = visualBubble.Service;
                activeBubble.Address = visualBubble.Address;
                // The sender tag is chosen in this order. In a party, an incoming message uses the
                // participant address, or Themselves when that address is blank; an outgoing party
                // message uses Myself. Outside a party, Outgoing gives Myself and every other
                // direction gives Themselves.
                if (visualBubble.Party)
                {
                    if (visualBubble.Direction == Bubble.BubbleDirection.Incoming)
                    {
                        if (!string.IsNullOrWhiteSpace(visualBubble.ParticipantAddress))
                        {
                            activeBubble.QuotedAddress = visualBubble.ParticipantAddress;
                        }
                        else
                        {
                            activeBubble.QuotedAddress = VisualBubble.QuotedAddressThemselves;
                        }
                    }
                    else
                    {
                        activeBubble.QuotedAddress = VisualBubble.QuotedAddressMyself;
                    }
                }
                else if (visualBubble.Direction == Bubble.BubbleDirection.Outgoing)
                {
                    activeBubble.QuotedAddress = VisualBubble.QuotedAddressMyself;
                }
                else
                {
                    activeBubble.QuotedAddress = VisualBubble.QuotedAddressThemselves;
                }
                // QuotedIdService links the quote back to the original message. The new bubble
                // also reuses the source bubble's ID instead of generating a fresh one.
                activeBubble.QuotedIdService = visualBubble.IdService;
                activeBubble.ID = visualBubble.ID;

                if (textBubble != null)
                {
                    // Text is the only type whose full message body is copied into QuotedContext.
                    activeBubble.QuotedType = VisualBubble.MediaType.Text;
                    activeBubble.QuotedContext = textBubble.Message;
                }
                else if (imageBubble != null)
                {
                    activeBubble.QuotedType = VisualBubble.MediaType.Image;
                    // Images set no QuotedContext, because SetQuotedSubtitle always shows the
                    // fixed photo string for them. The thumbnail bytes and any in-progress
                    // transfer are carried over.
                    activeBubble.HasQuotedThumbnail = true;
                    activeBubble.QuotedThumbnail = imageBubble.ThumbnailBytes;
                    activeBubble.QuotedThumbnailTransfer = imageBubble.ThumbnailTransfer;
                }
                else if (videoBubble != null)
                {
                    activeBubble.QuotedType = VisualBubble.MediaType.Video;
                    // Video copies the thumbnail bytes but not the thumbnail transfer or
                    // QuotedSeconds. SetQuotedSubtitle uses the plain video string unless seconds
                    // are set elsewhere.
                    activeBubble.QuotedContext = "Video";
                    activeBubble.HasQuotedThumbnail = true;
                    activeBubble.QuotedThumbnail = videoBubble.ThumbnailBytes;
                }
                else if (audioBubble != null)
                {
                    activeBubble.QuotedType = VisualBubble.MediaType.Audio;
                    // Audio carries no context text or thumbnail. Its subtitle is built only from
                    // QuotedSeconds.
                    activeBubble.QuotedSeconds = audioBubble.Seconds;
                }
                else if (locationBubble != null)
                {
                    activeBubble.QuotedType = VisualBubble.MediaType.Location;
                    activeBubble.QuotedLocationLatitude = locationBubble.Latitude;
                    activeBubble.QuotedLocationLongitude = locationBubble.Longitude;
                    // The casts to int truncate toward zero, so latitude 48.86 and longitude -2.35
                    // become the context "48,-2". The exact coordinates are kept separately in the
                    // two fields above.
                    activeBubble.QuotedContext = (int)locationBubble.Latitude + "," + (int)locationBubble.Longitude;
                    activeBubble.HasQuotedThumbnail = true;
                    activeBubble.QuotedThumbnail = locationBubble.Thumbnail;
                    activeBubble.QuotedThumbnailTransfer = locationBubble.ThumbnailTransfer;
                }
                else if (fileBubble != null)
                {
                    activeBubble.QuotedType = VisualBubble.MediaType.File;
                    activeBubble.QuotedContext = fileBubble.FileName;
                }
                else if (contactBubble != null)
                {
                    activeBubble.QuotedType = VisualBubble.MediaType.Contact;
                    activeBubble.QuotedContext = contactBubble.Name;
                }
                else
                {
                    // None tells ApplyBubbleQuotedProperties to hide the quote container
                    // completely.
                    activeBubble.QuotedType = VisualBubble.MediaType.None;
                }

                return activeBubble;
            }

            /// <summary>
            /// Wires the close button inside the quoted compose container to run the given action.
            /// SetOnClickListener replaces any earlier listener on that button.
            /// </summary>
            public static void SetCancelAction(RelativeLayout quotedContainer, Action action)
            {
                var removeQuotedButton = quotedContainer.FindViewById<RelativeLayout>(Resource.Id.compose_quoted_close_button_layout);
                var removeQuotedButtonImg = quotedContainer.FindViewById<ImageView>(Resource.Id.compose_quoted_close_button);

                // In night mode the close icon is color-inverted so it stays visible on a dark
                // background.
                if (DefaultNightMode == ModeNightYes)
                {
                    removeQuotedButtonImg.InvertColors();
                }

                removeQuotedButton.SetOnClickListener(new ButtonClicked(action));
            }

            /// <summary>
            /// Binds one holder's quote views from the quote fields of the given bubble. The
            /// optional list view is passed on to the emoji text setters. When it is present, the
            /// icon is not inverted and async titles trigger a full adapter refresh instead of a
            /// direct view update.
            /// </summary>
            public static void ApplyBubbleQuotedProperties(Conversation conversation, VisualBubble bubble, BubbleGroup group, Conversation.ConversationAdapter.BubbleInfo bubbleQuotedHolder, Func<string, string, bool> scrollToBubble = null, ListView optionalConversationListView = null)
            {
                if (bubble.QuotedType == VisualBubble.MediaType.None)
                {
                    //If bubble was quoted but doesn't match any known media type stop quoted process.
                    bubbleQuotedHolder.QuotedContainer.Visibility = ViewStates.Gone;
                    return;
                }

                // The title goes first because it may start an async title lookup. The remaining
                // helpers only read bubble fields, apart from the thumbnail helper's download
                // state.
                SetQuotedTitle(conversation, bubble, group, bubbleQuotedHolder.QuotedContainer, bubbleQuotedHolder.QuotedText, optionalConversationListView);

                SetQuotedIconBasedOnMediaType(conversation, bubble, bubbleQuotedHolder.QuotedContainer, bubbleQuotedHolder.QuotedMediaIcon);

                // The media icon is inverted for night mode only when no list view is given. List
                // items therefore keep their icon colors as set by SetQuotedIconBasedOnMediaType.
                if (optionalConversationListView == null && DefaultNightMode == ModeNightYes)
                {
                    bubbleQuotedHolder.QuotedMediaIcon.InvertColors();
                }

                SetQuotedSubtitle(conversation, bubble, bubbleQuotedHolder.QuotedContainer, bubbleQuotedHolder.QuotedSubtext, optionalConversationListView);

                SetQuotedThumbnail(conversation, bubble, group, bubbleQuotedHolder.QuotedContainer, bubbleQuotedHolder.QuotedThumbnail, bubbleQuotedHolder.QuotedThumbnailProgress);

                // The container becomes visible only after all its parts are filled, so a partly
                // bound preview is never shown.
                bubbleQuotedHolder.QuotedContainer.Visibility = ViewStates.Visible;

                if (scrollToBubble != null)
                {
                    // A click hands both quoted service ids to the caller's scroll callback. The
                    // callback's bool result is ignored here.
                    bubbleQuotedHolder.QuotedContainer.SetOnClickListener(new ButtonClicked(() => { scrollToBubble(bubble.QuotedIdService, bubble.QuotedIdService2); }));
                }
                else
                {
                    // The listener is cleared so that a click handler from an earlier binding of
                    // the same container does not stay attached.
                    bubbleQuotedHolder.QuotedContainer.SetOnClickListener(null);
                }
            }

            /// <summary>
            /// Sets a 25dp icon for media types and shrinks the slot to 5dp for text and mentions.
            /// A type not listed here keeps whatever image the view already had, at 25dp and
            /// visible.
            /// </summary>
            static void SetQuotedIconBasedOnMediaType(Conversation conversation, VisualBubble bubble, RelativeLayout quotedContainer, ImageView quotedMediaIcon)
            {
                var mediaIconLayoutParams = quotedMediaIcon.LayoutParameters;
                mediaIconLayoutParams.Width = GetPixels(conversation, 25);
                quotedMediaIcon.Visibility = ViewStates.Visible;

                switch (bubble.QuotedType)
                {
                    case VisualBubble.MediaType.Audio:
                        quotedMediaIcon.SetImageResource(Resource.Drawable.ic_mic);
                        break;
                    case VisualBubble.MediaType.Video:
                        quotedMediaIcon.SetImageResource(Resource.Drawable.ic_video_conversation);
                        break;
                    case VisualBubble.MediaType.Text:
                    case VisualBubble.MediaType.Mention:
                        // Invisible rather than Gone keeps the 5dp slot in the layout, so text
                        // quotes keep a small fixed gap before the subtitle.
                        quotedMediaIcon.Visibility = ViewStates.Invisible;
                        mediaIconLayoutParams.Width = GetPixels(conversation, 5);
                        break;
                    case VisualBubble.MediaType.Location:
                        quotedMediaIcon.SetImageResource(Resource.Drawable.ic_location);
                        break;
                    case VisualBubble.MediaType.File:
                        quotedMediaIcon.SetImageResource(Resource.Drawable.file);
                        break;
                    case VisualBubble.MediaType.Image:
                        quotedMediaIcon.SetImageResource(Resource.Drawable.visibility_circle);
                        break;
                    case VisualBubble.MediaType.Contact:
                        quotedMediaIcon.SetImageResource(Resource.Drawable.ic_contact_blue);
                        break;
                }
            }

            /// <summary>
            /// Fills the second line of the preview. Most types show their QuotedContext when it is
            /// not blank and fall back to a fixed localized label when it is. Only Text, Mention
            /// and Location set AutoLinkMask; the other cases leave it as it was.
            /// </summary>
            static void SetQuotedSubtitle(Conversation conversation, VisualBubble bubble, RelativeLayout quotedContainer, TextView quotedSubtitle, ListView optionalConversationListView = null)
            {
                switch (bubble.QuotedType)
                {
                    case VisualBubble.MediaType.Audio:
                        if (bubble.QuotedSeconds > 0)
                        {
                            // The localized template holds an "[audioLength]" placeholder that is
                            // replaced with the formatted time. For example, 75 seconds becomes
                            // "01:15".
                            quotedSubtitle.Text = conversation.Resources.GetString(Resource.String.track_play_time).Replace("[audioLength]", GetTimeFromSeconds(bubble.QuotedSeconds));
                        }
                        else
                        {
                            quotedSubtitle.SetText(Resource.String.audio_note);
                        }
                        break;
                    case VisualBubble.MediaType.Video:
                        if (bubble.QuotedSeconds > 0)
                        {
                            quotedSubtitle.Text = conversation.Resources.GetString(Resource.String.video_recording_play_time).Replace("[videoLength]", GetTimeFromSeconds(bubble.QuotedSeconds));
                        }
                        else
                        {
                            quotedSubtitle.SetText(Resource.String.video);
                        }
                        break;
                    case VisualBubble.MediaType.Text:
                        // All link kinds are enabled for quoted text, so URLs, addresses, emails
                        // and phone numbers in the quote become tappable.
                        quotedSubtitle.AutoLinkMask = MatchOptions.All;
                        if (!string.IsNullOrWhiteSpace(bubble.QuotedContext))
                        {
                            quotedSubtitle.SetEmojiText(bubble.QuotedContext, optionalConversationListView);
                        }
                        else
                        {
                            quotedSubtitle.Text = string.Empty;
                        }
                        break;
                    case VisualBubble.MediaType.Mention:
                        quotedSubtitle.AutoLinkMask = MatchOptions.All;
                        if (!string.IsNullOrWhiteSpace(bubble.QuotedContext))
                        {
                            // Mention subtitles show the context text followed by a space and the
                            // localized mention label. With no context, the label is shown alone.
                            quotedSubtitle.SetEmojiText(bubble.QuotedContext + " " + conversation.Resources.GetString(Resource.String.mention), optionalConversationListView);
                        }
                        else
                        {
                            quotedSubtitle.SetText(Resource.String.mention);
                        }
                        break;
                    case VisualBubble.MediaType.File:
                        if (!string.IsNullOrWhiteSpace(bubble.QuotedContext))
                        {
                            quotedSubtitle.Text = bubble.QuotedContext;
                        }
                        else
                        {
                            quotedSubtitle.SetText(Resource.String.file);
                        }
                        break;
                    case VisualBubble.MediaType.Location:
                        // Only map addresses are auto-linked for locations. The truncated
                        // "lat,long" context from BuildVisualBubbleQuoted is shown as plain text.
                        quotedSubtitle.AutoLinkMask = MatchOptions.MapAddresses;
                        if (!string.IsNullOrWhiteSpace(bubble.QuotedContext))
                        {
                            quotedSubtitle.Text = bubble.QuotedContext;
                        }
                        else
                        {
                            quotedSubtitle.SetText(Resource.String.location);
                        }
                        break;
                    case VisualBubble.MediaType.Contact:
                        if (!string.IsNullOrWhiteSpace(bubble.QuotedContext))
                        {
                            quotedSubtitle.Text = bubble.QuotedContext;
                        }
                        else
                        {
                            quotedSubtitle.SetText(Resource.String.contact);
                        }
                        break;
                    case VisualBubble.MediaType.Image:
                        // Images always show the photo label, whatever QuotedContext holds.
                        quotedSubtitle.SetText(Resource.String.photo);
                        break;
                }
            }
            /// <summary>
            /// The format shows only the minutes and seconds parts. For example, 3700 seconds is 1h
            /// 1m 40s and displays as "01:40", because the hour is dropped.
            /// </summary>
            static string GetTimeFromSeconds(long seconds)
            {
                return TimeSpan.FromSeconds(seconds).ToString(@"mm\:ss");
            }

            /// <summary>
            /// Resolves the quoted sender's display name, trying a fixed sequence of sources. The
            /// first source that gives an answer wins, and the async lookup is used only when every
            /// local source misses.
            /// </summary>
            static void SetQuotedTitle(Conversation conversation, VisualBubble bubble, BubbleGroup group, RelativeLayout quotedContainer, TextView quotedTitle, ListView optionalConversationListView = null)
            {
                // The Myself sentinel always shows the localized "myself" string, without any
                // lookup.
                if (bubble.QuotedAddress == VisualBubble.QuotedAddressMyself)
                {
                    quotedTitle.SetText(Resource.String.generic_myself);
                }
                else if (
                    bubble.QuotedAddress == VisualBubble.QuotedAddressThemselves ||
                    bubble.QuotedAddress == VisualBubble.NonSignedChannel)
                {
                    // Themselves and the NonSignedChannel address use the title of the group
                    // returned by GetSending. When that title is null, the conversation_you string
                    // is shown instead.
                    var bubbleGroup = BubbleGroupManager.GetSending(group);
                    quotedTitle.SetEmojiText(bubbleGroup.Title ?? conversation.GetString(Resource.String.conversation_you), optionalConversationListView);
                }
                else
                {
                    bool quotedTitleSet = false;
                    // Only inner groups on the same service as the bubble are searched, because
                    // address matching goes through that service's own BubbleGroupComparer. The
                    // first matching QuotedTitles entry ends the search.
                    foreach (var innerGroup in BubbleGroupManager.GetInner(group))
                    {
                        if (innerGroup.Service == bubble.Service)
                        {
                            PrilafenQuotedTitle quotedTitleElement = innerGroup.QuotedTitles?.FirstOrDefault(x =>
                                innerGroup.Service.BubbleGroupComparer(x.Address, bubble.QuotedAddress));

                            if (quotedTitleElement != null)
                            {
                                string quotedTitleString = quotedTitleElement.Title;
                                // A matched entry with a blank title shows the generic contact
                                // label. It still counts as set, so no async lookup is started.
                                if (string.IsNullOrWhiteSpace(quotedTitleString))
                                {
                                    quotedTitle.SetText(Resource.String.contact);
                                }
                                else if (quotedTitleString == VisualBubble.QuotedNameMyself)
                                {
                                    quotedTitle.SetText(Resource.String.generic_myself);
                                }
                                else
                                {
                                    // In party groups the stored title is replaced by the
                                    // participant's nickname or name, looked up by the quoted
                                    // address.
                                    if (group.IsParty)
                                    {
                                        quotedTitleString = BubbleGroupManager.GetParticipantNicknameOrName(group, new PrilafenParticipant(quotedTitleString, bubble.QuotedAddress));
                                    }

                                    quotedTitle.SetEmojiText(quotedTitleString, optionalConversationListView);
                                }

                                quotedTitleSet = true;
                                break;
                            }
                        }
                    }

                    // No local title was found, so the async updater is asked for one. A true
                    // result means a lookup is pending and the "loading" placeholder is shown
                    // until the callback runs.
                    if (!quotedTitleSet)
                    {
                        bool updateQuotedType = false;
                        // An empty quoted address never starts a lookup and goes straight to the
                        // contact label.
                        if (!string.IsNullOrEmpty(bubble.QuotedAddress))
                        {
                            updateQuotedType = BubbleGroupUpdater.UpdateQuotedMessageTitle(bubble, async (title) =>
                            {
                                try
                                {
                                    // If the adapter was swapped less than 3000ms ago, the
                                    // callback waits 2000ms before touching the UI. For example,
                                    // if it was swapped 1000ms ago the update is delayed, while at
                                    // 3500ms it runs at once.
                                    if (Time.GetNowUnixTimestampMilliseconds() - conversation.ConvoAdapter.TimeSwapped < 3000)
                                    {
                                        // Wait some time to see if the bubbles appear in sequence
                                        await global::Prilafen.Framework.Utils.Delay(2000);
                                    }
                                    // The callback may run off the UI thread after the delay, so
                                    // all view work is posted to the activity's UI thread.
                                    conversation.Activity.RunOnUiThread(() =>
                                    {
                                        // Without a list view the captured TextView is updated
                                        // directly. With a list view the whole adapter is
                                        // refreshed, so the row rebinds through the normal binding
                                        // path.
                                        if (optionalConversationListView == null)
                                        {
                                            if (!string.IsNullOrWhiteSpace(title))
                                            {
                                                quotedTitle.SetEmojiText(title);
                                            }
                                            else
                                            {
                                                quotedTitle.SetText(Resource.String.contact);
                                            }
                                        }
                                        else
                                        {
                                            conversation.ConvoAdapter.UpdateConversation();
                                        }
                                    });
                                }
                                catch
                                {
                                }
                            });
                        }

                        // Without a pending lookup the contact label is final. With one, the
                        // loading text stays until the callback replaces it or the adapter
                        // refreshes.
                        if (updateQuotedType)
                        {
                            quotedTitle.SetText(Resource.String.contact_loading);
                        }
                        else
                        {
                            quotedTitle.SetText(Resource.String.contact);
                        }
                    }
                }
            }

            /// <summary>
            /// Shows the quote thumbnail when one is expected. Non-empty cached bytes are loaded
            /// immediately, keyed by the bubble ID. Otherwise GetQuotedThumbnail fetches or retries
            /// the image, and bubbles without a thumbnail hide both the image and the spinner.
            /// </summary>
            static void SetQuotedThumbnail(Conversation conversation, VisualBubble bubble, BubbleGroup group, RelativeLayout quotedContainer, ImageView quotedThumbnail, ProgressBar quotedThumbnailProgress)
            {
                if (bubble.HasQuotedThumbnail)
                {
                    if (bubble.QuotedThumbnail != null && bubble.QuotedThumbnail.Length > 0)
                    {
                        BubbleImageLoader.Load(quotedThumbnail, bubble.QuotedThumbnail, bubble.ID, false);
                        quotedThumbnail.Visibility = ViewStates.Visible;
                        quotedThumbnailProgress.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        GetQuotedThumbnail(conversation, bubble, group, quotedContainer, quotedThumbnail, quotedThumbnailProgress);
                    }
                }
                else
                {
                    quotedThumbnail.Visibility = ViewStates.Gone;
                    quotedThumbnailProgress.Visibility = ViewStates.Gone;
                }
            }

            /// <summary>
            /// Handles three states. A failed download with no transfer shows a placeholder and
            /// schedules a retry. No transfer and no failure starts a new download. An existing
            /// transfer shows the spinner and is re-pointed at this conversation.
            /// </summary>
            static void GetQuotedThumbnail(Conversation conversation, VisualBubble bubble, BubbleGroup group, RelativeLayout quotedContainer, ImageView quotedThumbnail, ProgressBar quotedThumbnailProgress)
            {
                if (bubble.QuotedThumbnailTransfer == null)
                {
                    if (bubble.QuotedThumbnailDownloadFailed)
                    {
                        quotedThumbnailProgress.Visibility = ViewStates.Gone;
                        // After a failed download, images fall back to their media icon and every
                        // other type falls back to the location icon.
                        if (bubble.QuotedType == VisualBubble.MediaType.Image)
                        {
                            quotedThumbnail.SetImageResource(Resource.Drawable.visibility_circle);
                        }
                        else
                        {
                            quotedThumbnail.SetImageResource(Resource.Drawable.ic_location);
                        }
                        quotedThumbnail.Visibility = ViewStates.Visible;
                        // The check keeps at most one pending retry timer per bubble ID, so
                        // rebinding the same row repeatedly does not stack timers.
                        if (!conversation.ConvoAdapter.QuotedThumbnailRetryTimers.ContainsKey(bubble.ID))
                        {
                            // This is a one-shot 5-second timer. AutoReset false makes Elapsed
                            // fire once.
                            var thumbnailRetryTimer = new System.Timers.Timer(5000)
                            {
                                AutoReset = false
                            };
                            // Elapsed runs on a thread-pool thread, so the handler only removes
                            // the timer entry and clears the failure flag; it does not touch
                            // views. The next bind after that starts a fresh download.
                            thumbnailRetryTimer.Elapsed += (object sender, ElapsedEventArgs e) =>
                            {
                                if (bubble != null)
                                {
                                    conversation.ConvoAdapter.QuotedThumbnailRetryTimers.TryRemove(bubble.ID, out System.Timers.Timer removedTimer);
                                    removedTimer?.Stop();
                                    bubble.QuotedThumbnailDownloadFailed = false;
                                }
                            };
                            // The timer is stored before it starts, so the Elapsed handler can
                            // always find and remove its own entry.
                            conversation.ConvoAdapter.QuotedThumbnailRetryTimers[bubble.ID] = thumbnailRetryTimer;
                            thumbnailRetryTimer.Start();
                        }
                    }
                    else
                    {
                        // When the download completes, the callback refreshes the whole
                        // conversation, which rebinds the row and picks up the new thumbnail.
                        bubble.QuotedThumbnailTransfer = new ConversationAdapter.ThumbnailDownloader(bubble, group, conversation.Activity, true, () =>
                        {
                            conversation.ConvoAdapter.UpdateConversation();
                        }, conversation.ConvoAdapter);

                        // Invisible keeps the thumbnail's space in the layout while the progress
                        // spinner is shown in its place.
                        quotedThumbnail.Visibility = ViewStates.Invisible;
                        quotedThumbnailProgress.Visibility = ViewStates.Visible;

                        bubble.QuotedThumbnailTransfer.Start();
                    }
                }
                else
                {
                    quotedThumbnail.Visibility = ViewStates.Invisible;
                    quotedThumbnailProgress.Visibility = ViewStates.Visible;

                    // The existing downloader is given the current activity and update callback,
                    // so its completion refreshes the conversation that is showing it now.
                    if (bubble.QuotedThumbnailTransfer is ConversationAdapter.ThumbnailDownloader thumbnailDownloader)
                    {
                        thumbnailDownloader.Context = conversation.Activity;
                        thumbnailDownloader.UpdateConvo = () => conversation.ConvoAdapter.UpdateConversation();
                    }
                }
            }

            /// <summary>
            /// Converts density-independent units to pixels for the conversation's activity, using
            /// MediaUtils.
            /// </summary>
            static int GetPixels(Conversation conversation, int dp)
            {
                return MediaUtils.GetPixels(conversation.Activity, dp);
            }
        }
    }
}

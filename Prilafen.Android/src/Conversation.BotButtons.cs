/*
 * Partial Conversation fragment that reacts to bot keyboard buttons, shows a banner for pending
 * party participant requests, switches the send icon between microphone and send, and fills the
 * action bar title and subtitle. PressedBotButton dispatches on the button's runtime type: custom
 * text is sent as a message, a URL opens after confirmation, a callback asks the service's IBots
 * implementation and shows the answer, a phone request sends a contact bubble, and a location
 * request opens the place picker. The static preview, quote and compose collections are shared by
 * every Conversation instance, and ToggleServiceSwitch reads the preview and quote lists to decide
 * whether the service selector shows. Asynchronous service callbacks check that the same group is
 * still active before touching the views.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;


using TimSort;

using Android.Animation;
using Android.Graphics;
using Android.Graphics.Drawables;

using Android.Media;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Text.Style;
using Android.Telephony;

using Android.App;
using Android.OS;
using Android.Locations;

using Android.Content;
using Android.Provider;
using Android.Preferences;
using Android.Content.Res;

using Android.Support.V4.App;
using Android.Support.V4.View;

using Android.Support.V7.App;
using Android.Support.V7.Widget;

using Android.Support.Design.Widget;

using Android.Net;

using Android.Gms;
using Android.Gms.Location.Places.UI;

using Java.Util.Concurrent;

using Prilafen.Framework;
using Prilafen.Framework.Text;
using Prilafen.Framework.Bubbles;
using Prilafen.Android.Common;
using Prilafen.Framework.Bots;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Environment = Android.OS.Environment;
using Handler = Android.OS.Handler;
using Message = Prilafen.Framework.Bubbles.Message;
using Object = Java.Lang.Object;

using Keyboard = Prilafen.Android.Common.Keyboard;
using URI = Android.Net.Uri;
using Uri = System.Uri;

namespace Prilafen.Android
{
    public partial class Conversation : global::Android.Support.V4.App.Fragment,
        Conversation.MentionsAdapter.IMentionsAdapterDelegate,
        Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
    {
        /// <summary>
        /// Static, so entries outlive any one fragment instance; keyed by string, each entry holds
        /// an editable and two integers.
        /// </summary>
        private static readonly Dictionary<string, Tuple<IEditable, int, int>> _bubbleGroupWorkingMessages =
            new Dictionary<string, Tuple<IEditable, int, int>>();

        /// <summary>
        /// Static map from a string key to a long; the public field below refers to this same
        /// dictionary instance, so writes through either name are visible through both.
        /// </summary>
        private static readonly Dictionary<string, long> _bubbleGroupNewMessageCreationTime =
            new Dictionary<string, long>();

        /// <summary>
        /// Shared across all Conversation instances; exposed read-only as an IEnumerable through
        /// ComposeBubbleGroups, which refers to this same list.
        /// </summary>
        private static readonly List<ComposeBubbleGroup> _composeBubbleGroups = new List<ComposeBubbleGroup>();

        public static IEnumerable<ComposeBubbleGroup> ComposeBubbleGroups = _composeBubbleGroups;
        public static Dictionary<string, long> BubbleGroupNewMessageCreationTime = _bubbleGroupNewMessageCreationTime;
        /// <summary>
        /// Static list of actions that take a Conversation; shared by every instance of the
        /// fragment.
        /// </summary>
        private static readonly List<Action<Conversation>> ScheduleOnResume = new List<Action<Conversation>>();

        /// <summary>
        /// Quote previews for every group, shared by all instances; ToggleServiceSwitch looks up an
        /// entry by BubbleGroup to decide whether to hide the service selector.
        /// </summary>
        private static readonly List<BubbleQuoted> _previewsQuote = new List<BubbleQuoted>();
        /// <summary>
        /// Attachment previews for every group, shared by all instances; PressedBotButton adds to
        /// it through AddPreviewAttach and ToggleServiceSwitch searches it by BubbleGroup.
        /// </summary>
        private static readonly List<ConversationPreviewAttachHolder> _previewsAttach = new List<ConversationPreviewAttachHolder>();
        private static readonly List<Tuple<BubbleGroup, bool>> _previewsAttachLoading = new List<Tuple<BubbleGroup, bool>>();

        private int _bottomOfListItemCount = 10;
        private int _longClickPosition = -1;
        private bool _inputDisabled = true;
        private readonly object _syncLock = new object();
        /// <summary>
        /// Drawable resource id of the icon the send button currently shows; UpdateSendMode
        /// compares against it to skip redundant redraws. It starts as microphone, so a first call
        /// that asks for the microphone returns without touching the view.
        /// </summary>
        private int _currentSendMode = Resource.Drawable.microphone;
        /// <summary>
        /// Remembered so that CheckParticipantRequests can detach the previous click handler before
        /// attaching a new one.
        /// </summary>
        private EventHandler _participantRequestsClickHandler;

        /// <summary>
        /// Picks the dark or light layout background from the app-wide night-mode setting rather
        /// than from the current configuration.
        /// </summary>
        private void UpdateLayoutBackground()
        {
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                _layout.SetBackgroundColor(Resources.GetColor(Resource.Color.layout_background_dark));
            }
            else
            {
                _layout.SetBackgroundColor(Resources.GetColor(Resource.Color.layout_background));
            }
        }

        /// <summary>
        /// Presses from a group other than the active one are ignored, so a stale bubble from
        /// another conversation cannot send or open anything. Unrecognised button types fall
        /// through every branch and do nothing.
        /// </summary>
        public void PressedBotButton(BubbleGroup activeBubbleGroup, VisualBubble visualBubble,
            KeyboardButton keyboardButton)
        {
            if (activeBubbleGroup != ActiveVisualBubbleGroup)
            {
                return;
            }

            if (keyboardButton is KeyboardButtonCustom keyboardButtonCustom)
            {
                // The button's text replaces whatever the user had typed in the input field before
                // SendMessage is invoked.
                _message.Text = keyboardButtonCustom.Text;
                SendMessage();
            }

            else if (keyboardButton is KeyboardButtonUrl keyboardButtonUrl)
            {
                var alert = new AlertDialog.Builder(Activity);

                alert.SetTitle(Resource.String.open_link_title);

                // The localized confirmation text contains a literal "[url]" placeholder that is
                // replaced with the button's URL, so the user sees the destination before
                // accepting.
                var message = Activity.Resources.GetString(Resource.String.open_link_confirm)
                    .Replace("[url]", keyboardButtonUrl.Url);

                alert.SetMessage(message);

                alert.SetPositiveButton(Resource.String.open_link_confirm_accept, (sender, e) =>
                {
                    Platform.LaunchViewIntent(keyboardButtonUrl.Url);
                });

                alert.SetNegativeButton(Resource.String.open_link_confirm_cancel, (sender, e) =>
                {
                });

                alert.Show();
            }

            else if (keyboardButton is KeyboardButtonCallback keyboardButtonCallback)
            {
                // The service is resolved from the sending group, which may differ from the group
                // the user sees; a service that does not implement IBots makes this button a
                // no-op.
                var sendingBubbleGroup = BubbleGroupManager.GetSending(ActiveVisualBubbleGroup);
                var botsService = sendingBubbleGroup.Service as IBots;
                if (botsService != null)
                {
                    botsService.GetBotCallbackAnswer(sendingBubbleGroup,
                        visualBubble,
                        keyboardButtonCallback,
                        answer =>
                        {
                            // A null answer or an answer without text produces no feedback at all.
                            if (answer != null && answer.Message != null)
                            {
                                if (answer.Alert)
                                {
                                    var alert = new AlertDialog.Builder(Activity);

                                    alert.SetTitle("Prilafen");

                                    alert.SetMessage(answer.Message);

                                    alert.SetPositiveButton(Resource.String.ok, (sender, e) =>
                                    {

                                    });

                                    alert.Show();
                                }
                                else
                                {
                                    // A non-alert answer becomes a long toast prefixed with the
                                    // sender's name, for example "Helper: Done" when the bubble's
                                    // participant is named Helper, or "bot: Done" when no
                                    // participant with a name matches.
                                    string user = null;

                                    // Participant addresses are matched with the service's own
                                    // BubbleGroupComparer, not plain string equality, since
                                    // services may normalise addresses differently.
                                    var participant = activeBubbleGroup.Participants.FirstOrDefault(x =>
                                        activeBubbleGroup.Service.BubbleGroupComparer(x.Address,
                                            visualBubble.ParticipantAddress));
                                    if (participant != null && !string.IsNullOrEmpty(participant.Name))
                                    {
                                        user = participant.Name;
                                    }
                                    else
                                    {
                                        user = "bot";
                                    }

                                    Toast.MakeText(Prilafen, user + ": " + answer.Message, ToastLength.Long)
                                        .Show();
                                }
                            }
                        });
                }
            }

            else if (keyboardButton is KeyboardButtonRequestPhone)
            {
                var alert = new AlertDialog.Builder(Activity);

                alert.SetTitle(Resource.String.share_phone_number_request_title);

                alert.SetMessage(Resource.String.share_phone_number_request_description);

                alert.SetPositiveButton(Resource.String.open_link_confirm_accept, (sender, e) =>
                {
                    // Runs only after the user accepts the dialog. Reading Line1Number can throw
                    // or return empty; a failure is logged, and in both cases the method returns
                    // with nothing sent.
                    string myPhoneNumber = null;
                    try
                    {
                        var telephoneManager = (TelephonyManager)Prilafen.GetSystemService(Context.TelephonyService);

                        myPhoneNumber = telephoneManager.Line1Number;
                    }
                    catch (Exception ex)
                    {
                        Utils.DebugPrint("Failed to get phone number: " + ex);
                    }

                    if (string.IsNullOrEmpty(myPhoneNumber))
                    {
                        return;
                    }

                    // Only each contact's first phone number is compared, and the comparison is
                    // exact string equality, so a differently formatted number finds no contact
                    // and nothing is sent.
                    var phoneBookContact = PhoneBook.PhoneBookContacts.Where(x =>
                        x.PhoneNumbers != null && x.PhoneNumbers.Count > 0 &&
                        x.PhoneNumbers[0] != null &&
                        x.PhoneNumbers[0].Number == myPhoneNumber).FirstOrDefault();

                    if (phoneBookContact != null)
                    {
                        // The vCard carries just the given name, family name and the matched
                        // number.
                        var contactCard = new ContactCard()
                        {
                            GivenName = phoneBookContact.FirstName,
                            FamilyName = phoneBookContact.LastName
                        };
                        contactCard.Phones.Add(new ContactCard.ContactCardPhone()
                            {Number = phoneBookContact.PhoneNumbers[0].Number});

                        var sendingBubbleGroup = BubbleGroupManager.GetSending(activeBubbleGroup);
                        var vcard = Platform.GenerateBytesFromContactCard(contactCard);
                        var contactName = phoneBookContact.FullName;

                        // The bubble is built as outgoing to the sending group's address and
                        // service, copying its party flag; the extended-party flag is set
                        // afterwards only when the group has it.
                        var contactBubble = new ContactBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.OUTGOING,
                            sendingBubbleGroup.Address, null,
                            sendingBubbleGroup.IsParty,
                            sendingBubbleGroup.Service, contactName,
                            vcard, null);

                        if (sendingBubbleGroup.IsExtendedParty)
                        {
                            contactBubble.ExtendedParty = true;
                        }

                        // The contact goes through the attachment preview path, so the shared
                        // preview list holds it for this group before SendMessage is called.
                        var previewBubble = new ConversationPreviewAttachHolder(null, activeBubbleGroup,
                            new VisualBubble[] { contactBubble }, contactBubble.Name, false);

                        AddPreviewAttach(previewBubble, true);

                        SendMessage();
                    }
                });

                alert.SetNegativeButton(Resource.String.open_link_confirm_cancel, (sender, e) =>
                {
                });

                alert.Show();
            }
            else if (keyboardButton is KeyboardButtonRequestGeoLocation)
            {
                // Launched from the Prilafen activity with the IntentLocation request code; any
                // exception while building or starting the picker is only logged.
                try
                {
                    var builder = new PlacePicker.IntentBuilder();
                    Prilafen.StartActivityForResult(builder.Build(Prilafen), IntentLocation);
                }
                catch (Exception ex)
                {
                    Utils.DebugPrint("Failed to open up place picker: " + ex);
                }
            }
        }

        /// <summary>
        /// Always resets first: the banner is hidden and the list's top margin restored to
        /// _listTopMargin, so each call starts from the collapsed layout and the banner reappears
        /// only if the service reports requests.
        /// </summary>
        private void CheckParticipantRequests(BubbleGroup sendingGroup)
        {
            _participantRequests.Visibility = ViewStates.Gone;

            if (_list.LayoutParameters is ViewGroup.MarginLayoutParams listParams)
            {
                listParams.TopMargin = _listTopMargin;

                _list.LayoutParameters = listParams;
            }

            // A stopped service, or one that does not implement IPartyParticipantRequests, leaves
            // the banner hidden.
            if (!ServiceManager.IsRunning(sendingGroup.Service))
            {
                return;
            }

            if (!(sendingGroup.Service is IPartyParticipantRequests partyParticipantRequests))
            {
                return;
            }

            partyParticipantRequests.GetPartyParticipantRequests(sendingGroup,
                prilafenParticipants =>
                {
                    // The callback is asynchronous; if the user has since switched to a
                    // conversation whose sending group has a different ID, the result is dropped
                    // so it cannot show a banner in the wrong conversation.
                    if (BubbleGroupManager.GetSending(ActiveVisualBubbleGroup).ID != sendingGroup.ID)
                    {
                        return;
                    }

                    // An empty result keeps the collapsed state set at the start of the method.
                    if (prilafenParticipants.Count() > 0)
                    {
                        // Sizes are converted from density-independent units to pixels; at a
                        // density of 2.0 the banner height is 112 px and the margin 16 px, so the
                        // list animator runs to 128.
                        var height = (int)(56 * Prilafen.Resources.DisplayMetrics.Density);
                        var margin = (int)(8 * Prilafen.Resources.DisplayMetrics.Density);
                        var duration = 1000L;

                        // The banner slides on its y property from one banner height above its
                        // position down to 0 over one second, with a bounce.
                        var participantRequestsAnimator = ObjectAnimator
                            .OfFloat(_participantRequests, "y", -height, 0)
                            .SetDuration(duration);

                        participantRequestsAnimator.SetInterpolator(new global::Android.Views.Animations.BounceInterpolator());

                        // Runs in parallel with the banner animation through the AnimatorSet and
                        // with the same duration and interpolator, so the list and banner move
                        // together.
                        var listAnimator = ValueAnimator.OfInt(height + margin);
                        listAnimator.SetDuration(duration);

                        listAnimator.AddUpdateListener(new ListAnimatorUpdateListener(_list));

                        listAnimator.SetInterpolator(new global::Android.Views.Animations.BounceInterpolator());

                        AnimatorSet animatorSet = new AnimatorSet();
                        animatorSet.PlayTogether(participantRequestsAnimator, listAnimator);

                        // Visibility change and animation start are posted with RunOnUiThread, so
                        // they run on the UI thread whichever thread delivered the callback.
                        Activity.RunOnUiThread(() =>
                        {
                            _participantRequests.Visibility = ViewStates.Visible;

                            animatorSet.Start();
                        });

                        // Each time requests arrive, the previous handler is replaced by a new one
                        // for the current group.
                        if (_participantRequestsClickHandler != null)
                        {
                            // Without this removal, every arrival of requests would stack another
                            // handler, and one tap would start the requests screen several times.
                            _participantRequestsButton.Click -= _participantRequestsClickHandler;
                        }

                        // The intent passes the service GUID and group ID captured from this
                        // call's sending group.
                        _participantRequestsClickHandler = (sender, e) =>
                        {
                            var intent = new Intent(Activity, typeof(PartyParticipantRequests));

                            intent.PutExtra("ServiceId", sendingGroup.Service.Guid);
                            intent.PutExtra("BubbleGroupId", sendingGroup.ID);

                            StartActivity(intent);
                        };
                        _participantRequestsButton.Click += _participantRequestsClickHandler;
                    }
                });
        }

        /// <summary>
        /// Two modes: microphone when sending is disabled and the conversation supports audio,
        /// otherwise the send icon. For example, typing text (enabled) on a service with a user
        /// colour gives a send icon tinted with that colour; clearing the text with audio support
        /// switches back to the microphone.
        /// </summary>
        private void UpdateSendMode(bool sendIconEnabled, bool force = false)
        {
            if (!sendIconEnabled && _conversationSupportsAudio)
            {
                // Returns if the microphone already shows; in that case _sendIconEnabled is not
                // updated.
                if (_currentSendMode == Resource.Drawable.microphone)
                {
                    return;
                }

                _sendIcon.SetImageResource(Resource.Drawable.microphone);
                _sendIcon.ClearColorFilter();

                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    // The same night-mode inversion is applied after clearing the filter in both
                    // microphone and disabled-send paths, so the icon stays visible on a dark
                    // background.
                    _sendIcon.InvertColors();
                }

                _currentSendMode = Resource.Drawable.microphone;
                _sendIconEnabled = sendIconEnabled;
                _sendIcon.SetTag(Resource.Id.send_mode, _currentSendMode);
            }
            else
            {
                // A redraw is skipped only if the send icon already shows with the same enabled
                // state; force makes it redraw anyway, for example to pick up a changed service
                // colour.
                if (_currentSendMode == Resource.Drawable.ic_send &&
                    _sendIconEnabled == sendIconEnabled && !force)
                {
                    return;
                }

                _sendIcon.SetImageResource(Resource.Drawable.ic_send);

                var bubbleGroup = BubbleGroupManager.GetSending(ActiveVisualBubbleGroup);

                // A tint is applied only when sending is enabled and the group, its service and
                // its user settings are all non-null; otherwise the icon is untinted.
                if (sendIconEnabled && bubbleGroup != null && bubbleGroup.Service != null && bubbleGroup.Service.UserSettings != null)
                {
                    _sendIcon.ClearColorFilter();

                    // The service colour integer goes through Utils.ColorIntToString and
                    // Color.ParseColor before it is used in a multiply filter.
                    var colorFilter = new PorterDuffColorFilter(Color.ParseColor(Utils.ColorIntToString(bubbleGroup.Service.UserSettings.ServiceColor)),
                        PorterDuff.Mode.Multiply);

                    _sendIcon.SetColorFilter(colorFilter);
                }
                else
                {
                    _sendIcon.ClearColorFilter();

                    if(AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    {
                        _sendIcon.InvertColors();
                    }
                }

                _currentSendMode = Resource.Drawable.ic_send;
                _sendIconEnabled = sendIconEnabled;
                // The current mode is also stored as a tag on the view under send_mode, so code
                // that has only the view can read which mode it is in.
                _sendIcon.SetTag(Resource.Id.send_mode, _currentSendMode);
            }
        }

        /// <summary>
        /// The lambda names are the reverse of their effects: goneChecks shows _messageService and
        /// visibleChecks hides it.
        /// </summary>
        public void ToggleServiceSwitch(BubbleGroup group)
        {
            Action goneChecks = () =>
            {
                _messageService.Visibility = ViewStates.Visible;
            };

            Action visibleChecks = () =>
            {
                _messageService.Visibility = ViewStates.Gone;
            };

            // Not a unified group, we do not want to show it.
            if (group == null || !(group is UnifiedBubbleGroup))
            {
                visibleChecks();
                return;
            }

            // User has a preview set, hide it.
            if (_previewsAttach.FirstOrDefault(x => x.BubbleGroup == group) != null)
            {
                visibleChecks();
                return;
            }

            // User has a quote set.
            if (_previewsQuote.FirstOrDefault(x => x.BubbleGroup == group) != null)
            {
                visibleChecks();
                return;
            }

            // Show it by default if the keyboard is already showing.
            if (Keyboard.Showing)
            {
                goneChecks();
                return;
            }

            // User does not have a preview set on a unified group, show the service icon.
            goneChecks();
        }

        private void CheckStates()
        {
            // The emoji toggles are updated only once the platform is initialised; before that
            // they keep their current state. Warning toasts are checked either way.
            if (Common.AndroidPlatform.Initialized)
            {
                if (Statics.Settings.HideEmojiKeyboard)
                {
                    _emojiHide.Visibility = ViewStates.Visible;
                    _emojiOpen.Visibility = ViewStates.Gone;
                }
                else
                {
                    _emojiHide.Visibility = ViewStates.Gone;
                    _emojiOpen.Visibility = ViewStates.Visible;
                }
            }

            Prilafen.CheckWarningToasts();
        }

        /// <summary>
        /// For an online-presence group it returns the status text, followed by the platform header
        /// and platform name when the platform type is known; an Idle status with a Web platform
        /// gives "idle", the header, then "web" in localized form. Without presence it falls back
        /// to the last-seen display time.
        /// </summary>
        private string GetPresenceName(BubbleGroup group)
        {
            if (group.Presence)
            {
                var average = string.Empty;

                // Presence types other than Idle and Online add nothing; if the platform is known
                // too, the result begins with a space.
                switch (group.PresenceType)
                {
                    case PresenceBubble.PresenceType.Idle:
                        average += Resources.GetString(Resource.String.group_status_idle);
                        break;
                    case PresenceBubble.PresenceType.Online:
                        average += Resources.GetString(Resource.String.group_status_online);
                        break;
                    default:
                        break;
                }

                var platform = string.Empty;
                switch (group.PresencePlatformType)
                {
                    case PresenceBubble.PlatformType.App:
                        platform += Resources.GetString(Resource.String.group_platform_app);
                        break;
                    case PresenceBubble.PlatformType.Web:
                        platform += Resources.GetString(Resource.String.group_platform_web);
                        break;
                    case PresenceBubble.PlatformType.Desktop:
                        platform += Resources.GetString(Resource.String.group_platform_desktop);
                        break;
                    default:
                        break;
                }

                if (platform != string.Empty)
                {
                    average = average + " " + Resources.GetString(Resource.String.group_platform_header) + " " +
                              platform;
                }

                return average;
            }

            return Time.GetLastSeenDisplayTime(group.LastSeen);
        }

        /// <summary>
        /// A null sequence is ignored; each group is passed to the single-group overload, which
        /// itself ignores groups outside the active conversation.
        /// </summary>
        public void UpdateActionBar(IEnumerable<BubbleGroup> bubbleGroups)
        {
            if (bubbleGroups == null)
            {
                return;
            }

            foreach (var bubbleGroup in bubbleGroups)
            {
                UpdateActionBar(bubbleGroup);
            }
        }

        /// <summary>
        /// Updates only when bubbleGroup belongs to the active visual group, as decided by
        /// BubbleGroupManager.Contains. The subtitle comes from the sending group and the title
        /// from the primary group.
        /// </summary>
        public void UpdateActionBar(BubbleGroup bubbleGroup)
        {
            if (ActiveVisualBubbleGroup == null)
            {
                return;
            }

            if (!BubbleGroupManager.Contains(ActiveVisualBubbleGroup, bubbleGroup))
            {
                return;
            }

            var sendingBubbleGroup = BubbleGroupManager.GetSending(ActiveVisualBubbleGroup);
            var primaryBubbleGroup = BubbleGroupManager.GetPrimary(ActiveVisualBubbleGroup);

            // PRESENCE

            var hasPresence = sendingBubbleGroup.Service.Information.DoesSupport(typeof(PresenceBubble));

            // Order matters: the compose check runs first, then one-to-one presence, then the Text
            // service's phone number, then party participants; anything else hides the subtitle.
            if (bubbleGroup is ComposeBubbleGroup)
            {
                _titleOnline.Visibility = ViewStates.Visible;
                _titleOnline.SetText(Resource.String.new_message_title2);
            }
            else if (!sendingBubbleGroup.IsParty && hasPresence && ServiceManager.IsRunning(sendingBubbleGroup.Service))
            {
                // With presence support but no last-seen time and no current presence the subtitle
                // is hidden, though its text is still set below.
                if (sendingBubbleGroup.LastSeen == 0 && !sendingBubbleGroup.Presence)
                {
                    _titleOnline.Visibility = ViewStates.Gone;
                }
                else
                {
                    _titleOnline.Visibility = ViewStates.Visible;
                }

                _titleOnline.Text = GetPresenceName(sendingBubbleGroup);
            }
            else if (!hasPresence && !sendingBubbleGroup.IsParty && sendingBubbleGroup.Service is global::Prilafen.Framework.Text.Android.Text)
            {
                _titleOnline.Visibility = ViewStates.Visible;
                _titleOnline.Text = PhoneBook.TryGetPhoneNumberLegible(sendingBubbleGroup.Address);
            }
            else if (sendingBubbleGroup.IsParty && ServiceManager.IsRunning(sendingBubbleGroup.Service) &&
                     sendingBubbleGroup.Participants.Any())
            {
                // Parties on the Text service never show a participant list.
                if (sendingBubbleGroup.Service is global::Prilafen.Framework.Text.Android.Text)
                {
                    _titleOnline.Visibility = ViewStates.Gone;
                }
                else
                {
                    // Null and unknown participants, and those with blank names, are left out; if
                    // none remain the subtitle is hidden.
                    var group = sendingBubbleGroup.Participants
                        .Where(x => x != null && !x.Unknown && !string.IsNullOrWhiteSpace(x.Name)).ToList();

                    if (group.Any())
                    {
                        _titleOnline.Visibility = ViewStates.Visible;

                        var participantsString = string.Empty;

                        // Names are trimmed and joined with ", " and no trailing separator; for
                        // example " Ann" and "Bo " give "Ann, Bo".
                        for (int i = 0; i < group.Count; i++)
                        {
                            participantsString += group[i].Name.Trim();
                            if (i != group.Count - 1)
                            {
                                participantsString += ", ";
                            }
                        }

                        _titleOnline.Text = participantsString;
                    }
                    else
                    {
                        _titleOnline.Visibility = ViewStates.Gone;
                    }
                }
            }
            else
            {
                _titleOnline.Visibility = ViewStates.Gone;
            }

            // The title falls back to the service name when the primary group has no title.
            _title.SetEmojiText((primaryBubbleGroup.Title ?? primaryBubbleGroup.Service.Information.ServiceName), _list);
        }
    }
}

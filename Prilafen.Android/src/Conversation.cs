/*
 * Builds the chat screen of this fragment and wires up its bottom bar. It does this by caching
 * view references, hooking the send, push-to-talk, attach, service-switcher, emoji and
 * bot-keyboard controls, and swapping between a status panel and the message list according to
 * ConversationStatus. The chat being shown is read and written through the static
 * ActiveVisualBubbleGroup, which forwards to Statics, so all instances share it. FindViews must
 * run before HookViews and SetConversationStatus, since both dereference the cached fields without
 * null checks. Compose drafts are kept in _composeBubbleGroups, and a discard dialog removes them
 * together with their attachment preview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;

using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.Accessibility;
using Android.Views.InputMethods;
using Android.Widget;

using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Mobile;
using Prilafen.Framework.Stickers;
using Prilafen.Android.Common;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V4.Content;
using static Prilafen.Android.Common.AndroidUtils;
using Android.Gms.Maps.Model;
using Android.App.Assist;
using Android.Views.TextClassifiers;
using Android.Gms.Maps;
using String = Java.Lang.String;
using Android.Gms.Common.Apis;
using Android.Gms.Location.Places.UI;
using Android.Support.V7.Widget.Helper;
using Uri = Android.Net.Uri;
using System.Runtime.CompilerServices;
using Android.Views.Animations;
using Action = System.Action;
using Android.Gms.Location.Places;

namespace Prilafen.Android {
    public partial class Conversation : global::Android.Support.V4.App.Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate, Conversation.BubbleKeyboard.IBubbleKeyboardDelegate {
        /// <summary>
        /// Casts Activity with `as`, so this is null while the fragment is detached or hosted by
        /// another activity type; callers in this class dereference it directly.
        /// </summary>
        private Prilafen Prilafen {
            get {
                return Activity as Prilafen;
            }
        }

        public ConversationAdapter ConvoAdapter;

        private View _frame;

        private RelativeLayout _conversationFrame;

        public bool _bottomOfList;

        int _realTimeUnreadMessages;

        private ListView _list;
        private CoordinatorLayout _coordinatorLayout;

        private RelativeLayout _layout;

        private RelativeLayout _status;

        private ProgressBar _statusLoading;

        private ImageView _statusEmptyIcon;

        private LinearLayout _bottomBar;

        private TextView _titleOnline;
        private TextView _title;

        private EmojiEditText _message;
        private RelativeLayout _send;
        private ImageView _sendIcon;

        private RelativeLayout _attach;
        private ImageView _attachIcon;

        private RelativeLayout _messageService;
        private ImageView _messageServiceIcon1;
        private ImageView _messageServiceIcon2;

        private PushToTalk _pushToTalk;

        private RelativeLayout _emojiOpen;
        private RelativeLayout _emojiHide;
        private ImageView _emojiOpenImage;

        private RelativeLayout _info;

        private RelativeLayout _previewQuote;
        private ConversationAdapter.BubbleInfo _previewQuoteHolder;
        private StackedImagePreview _previewAttach;

        private RelativeLayout _unreadTab;
        private TextView _unreadTabText;

        public EmojiKeyboard EmojiKeyboard;

        private LinearLayout _typingContainer;

        private View _sync;

        private RelativeLayout _participantRequests;
        private ImageButton _participantRequestsButton;

        /// <summary>
        /// Captured in HookViews from the list's margin layout params; it stays 0 if the list's
        /// layout params are not margin params.
        /// </summary>
        private int _listTopMargin;

        //Indicates if the attach and messageService papermouth buttons have been toggled.
        //When pushing the paper plane, they are toggled using ToggleEnableAndVisible,
        //but pressing them will not toggle them back up - therefore this unholy variable.
        bool _pushToTalkRemovedServiceSwitcher;

        //This gets enabled on ImportantSettingsNotEnabledAlertFragment if there aren't any credentials for the BubbleGroup.
        bool _inputDisabledBecauseServicesNotRegistered;

        //Mention dropdown menu stuff
        private RecyclerView _mentionListView;
        private Dictionary<MentionType, char> _mentionTokens;

        MentionsAdapter _mentionsAdapter;
        LinearLayoutManager _mentionLinearLayoutManager;
        GridLayoutManager _mentionGridLayoutManager;

        AnimatorSet _mentionListAnimation;
        bool _mentionListViewIsScrolling;

        //Keyboard bot stuff
        FrameLayout _botCustomKeyboardContainer;
        RelativeLayout _botSwitchKeyboard;
        ImageView _botSwitchKeyboardIcon;

        /// <summary>
        /// Static accessor that simply delegates to the activity's GetConversation, so the instance
        /// lives wherever the activity keeps it.
        /// </summary>
        public static Conversation Fetch(Prilafen prilafen) {
            return prilafen.GetConversation();
        }

        bool _sendIconEnabled;

        /// <summary>
        /// Starts as NotLoaded; only SetConversationStatus changes it in this code.
        /// </summary>
        public ConversationStatus ConvoStatus = ConversationStatus.NotLoaded;

        /// <summary>
        /// Unix timestamp, compared in whole seconds, of the last time a microphone permission
        /// prompt was opened; used to throttle repeated prompts from quick taps.
        /// </summary>
        private long _recordAudioPermissionLastOpened;
        private BubbleGroup _syncGroup;
        private long _lastTyped;
        private bool _isTyping;
        private VisualBubble _bubbleContext;

        /// <summary>
        /// Sets the conversation's state.
        /// </summary>
        public void SetConversationStatus(ConversationStatus status) {
            // The field is stored before any view is touched, so ConvoStatus reflects the new
            // state even if a view access below throws.
            ConvoStatus = status;

            // Only three states are handled; any other value, such as NotLoaded, leaves the
            // spinner and empty icon as they were, and the else branch below still hides the list.
            switch (status) {
                case ConversationStatus.Loading:
                    _statusLoading.Visibility = ViewStates.Visible;
                    _statusEmptyIcon.Visibility = ViewStates.Gone;
                    break;
                case ConversationStatus.Empty:
                    _statusLoading.Visibility = ViewStates.Gone;
                    _statusEmptyIcon.Visibility = ViewStates.Visible;
                    break;
                case ConversationStatus.Full:
                    _statusLoading.Visibility = ViewStates.Gone;
                    _statusEmptyIcon.Visibility = ViewStates.Gone;
                    break;
            }

            // Full reveals the list and tells the activity to show conversation info; every other
            // status hides list, layout and input and shows the status panel instead.
            if (status == ConversationStatus.Full) {
                Prilafen.ConversationInfoVisibility = true;
                _status.Visibility = ViewStates.Gone;
                _layout.Visibility = ViewStates.Visible;
                _list.Visibility = ViewStates.Visible;
                // Input stays hidden while the chat's services are not registered.
                _bottomBar.Visibility = _inputDisabledBecauseServicesNotRegistered ? ViewStates.Gone : ViewStates.Visible;
            } else {
                Prilafen.ConversationInfoVisibility = false;
                _status.Visibility = ViewStates.Visible;
                _layout.Visibility = ViewStates.Gone;
                _list.Visibility = ViewStates.Gone;
                _bottomBar.Visibility = ViewStates.Gone;
            }
        }

        public AttachmentManager AttachmentManager { get; private set; }

        public void RequestMessageFocus() {
            try {
                _message.RequestFocus();

                // The service lookup can fail to produce an InputMethodManager, in which case only
                // focus is requested; any exception here is logged and swallowed.
                var inputMethodManager = Prilafen.GetSystemService(Context.InputMethodService) as InputMethodManager;
                if (inputMethodManager != null) {
                    // Both a forced show and a forced toggle are issued, one after the other, to
                    // the input method manager.
                    inputMethodManager.ShowSoftInput(_message, ShowFlags.Forced);
                    inputMethodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
                }
            } catch (Exception e) {
                Utils.DebugPrint("Failed to request focus: " + e);
            }
        }

        private void FindViews(View frame) {
            _coordinatorLayout = frame.FindViewById<CoordinatorLayout>(Resource.Id.conversation_coordinator);
            _layout = frame.FindViewById<RelativeLayout>(Resource.Id.conversation_bottom);
            _list = frame.FindViewById<ListView>(Resource.Id.conversation_list);
            _status = frame.FindViewById<RelativeLayout>(Resource.Id.conversation_status);
            _statusLoading = frame.FindViewById<ProgressBar>(Resource.Id.conversation_status_progress_bar);
            _bottomBar = frame.FindViewById<LinearLayout>(Resource.Id.bottom_bar);
            _statusEmptyIcon = frame.FindViewById<ImageView>(Resource.Id.conversation_status_empty_icon);

            // These three views come from the action bar's custom view rather than the fragment
            // frame, so the activity must have set that custom view before FindViews runs.
            _title = ((Prilafen)Activity).SupportActionBar.CustomView.FindViewById<TextView>(Resource.Id.actionbar_title_conversation_title);
            _titleOnline = ((Prilafen)Activity).SupportActionBar.CustomView.FindViewById<TextView>(Resource.Id.actionbar_title_conversation_online);
            _info = ((Prilafen)Activity).SupportActionBar.CustomView.FindViewById<RelativeLayout>(Resource.Id.actionbar_title_conversation_info);

            _sync = frame.FindViewById<View>(Resource.Id.conversation_sync);

            _message = frame.FindViewById<EmojiEditText>(Resource.Id.conversation_message);
            _messageService = frame.FindViewById<RelativeLayout>(Resource.Id.bottombar_message_service);
            _messageServiceIcon1 = frame.FindViewById<ImageView>(Resource.Id.bottombar_message_service_icon_1);
            _messageServiceIcon2 = frame.FindViewById<ImageView>(Resource.Id.bottombar_message_service_icon_2);
            _pushToTalk = frame.FindViewById<PushToTalk>(Resource.Id.conversation_push_to_talk);
            _send = frame.FindViewById<RelativeLayout>(Resource.Id.bottombar_send);
            _sendIcon = frame.FindViewById<ImageView>(Resource.Id.bottombar_send_icon);
            _attach = frame.FindViewById<RelativeLayout>(Resource.Id.bottombar_attach);
            _attachIcon = frame.FindViewById<ImageView>(Resource.Id.bottombar_attach_icon);
            _emojiOpen = frame.FindViewById<RelativeLayout>(Resource.Id.bottombar_emoji_open);
            _emojiHide = frame.FindViewById<RelativeLayout>(Resource.Id.bottombar_emoji_hide);
            _emojiOpenImage = frame.FindViewById<ImageView>(Resource.Id.bottombar_emoji_open_image);

            _typingContainer = frame.FindViewById<LinearLayout>(Resource.Id.conversation_typing_container);

            _previewAttach = frame.FindViewById<StackedImagePreview>(Resource.Id.conversation_preview_attach);
            _previewQuote = frame.FindViewById<RelativeLayout>(Resource.Id.conversation_preview_quote);

            _unreadTab = frame.FindViewById<RelativeLayout>(Resource.Id.conversation_unread_tab);
            _unreadTabText = frame.FindViewById<TextView>(Resource.Id.conversation_unread_tab_text);

            _participantRequests = frame.FindViewById<RelativeLayout>(Resource.Id.conversation_participantrequests);
            _participantRequestsButton = frame.FindViewById<ImageButton>(Resource.Id.conversation_participantrequests_button);

            _mentionListView = frame.FindViewById<RecyclerView>(Resource.Id.conversation_mentions);

            _botCustomKeyboardContainer = frame.FindViewById<FrameLayout>(Resource.Id.conversation_bot_markup_keyboard);

            _botSwitchKeyboard = frame.FindViewById<RelativeLayout>(Resource.Id.bottombar_switch_custom_keyboard);
            _botSwitchKeyboardIcon = frame.FindViewById<ImageView>(Resource.Id.bottombar_switch_custom_keyboard_icon);
        }

        /// <summary>
        /// The platform check comes first, so the active group is never examined before
        /// initialization; either condition alone yields true.
        /// </summary>
        private bool PrilafenNotInitializedOrNullActiveBubbleGroup() {
            if (!Common.AndroidPlatform.Initialized) {
                return true;
            }

            if (ActiveVisualBubbleGroup == null) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Menu item ids for the bubble context menu; each value must stay distinct, because
        /// selection is matched on the id.
        /// </summary>
        const int ContextItemCopy = 1;
        const int ContextItemForward = 2;
        const int ContextItemResend = 3;
        const int ContextItemShare = 4;
        const int ContextItemDelete = 5;
        const int ContextItemLocationCopy = 6;
        const int ContextItemLocationCopyCoords = 7;
        const int ContextItemQuote = 8;
        const int ContextItemConversationSaveToDownloads = 9;

        /// <summary>
        /// Request code identifying the location-picker result when it comes back to this fragment.
        /// </summary>
        const int IntentLocation = 1147;

        /// <summary>
        ///     Provides the functionality to the UI elements of the MAIN view (the conversation view).
        /// </summary>
        private void HookViews() {
            // A plain tap sends the composed message; passing null lets SendMessage work from the
            // field and previews.
            _send.Click += (sender, e) => SendMessage(null);

            // The icon's tag records which drawable it shows; UpdateSendMode(false, false) sets
            // the initial mode before the touch listener below ever consults _currentSendMode.
            _sendIcon.SetTag(Resource.Id.PrilafenImageTag, Resource.Drawable.ic_mic_white_24dp);
            UpdateSendMode(false, false);
            // The touch listener runs alongside the click handler, so a button in send mode still
            // sends on click while this listener returns early.
            _send.SetOnTouchListener(new PushToTalk.Touch((sender, e) => {
                // Touches start push-to-talk only while the icon shows the microphone; in any other
                // mode the touch is ignored here and the click handler sends instead.
                if (_currentSendMode != Resource.Drawable.microphone) {
                    return;
                }
                if (ContextCompat.CheckSelfPermission(Activity, global::Android.Manifest.Permission.RecordAudio) != (int)Permission.Granted) {
                    //If this timespan is <= 1 second, we don't show the noooo dialog, since that's an accidental tap due to the touch delay (100 ms).
                    //The tap likely happened at once, so the application is slow at lodaing.
                    if (Time.GetNowUnixTimestamp() - _recordAudioPermissionLastOpened > 1) {
                        _recordAudioPermissionLastOpened = Time.GetNowUnixTimestamp();
                        //You don't get the rationale dialog if it's the first time (ShouldShowRequestPermissionRationale returns false first time,
                        //and when don't show again has been selected.)
                        if (!ActivityCompat.ShouldShowRequestPermissionRationale(Activity, global::Android.Manifest.Permission.RecordAudio)) {
                            Permissions.OpenPermissionRationale(Activity, Permissions.Permission.VoiceRecording);
                        } else {
                            // Requests the permission directly with request code 474; the result
                            // arrives in the activity's permission callback under that code.
                            ActivityCompat.RequestPermissions(Activity, new[] { global::Android.Manifest.Permission.RecordAudio }, 474);
                        }
                    }
                    // Without the permission the touch never reaches push-to-talk, whether or not
                    // a prompt was shown.
                    return;
                }
                // Forwards the raw motion event to push-to-talk, wrapped in new args already
                // marked as handled.
                _pushToTalk.OnPttTouch(sender, new View.TouchEventArgs(true, e));
            }));
            _pushToTalk.RegisterButton(_send);

            // While recording, the text field and both emoji buttons are hidden; the service
            // switcher is hidden only if it was visible, and the flag remembers that so the hide
            // callback restores it.
            _pushToTalk.RegisterAdditionalShow(() => {
                _message.Visibility = ViewStates.Gone;
                _emojiHide.Visibility = ViewStates.Gone;
                _emojiOpen.Visibility = ViewStates.Gone;
                if (_messageService.Visibility == ViewStates.Visible) {
                    _messageService.Visibility = ViewStates.Gone;
                    _pushToTalkRemovedServiceSwitcher = true;
                }
            });
            _pushToTalk.RegisterAdditionalHide(() => {
                _message.Visibility = ViewStates.Visible;
                // Exactly one of the two emoji buttons is restored, chosen by the
                // HideEmojiKeyboard setting.
                if (Statics.Settings.HideEmojiKeyboard) {
                    _emojiHide.Visibility = ViewStates.Visible;
                } else {
                    _emojiOpen.Visibility = ViewStates.Visible;
                }
                if (_pushToTalkRemovedServiceSwitcher) {
                    _messageService.Visibility = ViewStates.Visible;
                    _pushToTalkRemovedServiceSwitcher = false;
                }
            });

            _message.DisableAutoFillIfNeeded();

            _attach.SetOnClickListener(new AndroidUtils.ButtonClicked(() => {
                AttachmentManager.Show(ActiveVisualBubbleGroup);
            }));

            // ReSharper disable once ConvertToLocalFunction
            Action<RelativeLayout> showSwitchServiceMenu = (anchor) => {
                var group = ActiveVisualBubbleGroup;
                var unifiedGroup = group as UnifiedBubbleGroup;
                if (unifiedGroup == null) {
                    return;
                }

                // Materialized once with ToList so the lazy iterator and its attachment check are
                // not re-run on each Count below.
                var availableServices = GetSendableServices(unifiedGroup, BubbleGroupManager.FindAllInnerWithRegisteredService(unifiedGroup)).ToList();

                // With two or fewer sendable services there is no popup; the sending group moves
                // to whatever GetNextSendingGroup returns, and nothing changes if that is null.
                if (availableServices.Count() <= 2) {
                    var next = GetNextSendingGroup(unifiedGroup);
                    if (next != null) {
                        unifiedGroup.SendingGroup = next;
                        SetServiceSwitch(unifiedGroup, false);
                    }
                    return;
                }

                var pw = new global::Android.Support.V7.Widget.ListPopupWindow(Prilafen);
                pw.AnchorView = anchor;

                var serviceSwitchertItems = new List<ServiceSwitcherItem>();
                //Inefficient to recalculate every time, but not done often, so no effect whatsoever.
                foreach (var innerGroup in availableServices) {
                    // True when this inner group's service appears only once among the choices; it
                    // decides whether the subtitle needs the group title to tell entries apart.
                    bool unifiedGroupHasNoSameServices = availableServices.Count(x => x.Service == innerGroup.Service) == 1;
                    var entry = new ServiceSwitcherItem() {
                        Service = innerGroup.Service,
                        ServiceBubbleGroup = innerGroup,
                        ServiceIsCurrent = innerGroup == unifiedGroup.SendingGroup,
                        ServiceSubtitle = AssembleBubbleGroupSelectionTitle(innerGroup, unifiedGroupHasNoSameServices, true)
                    };
                    serviceSwitchertItems.Add(entry);
                }

                var adapter = new ServiceSwitcherAdapter(Prilafen, serviceSwitchertItems);
                pw.SetAdapter(adapter);

                pw.SetOnItemClickListener(new AndroidUtils.AdapterViewOnItemClickListener((parent, view, position, id) => {
                    pw.Dismiss();
                    // The clicked position indexes serviceSwitchertItems directly, which holds
                    // because the adapter was built from this same list in the same order.
                    var tag = serviceSwitchertItems[position];
                    unifiedGroup.SendingGroup = tag.ServiceBubbleGroup;
                    SetServiceSwitch(unifiedGroup, false);
                }));

                pw.Height = ViewGroup.LayoutParams.WrapContent;

                var maxWidth = AndroidUtils.MeasureAdapterWidth(adapter);
                pw.Width = maxWidth;
                // Shifts the popup left so its right edge lines up with the service button; e.g. a
                // 300 px wide list over a 48 px button gives an offset of -252.
                pw.HorizontalOffset = -(maxWidth - _messageService.Width);
                // Integer division runs first: an anchor 49 px tall gives 24, halved to 12, so the
                // popup is raised by 12 px, about a quarter of the anchor height.
                pw.VerticalOffset = -(int)(0.5 * (anchor.Height / 2));
                pw.Modal = true;
                pw.Show();
            };

            _messageService.Click += (sender, e) => showSwitchServiceMenu(_messageService);

            _message.TextChanged += TextChanged;
            _message.AfterTextChanged += AfterTextChanged;

            // The emoji keyboard is built lazily on the first tap from the stored frame, then
            // toggled on this and later taps.
            _emojiOpen.Click += (sender, e) => {
                if (EmojiKeyboard == null) {
                    HookKeyboard(_frame);
                }
                EmojiKeyboard.Toggle();
            };

            // Touching the text field closes the emoji keyboard; Handled is left false so the
            // field still gets the touch for focus and cursor placement.
            _message.Touch += (sender, e) => {
                if (EmojiKeyboard != null) {
                    EmojiKeyboard.Close();
                }
                e.Handled = false;
            };

            // Only the IME Send action is consumed here; other editor actions fall through to
            // default handling.
            _message.EditorAction += (sender, e) => {
                if (e.ActionId == ImeAction.Send) {
                    SendMessage(null);
                    e.Handled = true;
                } else {
                    e.Handled = false;
                }
            };
            _message.SetOnCreateInputConnection(new ImageKeyboardEditText());

            _unreadTab.Click += (sender, e) => {
                ScrollToBottom();
            };
            if (_list.LayoutParameters is ViewGroup.MarginLayoutParams marginLayoutParams) {
                _listTopMargin = marginLayoutParams.TopMargin;
            }

            // Swaps between the bot's custom keyboard and the soft keyboard; when opening the
            // custom one, the soft keyboard is hidden first so both are never up together.
            _botSwitchKeyboard.Click += (sender, e) => {
                if (_botCustomKeyboardContainer.Visibility == ViewStates.Visible) {
                    BubbleKeyboard.HideCustomKeyboard(this, true);
                    AndroidUtils.ShowKeyboard(Prilafen, _message);
                } else {
                    AndroidUtils.HideKeyboard(Prilafen, Prilafen.Window, null);
                    BubbleKeyboard.ShowCustomKeyboard(this);
                }
            };

            // In night mode the bottom bar, hint text and icons are recolored here once, at hook
            // time, rather than through theme resources.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes) {
                _bottomBar.SetBackgroundColor(Resources.GetColor(Resource.Color.colorDarkPrimary));
                _message.SetHintTextColor(Resources.GetColor(Resource.Color.colorLightSecondary));
                _emojiOpenImage.InvertColors();
                _attachIcon.InvertColors();
                _sendIcon.InvertColors();
                _statusEmptyIcon.InvertColors();
                _botSwitchKeyboardIcon.InvertColors();
                _messageServiceIcon1.SetBackgroundResource(Resource.Drawable.service_background_inverted);
                _messageServiceIcon2.SetBackgroundResource(Resource.Drawable.service_background_inverted);
            }
        }

        /// <summary>
        /// Lazy iterator over registered inner groups. When a pending attachment preview exists for
        /// this unified group, a group is yielded only if its service can forward every previewed
        /// bubble, i.e. the count of forwardable bubbles equals the array length. Without a
        /// preview, all registered groups are yielded.
        /// </summary>
        static IEnumerable<BubbleGroup> GetSendableServices(UnifiedBubbleGroup unifiedGroup, IEnumerable<BubbleGroup> registeredGroups) {
            var preview = _previewsAttach.FirstOrDefault(x => x.BubbleGroup == unifiedGroup);
            bool hasAttachment = preview != null;

            foreach (var group in registeredGroups) {
                if (hasAttachment) {
                    if (preview.Bubbles.Count(bubble => NewMessage.CanForward(group.Service, bubble)) == preview.Bubbles.Length) {
                        yield return group;
                    }
                } else {
                    yield return group;
                }
            }
        }

        /// <summary>
        /// Returns null for unified groups. When the service occurs once, the text is the service
        /// name, or empty when subtitleOnly is set. Otherwise it is the group title in parentheses,
        /// falling back to the service name. A non-blank legible id is then appended after the
        /// localized connector; e.g. subtitleOnly with a unique service and id X yields a leading
        /// space, the connector, a space and X.
        /// </summary>
        string AssembleBubbleGroupSelectionTitle(BubbleGroup group, bool unifiedGroupHasNoSameServices, bool subtitleOnly = false) {
            if (group is UnifiedBubbleGroup) {
                return null;
            }
            string serviceName = group.Service.Information.ServiceName;
            string serviceDisplayName = group.Service.Information.ServiceName;
            // Whitespace-only ids count as absent, so no connector is appended for them.
            string legibleId = string.IsNullOrWhiteSpace(group.LegibleId) ? null : group.LegibleId;

            string serviceText;
            if (unifiedGroupHasNoSameServices) {
                serviceText = subtitleOnly ? string.Empty : serviceDisplayName;
            } else {
                var title = group.Title ?? serviceName;
                if (subtitleOnly) {
                    serviceText = $" ({title})";
                } else {
                    serviceText = $"{serviceDisplayName} ({title})";
                }
            }

            if (legibleId != null) {
                var forString = Resources.GetString(Resource.String.conversation_service_switcher_for);
                serviceText = $"{serviceText} {forString} {legibleId}";
            }
            return serviceText;
        }

        public void SetMessageText(string text) {
            _message.SetEmojiText(text, _list, null);
        }

        private void DisplayMessageComposeFailed() {
            var builder = new global::Android.Support.V7.App.AlertDialog.Builder(Prilafen);
            builder.SetMessage(Resource.String.alert_message_compose_failed_message);
            builder.SetPositiveButton(Resource.String.common_ok, (sender, e) => { });
            builder.Show();
        }

        /// <summary>
        /// Returns true only when a discard dialog was shown for a compose draft; the caller should
        /// then wait, because callback runs only if the user chooses discard and never on cancel.
        /// False means there was nothing to confirm.
        /// </summary>
        public bool DisplayDiscardMessageComposeIfNeeded(Action callback) {
            if (ActiveVisualBubbleGroup is ComposeBubbleGroup) {
                var builder = new global::Android.Support.V7.App.AlertDialog.Builder(Prilafen);
                builder.SetMessage(Resource.String.alert_message_compose_discard_message);
                builder.SetPositiveButton(Resource.String.common_discard, (sender, e) => {
                    // The active group is re-read when the button is pressed, and cleanup runs in
                    // order: leave the conversation if active, drop its attachment preview, then
                    // forget the draft before invoking the callback.
                    var compose = ActiveVisualBubbleGroup;
                    RemoveConversationIfActive(compose);
                    RemovePreviewAttach(compose, true);
                    RemoveComposeBubbbleGroup(compose as ComposeBubbleGroup);
                    callback();
                });
                builder.SetNegativeButton(Resource.String.common_cancel, (sender, e) => {

                });
                builder.Show();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers the new draft so it can later be found and removed by
        /// RemoveComposeBubbbleGroup.
        /// </summary>
        public ComposeBubbleGroup AddComposeBubbleGroup(NewBubble newBubble, Contact.ID[] ids, string title) {
            var bubbleGroup = new ComposeBubbleGroup(newBubble, ids, title);
            _composeBubbleGroups.Add(bubbleGroup);
            return bubbleGroup;
        }

        public void RemoveComposeBubbbleGroup(ComposeBubbleGroup composeBubbleGroup) {
            _composeBubbleGroups.Remove(composeBubbleGroup);
        }

        private bool _conversationSupportsAudio;

        /// <summary>
        /// Static wrapper over Statics, so reading or assigning it changes the active chat for
        /// every Conversation instance at once.
        /// </summary>
        static BubbleGroup ActiveVisualBubbleGroup {
            get => Statics.ActiveVisualBubbleGroup;
            set => Statics.ActiveVisualBubbleGroup = value;
        }
    }
}

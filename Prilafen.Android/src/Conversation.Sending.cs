/*
 * Sends what the user composes in a conversation and keeps the compose box, typing state and sync
 * indicator in step with the active group. SendMessage reads the text box and any attachment or
 * quote preview held for the active group and builds bubbles from them. It sends them through
 * BubbleManager.SendCompose for a ComposeBubbleGroup and through BubbleManager.Send for other
 * groups. AfterTextChanged and SendTypingPause share _isTyping and _lastTyped to send typing and
 * pause bubbles, Sync uses _syncGroup and _syncLock to avoid overlapping syncs, and
 * _bubbleGroupWorkingMessages keeps one draft per group ID. PreHookKeyboard must run before
 * HookKeyboard, because HookKeyboard reads the _conversationFrame it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Android.Content;
using Android.Support.V4.View;
using Android.Views.InputMethods;
using Android.Gms.Location.Places.UI;
using IPlace = Android.Gms.Location.Places.IPlace;
using Android.Support.V7.Widget;
using Android.Gms.Location.Places;

namespace Prilafen.Android
{
    public partial class Conversation : Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate, Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
    {
        /// <summary>
        /// Sends the active group's pending attachment previews first, then the typed text or
        /// bubbleToSendOverride. Because it is async void, callers cannot await it, and the active
        /// group can change while it waits on sends and delays.
        /// </summary>
        private async void SendMessage(TextBubble bubbleToSendOverride = null)
        {
            BubbleGroup activeGroup = ActiveVisualBubbleGroup;
            // Snapshot of the box text taken before any await. The check before the final send
            // compares it with the live text to see whether the user typed more in the meantime.
            string textToSend = string.Copy(_message.Text);
            bool hasSentCompose = false;
            List<VisualBubble> previewsStillToBeSent = new List<VisualBubble>();
            // Null when no attachment preview is queued for this group. The quote lookup below
            // works the same way for quote previews.
            var hasPreview = _previewsAttach.FirstOrDefault(x => x.BubbleGroup == activeGroup);

            var hasQuote = _previewsQuote.FirstOrDefault(x => x.BubbleGroup == activeGroup);
            // Copies every quoted field onto the outgoing bubble and then hides and removes the
            // quote preview. Run it at most once per send: the preview loop sets hasQuote to null
            // after using it, so the text-bubble step skips it.
            Action<VisualBubble> applyQuote = new Action<VisualBubble>(visualBubbleToSend =>
            {
                var q = hasQuote.VisualBubbleQuoted;
                visualBubbleToSend.HasQuotedThumbnail = q.HasQuotedThumbnail;
                visualBubbleToSend.QuotedAddress = q.QuotedAddress;
                visualBubbleToSend.QuotedContext = q.QuotedContext;
                visualBubbleToSend.QuotedIdService = q.QuotedIdService;
                visualBubbleToSend.QuotedIdService2 = q.QuotedIdService2;
                visualBubbleToSend.QuotedLocationLatitude = q.QuotedLocationLatitude;
                visualBubbleToSend.QuotedLocationLongitude = q.QuotedLocationLongitude;
                visualBubbleToSend.QuotedSeconds = q.QuotedSeconds;
                visualBubbleToSend.QuotedThumbnail = q.QuotedThumbnail;
                visualBubbleToSend.QuotedThumbnailDownloadFailed = q.QuotedThumbnailDownloadFailed;
                visualBubbleToSend.QuotedThumbnailTransfer = q.QuotedThumbnailTransfer;
                visualBubbleToSend.QuotedType = q.QuotedType;

                HidePreviewQuote();
                RemovePreviewQuote(activeGroup);
            });
            // Attachment branch. For a compose group, only the first preview bubble goes into the
            // ComposeBubble that creates the conversation.
            if (hasPreview != null)
            {
                ComposeBubble composeBubble = null;
                if (activeGroup is ComposeBubbleGroup)
                {
                    composeBubble = new ComposeBubble(Framework.Time.GetNowUnixTimestamp(),
                        Bubble.BubbleDirection.OUTGOING,
                        hasPreview.Bubbles[0].Service,
                        hasPreview.Bubbles[0], (activeGroup as ComposeBubbleGroup).Ids);
                    // The first preview is skipped because it already rides inside composeBubble.
                    // For example, 3 previews give 1 compose bubble and 2 entries in
                    // previewsStillToBeSent, and those two are sent only by the final non-compose
                    // branch.
                    bool first = true;
                    foreach (VisualBubble previewBubble in hasPreview.Bubbles)
                    {
                        if (first)
                        {
                            first = false;
                        }
                        else
                        {
                            previewsStillToBeSent.Add(previewBubble);
                        }
                    }

                    // Marks the compose step as already used, so the text is not wrapped in a
                    // second ComposeBubble further down.
                    hasSentCompose = true;
                }

                _message.Text = string.Empty;
                // A null draft makes LoadWorkingMessage return early, so the sent text does not
                // come back when the group is reopened.
                _bubbleGroupWorkingMessages[activeGroup.ID] = null;

                HidePreviewAttach();
                // Only non-compose groups drop the preview right away. For a compose group,
                // removal waits for the send result, because the failure path removes it with the
                // extra true argument.
                if (!(activeGroup is ComposeBubbleGroup))
                {
                    RemovePreviewAttach(activeGroup);

                    // With DisableNoMedias set, each attachment path is handed to Android's
                    // MediaScannerConnection.ScanFile so the files are indexed.
                    if (Statics.Settings.DisableNoMedias)
                    {
                        MediaScannerConnection.ScanFile(Prilafen, hasPreview.Bubbles.Select(x => (MediaUtils.GetPath(x))).ToArray(), null, null);
                    }
                }
                if (hasPreview.Image != null)
                {
                    // The preview thumbnail bitmap is not used after this point, so its native
                    // memory is released.
                    hasPreview.Image.Recycle();
                }

                if (activeGroup is ComposeBubbleGroup)
                {
                    // On failure the compose conversation is torn down and the method returns, so
                    // any typed text is not sent.
                    bool composeSent = await BubbleManager.SendCompose(composeBubble, activeGroup as ComposeBubbleGroup);
                    if (ConvoAdapter != null)
                    {
                        ConvoAdapter.UpdateConversation();
                    }
                    Conversations.Fetch(Prilafen).ConvosAdapter.UpdateConversations();
                    if (!composeSent)
                    {
                        DisplayMessageComposeFailed();
                        RemoveConversationIfActive(ActiveVisualBubbleGroup);
                        RemovePreviewAttach(ActiveVisualBubbleGroup, true);
                        RemoveComposeBubbbleGroup(ActiveVisualBubbleGroup as ComposeBubbleGroup);
                        Prilafen.PersistSlidingMenuState();
                        return;
                    }
                    RemovePreviewAttach(ActiveVisualBubbleGroup);
                    if (Statics.Settings.DisableNoMedias)
                    {
                        MediaScannerConnection.ScanFile(Prilafen, hasPreview.Bubbles.Select(x => (MediaUtils.GetPath(x))).ToArray(), null, null);
                    }
                }
                else
                {
                    // Previews go out one at a time, 100 ms apart. A quote goes on the first
                    // preview only when there is no text; otherwise it stays for the text bubble.
                    foreach (VisualBubble previewBubble in hasPreview.Bubbles)
                    {
                        if (string.IsNullOrWhiteSpace(textToSend) && hasQuote != null)
                        {
                            applyQuote(previewBubble);
                            hasQuote = null;
                        }
                        BubbleManager.Send(previewBubble);
                        await Utils.Delay(100);
                    }
                }
            }

            // Whitespace-only text with no override ends the send here, after any attachments have
            // already gone.
            if (string.IsNullOrWhiteSpace(textToSend) && bubbleToSendOverride == null)
            {
                return;
            }

            // After a compose send, waits one second and re-reads the active group, so the text
            // targets whatever group is active then instead of the ComposeBubbleGroup captured at
            // the start.
            if (activeGroup is ComposeBubbleGroup && hasSentCompose)
            {
                await Utils.Delay(1000);
                activeGroup = ActiveVisualBubbleGroup;
            }

            // The group from GetSending supplies the Address, IsParty, Service and IsExtendedParty
            // values used for the outgoing bubble.
            var sendingGroup = BubbleGroupManager.GetSending(activeGroup);
            Bubble bubbleToSend;
            if (bubbleToSendOverride != null)
            {
                bubbleToSend = bubbleToSendOverride;
            }
            else
            {
                bubbleToSend = new TextBubble(Framework.Time.GetNowUnixTimestamp(),
                    Bubble.BubbleDirection.OUTGOING, sendingGroup.Address, null, sendingGroup.IsParty,
                    sendingGroup.Service,
                    textToSend, null);
            }
            if (hasQuote != null)
            {
                TextBubble vb = bubbleToSend as TextBubble;
                applyQuote(vb);
            }

            // Reads MentionSpan spans from the formatted text. Each span becomes markup measured
            // in characters, and it is kept only if the span still covers exactly Mention.Length
            // characters. For example, a mention of length 4 that the user cut to 3 characters
            // gives 3 ≠ 4 and is dropped.
            SpannableStringBuilder builder = new SpannableStringBuilder(_message.TextFormatted);
            Java.Lang.Object[] mentions = builder.GetSpans(0, builder.Length(),
                Java.Lang.Class.FromType(typeof(MentionSpan)));

            if (mentions.Count() > 0)
            {
                bubbleToSend.BubbleMarkups = new List<BubbleMarkup>();
                foreach (Java.Lang.Object mspan in mentions)
                {
                    int start = builder.GetSpanStart(mspan);
                    int length = builder.GetSpanEnd(mspan) - start;
                    if (mspan is MentionSpanUsername)
                    {
                        MentionSpanUsername m = mspan as MentionSpanUsername;
                        if (m != null && m.Mention.Length == length)
                        {
                            bubbleToSend.BubbleMarkups.Add(new BubbleMarkupMentionUsername()
                            {
                                Offset = start,
                                Length = length,
                                Address = m.Address
                            });
                        }
                    }
                    else if (mspan is MentionSpanName)
                    {
                        MentionSpanName m = mspan as MentionSpanName;
                        if (m != null && m.Mention.Length == length)
                        {
                            bubbleToSend.BubbleMarkups.Add(new InputBubbleMarkupMentionName()
                            {
                                Offset = start,
                                Length = length,
                                Address = m.Address
                            });
                        }
                    }
                    else if (mspan is MentionSpanBotCommand)
                    {
                        MentionSpanBotCommand m = mspan as MentionSpanBotCommand;
                        if (m != null && m.Mention.Length == length)
                        {
                            // Bot-command markup records only position and length, with no
                            // Address.
                            bubbleToSend.BubbleMarkups.Add(new BubbleMarkupBotCommand()
                            {
                                Offset = start,
                                Length = length
                            });
                        }
                    }
                }
            }

            if (sendingGroup.IsExtendedParty)
            {
                bubbleToSend.ExtendedParty = true;
            }

            // The compose group has not been created by an attachment yet, so the text bubble
            // itself is wrapped in a ComposeBubble to start the conversation.
            if ((activeGroup is ComposeBubbleGroup) && !hasSentCompose)
            {
                bubbleToSend = new ComposeBubble(Framework.Time.GetNowUnixTimestamp(),
                    Bubble.BubbleDirection.OUTGOING, bubbleToSend.Service, bubbleToSend as VisualBubble,
                    (activeGroup as ComposeBubbleGroup).Ids);
            }

            // The box and draft are cleared only if they still hold the snapshot text. Anything
            // typed during the awaits above is left in place.
            if (textToSend == _message.Text)
            {
                _message.Text = string.Empty;
                _bubbleGroupWorkingMessages[activeGroup.ID] = null;
            }

            if (activeGroup is ComposeBubbleGroup)
            {
                // The result is not checked here, unlike the attachment compose path. Both
                // adapters are refreshed either way.
                await BubbleManager.SendCompose(bubbleToSend as ComposeBubble, activeGroup as ComposeBubbleGroup);
                if (ConvoAdapter != null)
                {
                    ConvoAdapter.UpdateConversation();
                }
                Conversations.Fetch(Prilafen).ConvosAdapter.UpdateConversations();
            }
            else
            {
                // Queued previews are sent before the text, each 100 ms apart, so the text follows
                // the attachments.
                if (previewsStillToBeSent.Any())
                {
                    foreach (VisualBubble previewBubble in previewsStillToBeSent)
                    {
                        BubbleManager.Send(previewBubble);
                        await Utils.Delay(100);
                    }
                }
                BubbleManager.Send(bubbleToSend);
            }
        }

        /// <summary>
        /// Starts a background sync of the active group. With wait, it delays 1.5 s and gives up if
        /// the user has switched groups. If the same group is already syncing, it only re-shows the
        /// indicator.
        /// </summary>
        private async void Sync(bool wait = false, bool force = false)
        {
            if (ActiveVisualBubbleGroup == null)
            {
                return;
            }
            if (wait)
            {
                var tempActiveGroup = ActiveVisualBubbleGroup;
                await Utils.Delay(1500);
                if (tempActiveGroup != ActiveVisualBubbleGroup)
                {
                    return;
                }
            }

            if (_syncGroup != null && _syncGroup == ActiveVisualBubbleGroup)
            {
                if (_sync != null)
                {
                    _sync.Visibility = ViewStates.Visible;
                }
                return;
            }

            // Runs off the UI thread. C# does not allow await inside a lock, so the sync is
            // blocked on with Wait() while the lock is held, and later calls queue on _syncLock.
            Task.Factory.StartNew(async () =>
            {
                // We don't want to double-sync the very same group, so we lock here.
                lock (_syncLock)
                {
                    try
                    {
                        _syncGroup = ActiveVisualBubbleGroup;

                        if (Prilafen != null)
                        {
                            Prilafen.RunOnUiThread(() =>
                            {
                                if (_sync != null)
                                {
                                    _sync.Visibility = ViewStates.Visible;
                                }
                            });
                        }
                        BubbleGroupSync.Sync(ActiveVisualBubbleGroup, force).Wait();
                    }
                    finally
                    {
                        // Runs even if the sync throws, so the indicator is hidden and _syncGroup
                        // is cleared, which lets the next Sync call run.
                        if (Prilafen != null)
                        {
                            Prilafen.RunOnUiThread(() =>
                            {
                                if (_sync != null)
                                {
                                    _sync.Visibility = ViewStates.Gone;
                                }
                            });
                        }
                        _syncGroup = null;
                    }
                }
            });
        }

        /// <summary>
        /// Stores the conversation frame and registers the emoji keyboard height observer. Each
        /// change in keyboard visibility refreshes the send button and the service switch.
        /// </summary>
        private void PreHookKeyboard(View frame)
        {
            _conversationFrame = frame.FindViewById<RelativeLayout>(Resource.Id.layout_conversation_frame);
            EmojiKeyboard.RegisterKeyboardHeightObserver(_conversationFrame, () => EmojiKeyboard);
            Keyboard.RegisterChange(showing =>
            {
                ToggleSend(showing);
                ToggleServiceSwitch(ActiveVisualBubbleGroup);
            });
        }

        /// <summary>
        /// Needs _conversationFrame from PreHookKeyboard. The callback switches the emoji button
        /// icon between its keyboard and emoji images.
        /// </summary>
        private void HookKeyboard(View frame)
        {
            EmojiKeyboard = new EmojiKeyboard(Prilafen, _conversationFrame, _message, frame.FindViewById<LinearLayout>(Resource.Id.panel_emojis),
                isShowing => _emojiOpenImage.SetImageResource(isShowing ? Resource.Drawable.conversation_attach_keyboard : Resource.Drawable.conversation_emojis));
        }

        /// <summary>
        /// Acts only when the given group is the active one. It clears the selection and loads an
        /// empty conversation in its place.
        /// </summary>
        public void RemoveConversationIfActive(BubbleGroup group)
        {
            if (ActiveVisualBubbleGroup != null && ActiveVisualBubbleGroup == group)
            {
                ActiveVisualBubbleGroup = null;
                // The removed conversation's draft goes with it.
                _message.Text = "";
                CurrentConversationSetting.SaveSaved(ActiveVisualBubbleGroup);
                ConversationLoad((BubbleGroup)null, false, true);
            }
        }

        /// <summary>
        /// Static, so it can be called without a live fragment. The removal is queued in
        /// ScheduleOnResume and applied to the Conversation instance that runs those actions.
        /// </summary>
        public static void ScheduleRemoveConversationIfActive(BubbleGroup group)
        {
            ScheduleOnResume.Add(conversation =>
            {
                conversation.RemoveConversationIfActive(group);
            });
        }

        /// <summary>
        /// Queues a reassignment of the list's adapter, applied when the ScheduleOnResume actions
        /// run.
        /// </summary>
        public static void ScheduleResetAdapter()
        {
            ScheduleOnResume.Add(conversation =>
            {
                conversation._list.Adapter = conversation.ConvoAdapter;
            });
        }

        /// <summary>
        /// Does nothing if no group is open or no adapter exists yet.
        /// </summary>
        public void UpdateTyping()
        {
            if (ActiveVisualBubbleGroup == null)
            {
                return;
            }
            if (ConvoAdapter == null)
            {
                return;
            }
            ConvoAdapter.UpdateTyping();
        }

        /// <summary>
        /// Sends a TypingBubble with its flag false and resets _lastTyped to 0 and _isTyping to
        /// false. Clearing _isTyping also stops the watcher loop started in AfterTextChanged.
        /// </summary>
        public void SendTypingPause(BubbleGroup group)
        {
            Action pause = new Action(() =>
            {
                Utils.DebugPrint("******** Sending pause.");
                var a = new TypingBubble(Framework.Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.OUTGOING,
                    group.Address, group.IsParty, group.Service, false);
                if (group.IsExtendedParty)
                {
                    a.ExtendedParty = true;
                }
                BubbleManager.Send(a);
                _lastTyped = 0;
                _isTyping = false;
            });


            // Sends only while typing is being reported, and only for a real conversation (not
            // Unified or Compose) whose service is running and supports TypingBubble.
            if (_isTyping && group != null && !(group is UnifiedBubbleGroup) && !(group is ComposeBubbleGroup) &&
                ServiceManager.IsRunning(group.Service) &&
                group.Service.Information.DoesSupport(typeof(TypingBubble)))
            {
                pause();
            }
        }

        /// <summary>
        /// Typing state machine driven by each text edit. An empty box sends a pause. The first
        /// keystroke after more than 2 s of quiet sends typing and starts a watcher; any other
        /// keystroke only stamps _lastTyped.
        /// </summary>
        private void AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            ToggleSend(Keyboard.Showing);

            var group = BubbleGroupManager.GetSending(ActiveVisualBubbleGroup);
            if (group == null || !ServiceManager.IsRunning(group.Service) ||
                !group.Service.Information.DoesSupport(typeof(TypingBubble)) ||
                group is ComposeBubbleGroup)
            {
                return;
            }

            if (string.IsNullOrEmpty(_message.Text))
            {
                SendTypingPause(group);
                return;
            }

            // Despite its name, sendPause sends nothing. It records this keystroke's time in
            // _lastTyped, which the watcher loop reads.
            Action sendPause = new Action(() =>
            {
                _lastTyped = Framework.Time.GetNowUnixTimestamp();
            });

            // After a pause resets _lastTyped to 0, the gap is always over 2, so the next
            // keystroke reports typing again.
            if (!_isTyping && (Framework.Time.GetNowUnixTimestamp() - _lastTyped > 2))
            {
                Utils.DebugPrint("******** Sending typing...");
                _isTyping = true;

                sendPause();

                Action sendTyping = new Action(() =>
                {
                    var a = new TypingBubble(Framework.Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.OUTGOING,
                        group.Address, group.IsParty, group.Service, true);
                    if (group.IsExtendedParty)
                    {
                        a.ExtendedParty = true;
                    }
                    BubbleManager.Send(a);
                });

                sendTyping();

                // Watcher loop that wakes once a second. For example, keystrokes at t=100 and
                // t=101 followed by nothing give 104−101=3>2 at t=104, so a pause is sent. Because
                // of ++counter > 10, typing is re-sent on the 11th pass while the user keeps
                // typing.
                Task.Factory.StartNew(async () =>
                {
                    int counter = 0;
                    while (true)
                    {
                        if (!_isTyping)
                        {
                            Utils.DebugPrint("Inactivity pause task is redundant. Exiting!");
                            break;
                        }

                        if (!ServiceManager.IsRunning(group.Service))
                        {
                            Utils.DebugPrint("Inactivity pause task encountered a down service. Exiting..");
                            break;
                        }
                        if (Framework.Time.GetNowUnixTimestamp() - _lastTyped > 2)
                        {
                            Utils.DebugPrint("We haven't typed for the last two seconds...");
                            SendTypingPause(group);
                            break;
                        }

                        if (++counter > 10)
                        {
                            Utils.DebugPrint("We're still typing after 10 seconds.... resending typing bubble...");
                            sendTyping();
                            counter = 0;
                        }
                        await Utils.Delay(1000);
                    }
                });
            }
            else
            {
                sendPause();
            }
        }

        /// <summary>
        /// Passes the changed text and cursor position to the mentions adapter so it can search for
        /// a username or hashtag.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_mentionsAdapter != null)
            {
                _mentionsAdapter.SearchUsernameOrHashtag(e.Text, _message.SelectionStart);
            }
        }

        /// <summary>
        /// Restores the draft tuple of text, selection start and selection end. A null text leaves
        /// the box alone. An end of -1 places only the cursor, and a start of -1 sets no selection
        /// at all.
        /// </summary>
        public void LoadWorkingMessage()
        {
            if (ActiveVisualBubbleGroup == null)
            {
                return;
            }
            if (!_bubbleGroupWorkingMessages.ContainsKey(ActiveVisualBubbleGroup.ID))
            {
                return;
            }

            var x = _bubbleGroupWorkingMessages[ActiveVisualBubbleGroup.ID];
            if (x == null)
            {
                return;
            }

            if (x.Item1 != null)
            {
                _message.SetText(x.Item1, TextView.BufferType.Editable);
            }

            if (x.Item2 != -1 && x.Item3 != -1)
            {
                _message.SetSelection(x.Item2, x.Item3);
            }
            else if (x.Item2 != -1)
            {
                _message.SetSelection(x.Item2);
            }
        }

        public void SaveWorkingMessage()
        {
            if (ActiveVisualBubbleGroup == null)
            {
                return;
            }

            // Saves the box's Editable together with the selection bounds, keyed by group ID and
            // read back by LoadWorkingMessage.
            _bubbleGroupWorkingMessages[ActiveVisualBubbleGroup.ID] = Tuple.Create(_message.EditableText,
                _message.SelectionStart, _message.SelectionEnd);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Without this flag the fragment would not receive options-menu callbacks, including
            // the overflow item handled below.
            HasOptionsMenu = true;
        }

        /// <summary>
        /// Overflow opens details for the active group but does nothing for no group or a compose
        /// group. The method returns false on every path.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.ConversationOverflow)
            {
                var groupToPresentDetails = ActiveVisualBubbleGroup;
                if (groupToPresentDetails == null)
                {
                    return false;
                }
                if (groupToPresentDetails is ComposeBubbleGroup)
                {
                    return false;
                }
                var groupService = groupToPresentDetails.Service;
                if (!groupToPresentDetails.IsParty)
                {
                    // A solo chat with any inner group whose service implements IUserInformation
                    // and is running opens SoloOptions through the static SoloOptionsArgs.Group.
                    // Otherwise it opens the gallery with the group ID as an extra.
                    bool hasChildConversations = Enumerable.ToList(Enumerable.Where(BubbleGroupManager.GetInner(groupToPresentDetails), x => (x.Service is IUserInformation) && ServiceManager.IsRunning(x.Service))).Any();
                    var nextScreen = new Intent();
                    Type nextScreenType;
                    if (hasChildConversations)
                    {
                        nextScreenType = typeof(SoloOptions);
                        SoloOptionsArgs.Group = groupToPresentDetails;
                    }
                    else
                    {
                        nextScreenType = typeof(ConversationGallery);
                        nextScreen.PutExtra("ConversationAnimation", true);
                        nextScreen.PutExtra("BubbleGroupId", groupToPresentDetails.ID);
                    }
                    nextScreen.SetClass(Prilafen, nextScreenType);
                    Prilafen.StartActivity(nextScreen);
                    Prilafen.OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_fade_out);
                }
                else if (groupService is IPartyOptions)
                {
                    PartyOptionsArgs.Group = groupToPresentDetails;
                    Prilafen.StartActivity(new Intent(Prilafen, typeof(PartyOptions)));
                    Prilafen.OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_fade_out);
                }
            }
          return false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
            // Order matters: views are found first, the keyboard is pre-hooked (setting
            // _conversationFrame), and only then are views hooked.
            _frame = inflater.Inflate(Resource.Layout.conversation, p1, false);
            FindViews(_frame);
            PreHookKeyboard(_frame);
            HookViews();
            AttachmentManager = new AttachmentManager(_frame);
            ServiceEvents.Started += HandleStarted;
            BubbleGroupEvents.OnParticipantRequestToJoinParty += HandleRequestToJoinChannel;
            return _frame;
        }

        /// <summary>
        /// Handles the location picker result. It builds a LocationBubble with a map thumbnail,
        /// queues it as an attachment preview and calls SendMessage, so it goes out at once
        /// together with any text in the box.
        /// </summary>
        public override async void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            if (resultCode == (int)global::Android.App.Result.Ok && requestCode == IntentLocation)
            {
                BubbleGroup sendingGroup = BubbleGroupManager.GetSending(ActiveVisualBubbleGroup);

                ConversationPreviewAttachHolder preview = null;

                // Stay 0 and null unless the picked place supplies values.
                double longitude = 0;
                double latitude = 0;
                string name = null;
                IPlace place = PlacePicker.GetPlace(data, Prilafen);
                {
                    longitude = place.LatLng.Longitude;
                    latitude = place.LatLng.Latitude;

                    if (place.NameFormatted != null)
                    {
                        name = place.NameFormatted.ToString();
                    }
                }

                byte[] thumb = (await MediaUtils.GetLocationBubbleThumbnailAsync(longitude, latitude, Prilafen));
                // Without a thumbnail no bubble is built and a toast is shown, so nothing is sent.
                if (thumb != null)
                {
                    var bubble = new LocationBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.OUTGOING,
                    sendingGroup.Address, null, sendingGroup.IsParty, sendingGroup.Service, longitude, latitude, name, thumb);
                    if (sendingGroup.IsExtendedParty)
                    {
                        bubble.ExtendedParty = true;
                    }
                    Bitmap thumbBitmap = BitmapFactory.DecodeByteArray(thumb, 0, thumb.Length);
                    // The preview is keyed to ActiveVisualBubbleGroup, because SendMessage finds
                    // previews by the active group, while the bubble is addressed from the sending
                    // group.
                    preview = new ConversationPreviewAttachHolder(thumbBitmap, ActiveVisualBubbleGroup,
                        new[] { bubble });
                }
                else
                {
                    Toast.MakeText(Prilafen,
                        Prilafen.Resources.GetString(Resource.String.conversation_message_location_error_thumb),
                        ToastLength.Long).Show();
                }

                if (preview != null)
                {
                    AddPreviewAttach(preview, true);
                    SendMessage();
                }
            }
            // Reached for every result code and request code, not only for location results.
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Service-started handler. It may not run on the UI thread, so each UI step is posted with
        /// RunOnUiThread.
        /// </summary>
        public void HandleStarted(object sender, Service e)
        {
            if (!Statics.NotificationInService)
            {
                if (ActiveVisualBubbleGroup != null && !(ActiveVisualBubbleGroup is ComposeBubbleGroup))
                {
                    if (BubbleGroupSync.NeedsSync(ActiveVisualBubbleGroup))
                    {
                        // Sync(true) waits 1.5 s and is dropped if the user leaves the group in
                        // that time.
                        Prilafen.RunOnUiThread(() => Sync(true));
                    }
                }
            }

            if (ActiveVisualBubbleGroup != null)
            {
                this.Prilafen.RunOnUiThread(() => {
                    try
                    {
                        // Any exception from refreshing the service switch is swallowed, so the
                        // steps after it still run.
                        SetServiceSwitch(ActiveVisualBubbleGroup, true);
                    }
                    catch (Exception)
                    {
                    }
                });
            }

            if (ActiveVisualBubbleGroup != null)
            {
                this.Prilafen.RunOnUiThread(() =>
                {
                    if (ConvoAdapter != null)
                    {
                        // Clears EndOfAddingMoreBubbles only when the started service belongs to
                        // the active group.
                        if (ServiceManager.Has(ActiveVisualBubbleGroup, e))
                        {
                            ConvoAdapter.EndOfAddingMoreBubbles = false;
                        }
                    }
                });
            }
        }
    }
}

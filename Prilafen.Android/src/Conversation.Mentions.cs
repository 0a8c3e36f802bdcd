/*
 * Loads a conversation into the fragment, keeps the composer in step with the service that will
 * send, and drives the mentions and bot-inline panel above the message box. The id and bubble
 * overloads of ConversationLoad resolve a group and pass it to the group overload. That overload
 * stores the draft of the group being left, makes the new group active, restores its previews,
 * adapter and draft, and starts a sync when needed. SetServiceSwitch sets the message box, send
 * icons, hint and input state for the sending group, then calls UpdateMentions. UpdateMentions
 * fetches the service's trigger characters and builds the adapter. OnMentionClick and
 * SendBotCommand turn a picked entry into text or a send, and NeedChangePanelVisibility fades the
 * list in or out.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using static Prilafen.Framework.Analytics;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Java.Lang;
using Java.Util;
using Exception = System.Exception;
using Math = System.Math;
using Object = Java.Lang.Object;
using String = System.String;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Xamarin.Forms.Platform.Android;
using Android.Provider;
using Android.Graphics.Drawables.Shapes;
using Android.Text.Style;

namespace Prilafen.Android
{
    public partial class Conversation : global::Android.Support.V4.App.Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate, Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
    {
        public void ConversationLoad(BubbleGroup group, bool openConversations = false,
            bool disableOpenConversations = false, bool persistSlidingMenuState = false)
        {

            // The draft is saved and the box cleared while ActiveVisualBubbleGroup still points at
            // the conversation being left. LoadWorkingMessage restores the new group's draft
            // further down.
            if (ActiveVisualBubbleGroup != null)
            {
                SaveWorkingMessage();
                _message.Text = "";
                // The attachment menu was opened for the conversation being left.
                if (ActiveVisualBubbleGroup != group)
                    AttachmentManager.Close();
            }

            if (ActiveVisualBubbleGroup != null)
            {
                // The typing pause goes to the sending group of the previous conversation, before
                // the active group is replaced.
                SendTypingPause(BubbleGroupManager.GetSending(ActiveVisualBubbleGroup));
            }

            // closeDefault is true when the conversations menu will be open after this call. With
            // disableOpenConversations=false and openConversations=true it is true. With
            // disableOpenConversations=true it copies the current Statics.MenuShowing. It chooses
            // between clearing this group's notification lines and clearing the whole
            // notification, and it is passed negated to UpdateAdapter.
            var closeDefault = false;

            if (!disableOpenConversations)
            {
                if (openConversations)
                {
                    closeDefault = true;
                }
            }
            else
            {
                closeDefault = Statics.MenuShowing;
            }

			// The group is loaded fully before it becomes active, so the adapter and previews
			// below see all of its bubbles.
			BubbleGroupFactory.LoadFullyIfNeeded(group);

			ActiveVisualBubbleGroup = group;

			CurrentConversationSetting.SaveSaved(ActiveVisualBubbleGroup);

			AndroidAnalytics.SendScreenName(ScreenName.ConversationScreen);

			CheckServicesRegistered(ActiveVisualBubbleGroup, ActiveVisualBubbleGroup is ComposeBubbleGroup);

			// group can be null when the id or bubble overloads find nothing. The per-group UI
			// steps are then skipped, but previews, the adapter and the state checks still run.
			if (ActiveVisualBubbleGroup != null)
			{
				if (!closeDefault)
				{
					// Removing notification lines runs on a background task so the UI thread is
					// not held. It is skipped when the conversations menu is going to cover the
					// conversation.
					Task.Factory.StartNew(() => Statics.RemoveNotificationLines(Prilafen.ApplicationContext, ActiveVisualBubbleGroup));
				}

				UpdateActionBar(ActiveVisualBubbleGroup);

				SetServiceSwitch(ActiveVisualBubbleGroup);

				UpdateTyping();

				LoadWorkingMessage();
			}

			if (closeDefault)
            {
                Statics.RemoveNotification(this.Prilafen.ApplicationContext);
            }

            // A pending attachment that is still loading takes precedence over a finished
            // attachment preview. The previews are kept per group in lists, so each conversation
            // shows only its own.
            var previewAttachLoading =
                _previewsAttachLoading.FirstOrDefault(x => x.Item1 == ActiveVisualBubbleGroup);
            if (previewAttachLoading != null)
            {
                ShowPreviewAttachLoading(previewAttachLoading.Item2); 
            }
            else
            {
                var previewAttachItem =
                    _previewsAttach.FirstOrDefault(x => x.BubbleGroup == ActiveVisualBubbleGroup);
                if (previewAttachItem != null)
                {
                    ShowPreviewAttach(previewAttachItem);    
                }
                else
                {
                    HidePreviewAttach();
                }
            }

            // The quote preview is chosen on its own, so a conversation can show an attachment
            // preview and a quote preview together.
            var previewQuoteItem = _previewsQuote.FirstOrDefault(x => x.BubbleGroup == ActiveVisualBubbleGroup);
            if (previewQuoteItem != null)
            {
                ShowPreviewQuote(previewQuoteItem);
            }
            else
            {
                HidePreviewQuote();
            }

            UpdateAdapter(!closeDefault);

            // A unified group can hold several inner groups. Each inner group whose service is
            // running is told it was opened, and last-online is updated when that call finishes.
            // Groups whose service is stopped are updated straight away.
            if (ActiveVisualBubbleGroup != null && !(ActiveVisualBubbleGroup is ComposeBubbleGroup)) //We do not send online for compose
            {
                foreach (var innerGroup in BubbleGroupManager.GetInner(ActiveVisualBubbleGroup))
                {
                    if (ServiceManager.IsRunning(innerGroup.Service))
                    {
                        innerGroup.Service.OpenedBubbleGroup(innerGroup).ContinueWith(x =>
                        {
                            BubbleGroupManager.UpdateLastOnlineIfOffline(innerGroup);
                        });
                    }
                    else
                    {
                        BubbleGroupManager.UpdateLastOnlineIfOffline(innerGroup);
                    }
                }
            }

            // The menu changes are posted to the pager so they run later on the UI thread. By then
            // the activity or pager may be gone, which is why both are checked first. The menu is
            // toggled only when its state differs from the one asked for by openConversations.
            Prilafen.Pager.Post(new Action(async () =>
            {
                if (this.Prilafen == null || this.Prilafen.Pager == null)
                {
                    return;
                }

                if (!disableOpenConversations)
                {
                    if (openConversations)
                    {
                        if (!Statics.MenuShowing)
                        {
                            this.Prilafen.ToggleSlidingMenu(true);
                        }
                    }
                    else
                    {
                        if (Statics.MenuShowing)
                        {
                            this.Prilafen.ToggleSlidingMenu(true);
                        }
                    }
                }

                if (persistSlidingMenuState)
                {
                    this.Prilafen.PersistSlidingMenuState();
                }
            }));

            CheckStates();

            // The sync indicator starts hidden for each load, and a sync is started only for
            // non-compose groups that need one.
            _sync.Visibility = ViewStates.Gone;

            if (!(ActiveVisualBubbleGroup is ComposeBubbleGroup) && BubbleGroupSync.NeedsSync(ActiveVisualBubbleGroup))
            {
                Sync();
            }

			Statics.NotificationInService = false;
        }

        public void ConversationLoad(string id, bool openConversations = false, bool killConversationsFilter = false, bool disableOpenConversations = false)
        {
            // A null id or an unknown id gives a null group, and the group overload accepts that.
            var group = id != null ? BubbleGroupManager.Find(id) : null;
            ConversationLoad(group, openConversations, disableOpenConversations);
        }

        public void ConversationLoad(VisualBubble visualBubble, bool openConversations, bool killConversationsFilter,
            bool disableOpenConversations = false)
        {
            // A null bubble leaves the current conversation loaded.
            if (visualBubble == null)
            {
                return;
            }

            var group = BubbleGroupManager.Find(visualBubble);
            ConversationLoad(group, openConversations, disableOpenConversations);
        }

        /// <summary>
        /// Send mode is on when this conversation has a pending attachment, or when the text holds
        /// something besides whitespace. For example, "   " trims to empty, so send mode is off.
        /// </summary>
        public void ToggleSend(bool keyboardOpen, bool forceUpdate = false)
        {
            if (_previewsAttach.FirstOrDefault(x => x.BubbleGroup == ActiveVisualBubbleGroup) != null)
            {
                UpdateSendMode(true, forceUpdate);
            }
            else if (string.IsNullOrEmpty(_message.Text) || string.IsNullOrEmpty(_message.Text.Trim()))
            {
                UpdateSendMode(false, forceUpdate);
            }
            else
            {
                UpdateSendMode(true, forceUpdate);
            }
        }

        /// <summary>
        /// val=true disables send, text and emoji controls. A null hasMediaTypes leaves the attach
        /// button as it is.
        /// </summary>
        private void SuspendInput(bool val, bool? hasMediaTypes = null)
        {
            var enable = !val;
            _inputDisabled = val;
            _send.Enabled = enable;
            _message.Enabled = enable;
            _emojiHide.Enabled = enable;
            _emojiOpen.Enabled = enable;
            // Attach visibility changes only when a media-type value is passed. It is shown only
            // when input is enabled and the group supports media.
            if (hasMediaTypes != null)
            {
                if (val || !hasMediaTypes.Value)
                {
                    _attach.Visibility = ViewStates.Gone;
                }
                else
                {
                    _attach.Visibility = ViewStates.Visible;
                }
            }
        }

        private void SetSuspendInput(BubbleGroup group, BubbleGroup sendingGroup)
        {
            // While services are unregistered, null is passed, so the attach button keeps its
            // current visibility.
            SuspendInput(sendingGroup.InputDisabled, _inputDisabledBecauseServicesNotRegistered ? (bool?) null : AttachmentManager.HasMediaTypes(group));
        }

        /// <summary>
        /// Asks the running service whether input is disabled and stores the answer on the sending
        /// group. The callback may arrive off the UI thread, so the UI update is marshalled. The
        /// empty catches keep an exception there, such as Activity being null after detach, from
        /// escaping the callback. Nothing happens when the service is not running.
        /// </summary>
        public void UpdateSuspendInput(BubbleGroup group, BubbleGroup sendingGroup)
        {
            if (ServiceManager.IsRunning(sendingGroup.Service))
            {
                sendingGroup.Service.GetBubbleGroupInputDisabled(group, delegate(bool result)
                {
                    sendingGroup.InputDisabled = result;
                    try
                    {
                        this.Activity.RunOnUiThread(delegate
                        {
                            try
                            {
                                SetSuspendInput(group, sendingGroup);
                            }
                            catch
                            {
                            }
                        });
                    }
                    catch
                    {
                    }
                });
            }
        }

        /// <summary>
        /// Returns the sendable inner group after the current sending group, wrapping to the start.
        /// For [A,B,C] with C sending, idx 2 becomes 3, which is past the end, so A is returned.
        /// With one sendable group it returns that group. It returns null when the current sending
        /// group is not in the list.
        /// </summary>
        private BubbleGroup GetNextSendingGroup(UnifiedBubbleGroup unifiedGroup)
        {
            var sendableInnerGroups = GetSendableServices(unifiedGroup,
                BubbleGroupManager.FindAllInnerWithRegisteredService((BubbleGroup)unifiedGroup)).ToList();

            var sendingGroup = unifiedGroup.SendingGroup;
            var idx = -1;
    
            for (int i = 0; i < sendableInnerGroups.Count; i++)
            {
                if (sendingGroup == sendableInnerGroups[i])
                {
                    idx = i;
                    break;
                }
            }

            if (idx == -1) //Then, there is no sendable services, so we can't show an icon
            {
                return null;
            }

            idx++;

            if (idx > sendableInnerGroups.Count - 1)
            {
                idx = 0;
            }

            return sendableInnerGroups[idx];
        }

        /// <summary>
        /// With justSetHintAndSyncMenuItem=true, the visibility, icon, send-mode and action-bar
        /// updates are skipped. The hint, options, the input-disabled query, participant requests
        /// and mentions are still refreshed.
        /// </summary>
        public void SetServiceSwitch(BubbleGroup group, bool justSetHintAndSyncMenuItem = false)
        {
            if (group == null)
            {
                return;
            }

            var sendingGroup = BubbleGroupManager.GetSending(group);

            Prilafen.PersistActionBarColor();

            if (!justSetHintAndSyncMenuItem)
            {
                var sendingService = sendingGroup.Service;

                // The text box is hidden for services that cannot send text bubbles.
                _message.Visibility = sendingService.Information.DoesSupport(typeof(TextBubble)) ? ViewStates.Visible : ViewStates.Gone;
                _conversationSupportsAudio = sendingService.Information.DoesSupport(typeof (AudioBubble));

                ToggleSend(Common.Keyboard.Showing, true);

                SetSuspendInput(group, sendingGroup);

                if (group is UnifiedBubbleGroup)
                {
                    // Icon 1 shows the current sending service and icon 2 the one
                    // GetNextSendingGroup would switch to. Icon 2 stays hidden when there is none.
                    MediaUtils.SetServiceIcon(_messageServiceIcon1, sendingService, MediaUtils.ServiceIconSize.MediumSmall);

                    _messageServiceIcon2.Visibility = ViewStates.Gone;

                    var unifiedGroup = group as UnifiedBubbleGroup;

                    var sendingGroupAlt = GetNextSendingGroup(unifiedGroup);

                    if (sendingGroupAlt != null)
                    {
                        _messageServiceIcon2.Visibility = ViewStates.Visible;
                        MediaUtils.SetServiceIcon(_messageServiceIcon2, sendingGroupAlt.Service, MediaUtils.ServiceIconSize.MediumSmall);
                    }
                }

                ToggleServiceSwitch(group);

                UpdateActionBar(ActiveVisualBubbleGroup);
            }

            // The hint is the prefix plus a space plus a title. hasOnlyOne is true when exactly
            // one registered inner group uses the sending service, and it is passed to
            // AssembleBubbleGroupSelectionTitle. Non-unified groups always pass true.
            var hint = Resources.GetString(Resource.String.MessageHintPrefix) + " ";

            if (group is UnifiedBubbleGroup)
            {
                var registeredBubbleGroups = BubbleGroupManager.FindAllInnerWithRegisteredService(group).ToList();

                var hasOnlyOne = registeredBubbleGroups.Count(x => x.Service == sendingGroup.Service) == 1;
                hint += AssembleBubbleGroupSelectionTitle(sendingGroup, hasOnlyOne);
            }
            else
            {
                hint += AssembleBubbleGroupSelectionTitle(sendingGroup, true);
            }

            _message.Hint = hint;

            // Options visibility is left unchanged while input is blocked because services are not
            // registered.
            if (!_inputDisabledBecauseServicesNotRegistered)
            {
                this.Prilafen.OptionsVisibility = HasConvoOptions(group);    
            }

            UpdateSuspendInput(group, sendingGroup);

            CheckParticipantRequests(sendingGroup);

			UpdateMentions(sendingGroup);
		}

        /// <summary>
        /// Picks the last bubble in the adapter as the previous bubble. If that bubble is special
        /// and there are at least two, the one before it is used. For example, with 5 bubbles and a
        /// special last one, index 3 is used. With a single special bubble, that bubble is kept.
        /// </summary>
        private void UpdateCustomKeyboard(BubbleGroup sendingGroup)
        {
            // The old keyboard and its switch button are hidden before the new properties apply.
            BubbleKeyboard.HideCustomKeyboard(this, false);

            VisualBubble previousBubble = null;

            if (ConvoAdapter.Bubbles.Count > 0)
            {
                previousBubble = ConvoAdapter.Bubbles[ConvoAdapter.Bubbles.Count - 1];
                if (ConvoAdapter.IsSpecialBubble(previousBubble)
                    && ConvoAdapter.Bubbles.Count > 1)
                {
                    previousBubble = ConvoAdapter.Bubbles[ConvoAdapter.Bubbles.Count - 2];
                }
            }

			BubbleKeyboard.ApplyBubbleCustomKeyboardProperties(
                Activity, 
                this,
                sendingGroup, 
                previousBubble, 
                conversation: this);
        }

        /// <summary>
        /// All mention state is cleared first, so a panel built for an earlier service never
        /// outlives a switch. Services that are not IMentions leave the panel hidden and
        /// _mentionTokens null.
        /// </summary>
        private void UpdateMentions(BubbleGroup sendingGroup)
        {
            _mentionTokens = null;

            _mentionListView.Visibility = ViewStates.Gone;
            _mentionListView.SetAdapter(null);
            _mentionsAdapter = null;

            var sendingService = sendingGroup.Service as IMentions;
            if (sendingService == null)
            {
                return;
            }

            // The list height is sized from the number of user mentions the sending group holds.
            // UpdateMentionsHeight caps it at six rows.
            UpdateMentionsHeight(sendingGroup.Mentions.Where(x => x.Type == MentionType.MentionUser).Count());

            // The token map arrives in a callback. Missing types get '@', '#' and '/' as defaults
            // before the adapter is built, so OnMentionClick can always read the MentionUser token
            // once the adapter exists.
            sendingService.GetTokens(delegate(Dictionary<MentionType, char> dict)
            {
                _mentionTokens = dict;

                if (!_mentionTokens.ContainsKey(MentionType.MentionUser))
                {
                    _mentionTokens[MentionType.MentionUser] = '@';
                }

                if (!_mentionTokens.ContainsKey(MentionType.Hashtag))
                {
                    _mentionTokens[MentionType.Hashtag] = '#';
                }

                if (!_mentionTokens.ContainsKey(MentionType.Command))
                {
                    _mentionTokens[MentionType.Command] = '/';
                }

                UpdateMentionsAdapter();
            });
        }

        /// <summary>
        /// The adapter item decides the action. A string is sent only when the adapter lists bot
        /// commands. A Mention is inserted as a span. A bot inline result is sent.
        /// </summary>
        public async void OnMentionClick(int position)
        {
            var item = _mentionsAdapter.GetItem(position);

            if (item is string)
            {
                var command = item as string;
                
                if (_mentionsAdapter.IsBotCommands())
                {
                    SendBotCommand(command);
                }
            }
            else if (item is Mention)
            {
                var mention = item as Mention;

                // The label is the mention's Value, or else the first word of its Name. For
                // example, a Name of "Red Team" with no Value gives "Red".
                var mentionLabel = !string.IsNullOrEmpty(mention.Value) ?
                    mention.Value : mention.Name.Split(' ').FirstOrDefault();

                SpannableStringBuilder styledMessage = null;
                // The text is copied from the spannable when there is one, so spans from earlier
                // mentions survive the rebuild.
                var spannable = _message.TextFormatted as ISpannable;
                if (spannable == null)
                {
                    styledMessage = new SpannableStringBuilder(_message.Text);
                }
                else
                {
                    styledMessage = new SpannableStringBuilder(spannable);
                }

                var charsToReplace = _mentionsAdapter.GetMentionReplaceCount();

                int pos;
                // A selected range is replaced by the label and a trailing space. Otherwise the
                // charsToReplace characters before the cursor are replaced, with the start clamped
                // at 0. For "hi @jo" with the cursor at 6 and a count of 3, pos is 3 and "@jo"
                // becomes the label plus a space.
                if (_message.SelectionEnd - _message.SelectionStart > 0)
                {
                    pos = _message.SelectionStart;
                    styledMessage.Replace(_message.SelectionStart, _message.SelectionEnd, "");
                    styledMessage.Insert(_message.SelectionStart, mentionLabel + " ");
                }
                else
                {
                    pos = _message.SelectionStart - charsToReplace;
                    pos = pos < 0 ? 0 : pos;
                    styledMessage.Replace(pos, pos + charsToReplace, mentionLabel + " ");
                }

                MentionSpan ms = null;
                // A Value that starts with the user token ('@' by default) gets a username span,
                // and anything else gets a name span. The span covers the label without its
                // trailing space. ExclusiveExclusive keeps text typed at either edge out of the
                // span.
                var usernameToken = _mentionTokens[MentionType.MentionUser].ToString();

                if (!string.IsNullOrEmpty(mention.Value) && mention.Value.StartsWith(usernameToken))
                {
                    ms = new MentionSpanUsername()
                    {
                        Mention = mentionLabel,
                        Address = mention.Address
                    };
                }
                else
                {
                    ms = new MentionSpanName()
                    {
                        Mention = mentionLabel,
                        Address = mention.Address
                    };
                }

                styledMessage.SetSpan(
                    ms,
                    pos,
                    pos + mentionLabel.Length,
                    SpanTypes.ExclusiveExclusive);

                _message.SetText(styledMessage, TextView.BufferType.Spannable);
                // The cursor is placed just after the trailing space.
                _message.SetSelection(pos + mentionLabel.Length + 1);
            }
            else if (item is BotInlineResultBase)
            {
                // Nothing is sent while the message box is empty. Otherwise the typed query is
                // cleared before the result is sent.
                if (string.IsNullOrEmpty(_message.Text))
                {
                    return;
                }

                _message.Text = string.Empty;

                var botInlineResultBase = item as BotInlineResultBase;
                var result = item as BotInlineResult;
                var resultMedia = item as BotInlineMediaResult;

				// Photo, gif and sticker results count as media when they carry a media object or
				// a ContentUrl. Video counts only with a media result that has a Document.
				var isPhoto = botInlineResultBase.Type.Equals("photo")
                    && ((resultMedia != null && resultMedia.Photo != null) || (result != null && result.ContentUrl != null));

				var isGif = botInlineResultBase.Type.Equals("gif")
                    && ((resultMedia != null && resultMedia.Document != null) || (result != null && result.ContentUrl != null));

				var isVideo = botInlineResultBase.Type.Equals("video")
                    && (resultMedia != null && resultMedia.Document != null);

				var isSticker = botInlineResultBase.Type.Equals("sticker")
                    && ((resultMedia != null && resultMedia.Document != null) || (result != null && result.ContentUrl != null));

				if (isPhoto|| isGif || isVideo || isSticker)
                {
                    var savePath = string.Empty;
					var sendingGroup = BubbleGroupManager.GetSending(ActiveVisualBubbleGroup);
                    var mediaDownloader = sendingGroup.Service as IMediaDownloaderCustom;
 
                    // Media results on services that implement their own downloader need the media
                    // fetched locally first and sent as a gallery image. Other results go straight
                    // through the inline helper.
                    if (mediaDownloader != null && resultMedia != null)
                    {
                        try
                        {
							// A placeholder outgoing ImageBubble carries the photo or document's
							// AdditionalData to the service's own downloader. Progress is ignored.
							var media = new ImageBubble(Time.GetNowUnixTimestamp(),
						   Bubble.BubbleDirection.Out,
						   sendingGroup.Address, null,
						   sendingGroup.IsParty, sendingGroup.Service, null);

                            if (sendingGroup.IsExtendedParty)
                            {
                                media.ExtendedParty = true;
                            }

                            if (resultMedia.Photo != null)
                            {
                                media.AdditionalData = resultMedia.Photo.AdditionalData;
                            }
                            else if (resultMedia.Document != null)
                            {
                                media.AdditionalData = resultMedia.Document.AdditionalData;
                            }

                            savePath = await mediaDownloader.Download(
                                media,
                                progress => { });

                            // An empty path is thrown and caught below, so it is only logged and
                            // nothing is sent.
                            if (!string.IsNullOrWhiteSpace(savePath))
                            {
                                AttachmentManager.DispatchMedia(AttachmentManager.Media.Types.ImageGallery, sendingGroup, savePath);
                                return;
                            }

                            throw new Exception("No save path returned!");
                        }
                        catch (Exception ex)
                        {
                            Utils.DebugPrint("Failed to download media (custom): " + ex);
                            return;
                        }
                    }
                    else
                    {
                        SendBotInlineResult(botInlineResultBase, ActiveVisualBubbleGroup);
                    }
                }
                else
                {
                    //All good to send like this!
                    SendBotInlineResult(botInlineResultBase, ActiveVisualBubbleGroup);
                }
            }
        }

        /// <summary>
        /// Only the first bubble the helper returns is sent. A null or empty result, or any
        /// exception, shows a failure toast instead.
        /// </summary>
        async void SendBotInlineResult(BotInlineResultBase botInlineResultBase, BubbleGroup bubbleGroup)
        {
            try
            {
                var sendableBubbles = await BotInlineHelper.SendInlineResult(botInlineResultBase, bubbleGroup);

                if (sendableBubbles != null && sendableBubbles.Count > 0)
                {
                    Prilafen.SendBubble(sendableBubbles[0], doSuspendInput: false);
                }
                else
                {
                    Toast.MakeText(Prilafen.ApplicationContext, Resource.String.SendResultPhotoMediaFail, ToastLength.Short).Show();
                }
            }
            catch (Exception ex)
            {
                Utils.DebugPrint($"Send BotInlineResult failed : {ex}");
                Toast.MakeText(Prilafen.ApplicationContext, Resource.String.SendResultPhotoMediaFail, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// At most 6 rows of 36 units each are shown, converted through GetPixels. For example, 10
        /// mentions give 6 × 36 = 216 before conversion, and 0 mentions give a height of 0. The
        /// layout params are read now but written on the UI thread.
        /// </summary>
        public void UpdateMentionsHeight(int filterCount)
        {
            var visibleMentionsCount = Math.Min(filterCount, 6);

			var mentionsListHeight = visibleMentionsCount * 36;
			var mentionsListHeightPix = MediaUtils.GetPixels(Prilafen, mentionsListHeight);
			var lp = _mentionListView.LayoutParameters;

			base.Activity.RunOnUiThread(() =>
			{
				lp.Height = mentionsListHeightPix;
			});
        }

        /// <summary>
        /// Layout managers are created once and reused: a grid for bot media results and a linear
        /// list otherwise. Showing cancels any running fade. An already visible list just gets full
        /// alpha, for example after an interrupted fade-out. Otherwise the list becomes visible and
        /// fades in over 200 ms. Hiding always starts a 200 ms fade to alpha 0, and the listener
        /// receives the show flag.
        /// </summary>
        public void NeedChangePanelVisibility(bool show)
        {
            if (base.Activity == null)
            {
                Utils.DebugPrint("Activity in NeedsChangePanelVisibility is weirdly null.");
                return;
            }

            base.Activity.RunOnUiThread(() =>
            {
                if (_mentionsAdapter != null)
                {
                    if (_mentionsAdapter.IsBotContext() && _mentionsAdapter.IsMediaLayout())
                    {
                        if (_mentionGridLayoutManager == null)
                        {
                            _mentionGridLayoutManager = new BotGalleryGridLayoutManager(Prilafen, 100, _mentionsAdapter);
                        }

                        _mentionListView.SetLayoutManager(_mentionGridLayoutManager);
                    }
                    else
                    {
                        if (_mentionLinearLayoutManager == null)
                        {
                            _mentionLinearLayoutManager = new LinearLayoutManager(Prilafen);
                        }

                        _mentionListView.SetLayoutManager(_mentionLinearLayoutManager);
                    }
                }

                if (show)
                {
                    if (_mentionListAnimation != null)
                    {
                        _mentionListAnimation.Cancel();
                        _mentionListAnimation = null;
                    }

                    if (_mentionListView.Visibility == ViewStates.Visible)
                    {
                        _mentionListView.Alpha = 1f;
                    }
                    else
                    {
                        _mentionListView.Visibility = ViewStates.Visible;
                        _mentionListAnimation = new AnimatorSet();
                        _mentionListAnimation.PlayTogether(ObjectAnimator.OfFloat(_mentionListView, "alpha", 0f, 1f));
                        _mentionListAnimation.AddListener(new MentionsAnimatorListener(this, show));
                        _mentionListAnimation.SetDuration(200);
                        _mentionListAnimation.Start();
                    }
                }
                else
                {
                    if (_mentionListAnimation != null)
                    {
                        _mentionListAnimation.Cancel();
                        _mentionListAnimation = null;
                    }

                    _mentionListAnimation = new AnimatorSet();
                    _mentionListAnimation.PlayTogether(ObjectAnimator.OfFloat(_mentionListView, "alpha", 0f));
                    _mentionListAnimation.AddListener(new MentionsAnimatorListener(this, show));
                    _mentionListAnimation.SetDuration(200);
                    _mentionListAnimation.Start();
                }
            });
        }

        public void OnContextSearch(bool searching)
        {
            //Do nothing in this fragment.
        }

        /// <summary>
        /// Only BotInlineResult items with a ContentUrl react to a click. Video and
        /// web_player_video types open nothing.
        /// </summary>
        public void OnContextClick(BotInlineResultBase result)
        {
            var item = result as BotInlineResult;
            if (item?.ContentUrl == null)
            {
                return;
            }

            if (!result.Type.Equals("video") && !result.Type.Equals("web_player_video"))
            {
                Framework.Platform.LaunchViewIntent(item.ContentUrl);
            }
        }

        /// <summary>
        /// Replaces the message box contents with the command wrapped in a bot-command span, then
        /// sends it. Tapping that span later runs SendBotCommand again with the same command.
        /// </summary>
        public void SendBotCommand(string command)
        {
            var mentionContent = new SpannableStringBuilder(command);
            Action<string> tappingAction = delegate (string ignore)
            {
                SendBotCommand(command);
            };

            var mentionSpan = new MentionSpanBotCommand()
            {
                Mention = command,
                BubbleMarkupAction = tappingAction
            };

            mentionContent.SetSpan(
                    mentionSpan,
                    0,
                    command.Length,
                    SpanTypes.ExclusiveExclusive);
            _message.SetText(mentionContent, TextView.BufferType.Spannable);

            SendMessage(null);
        }
    }
}

/*
 * Styles and fills in the views of one conversation row. SetBubbleColors tints a bubble and picks
 * a contrasting text color, then always ends by calling SetBubbleColorsBasedOnBackground, which
 * styles the date, service and name labels against the page background. LoadSticker resolves a
 * local sticker path or starts a download, and it uses the shared _thumbnailRetryTimers map to
 * wait before retrying a failed download. The remaining helpers build party-event text and sender
 * labels, and GetParticipantName returns HTML fragments that
 * SetPartyInformationBubbleParticipantName places into its templates.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Facebook.Common.References;
using Com.Facebook.Drawee.Controller;
using Com.Facebook.Drawee.Interfaces;
using Com.Facebook.Drawee.View;
using Com.Facebook.Imagepipeline.Animated.Base;
using Com.Facebook.Imagepipeline.Image;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Java.Lang;
using Timer = System.Timers.Timer;
using Exception = System.Exception;
using Thread = System.Threading.Thread;

namespace Prilafen.Android
{
	public partial class Conversation : global::Android.Support.V4.App.Fragment
	{
		public partial class ConversationAdapter : global::Android.Widget.BaseAdapter<VisualBubble>
		{
			/// <summary>
			/// Returns true when the color is light enough for black text. The value is one minus
			/// the weighted luma scaled to 0–1. White gives 1 − 255/255 = 0, below 0.5, so the
			/// result is true. Pure red gives 1 − 76.2/255 ≈ 0.70, so the result is false and
			/// callers switch to white.
			/// </summary>
			private bool IsTextColorBlack(Color backgroundColor)
			{
				// Here we calculate the weighted luma of the color
				var brightness = 1.0 - (((0.299 * backgroundColor.R) + (0.587 * backgroundColor.G) + (0.114 * backgroundColor.B)) / 255);

				// Based on the calculated luma we decide the text color
				// the threshold value might be changed according to personal preference
				var useWhiteText = brightness < 0.5;

				return useWhiteText;
			}

			/// <summary>
			/// Chooses bubble and font colors in a fixed order of precedence: the per-group
			/// override first, then the service's user settings, then the global settings. It
			/// applies the bubble color to the row and its media panes and sets the secondary text
			/// and icons to contrast with it. It returns the font color it chose.
			/// </summary>
			private Color SetBubbleColors(BubbleGroup group, VisualBubble bubble, BubbleInfo bubbleInfo)
			{
				Color fontColor;

				var received = bubble.Direction == Bubble.BubbleDirection.RECEIVED;
				// A fresh bubble_shape drawable replaces the row background before tinting. Later
				// steps use the current background as the default state of a state list, so this
				// reset stops a row that was bound before from nesting the previous state list
				// inside a new one.
				var grayDrawable = ContextCompat.GetDrawable(_context.Activity, Resource.Drawable.bubble_shape);

				// The Background setter requires API 16 or higher. Older devices use
				// SetBackgroundDrawable instead.
				if ((int) Build.VERSION.SdkInt > 15)
					bubbleInfo.ConversationRowBackground.Background = grayDrawable;
				else
					bubbleInfo.ConversationRowBackground.SetBackgroundDrawable(grayDrawable);

				Color resultantBubbleColor;
				if (BubbleGroupSettingsManager.GetBubbleColorsChosen(group))
				{
					// Individual thread override has been set
					if (received)
					{
						resultantBubbleColor = new Color(BubbleGroupSettingsManager.GetReceivedBubbleColor(group));
						fontColor = new Color(BubbleGroupSettingsManager.GetReceivedFontColor(group));
					}
					else
					{
						resultantBubbleColor = new Color(BubbleGroupSettingsManager.GetSentBubbleColor(group));
						fontColor = new Color(BubbleGroupSettingsManager.GetSentFontColor(group));
					}
				}
				else if (bubble.Service.UserSettings.BubbleColorsChosen)
				{
					// User customized this service's settings
					if (received)
					{
						resultantBubbleColor = new Color(bubble.Service.UserSettings.ReceivedBubbleColor);
						fontColor = new Color(bubble.Service.UserSettings.ReceivedFontColor);
					}
					else
					{
						resultantBubbleColor = new Color(bubble.Service.UserSettings.SentBubbleColor);
						fontColor = new Color(bubble.Service.UserSettings.SentFontColor);
					}
				}
				else
				{
					// A stored value of zero counts as unset. The default is written back into
					// Statics.Settings, so this fallback also changes the global settings that
					// later calls read.
					if (Statics.Settings.ReceivedBubbleColor == 0)
						Statics.Settings.ReceivedBubbleColor = ConvoCustomColors.DefaultBubbleColor;
					if (Statics.Settings.ReceivedFontColor == 0)
						Statics.Settings.ReceivedFontColor = ConvoCustomColors.DefaultFontColor;
					if (Statics.Settings.SentBubbleColor == 0)
						Statics.Settings.SentBubbleColor = ConvoCustomColors.DefaultBubbleColor;
					if (Statics.Settings.SentFontColor == 0)
						Statics.Settings.SentFontColor = ConvoCustomColors.DefaultFontColor;

					if (received)
					{
						resultantBubbleColor = new Color(Statics.Settings.ReceivedBubbleColor);
						fontColor = new Color(Statics.Settings.ReceivedFontColor);
					}
					else
					{
						resultantBubbleColor = new Color(Statics.Settings.SentBubbleColor);
						fontColor = new Color(Statics.Settings.SentFontColor);
					}
				}

				// Only the cast that matches the holder's runtime type is non-null. The
				// null-conditional calls below therefore touch only the views that this kind of
				// bubble has.
				var textBubbleIncomingHolder = bubbleInfo as TextBubbleIncomingHolder;
				var textBubbleOutgoingHolder = bubbleInfo as TextBubbleOutgoingHolder;

				var fileBubbleIncomingHolder = bubbleInfo as FileBubbleIncomingHolder;
				var fileBubbleOutgoingHolder = bubbleInfo as FileBubbleOutgoingHolder;

				var imageBubbleIncomingHolder = bubbleInfo as ImageBubbleIncomingHolder;
				var imageBubbleOutgoingHolder = bubbleInfo as ImageBubbleOutgoingHolder;

				var locationBubbleOutgoingHolder = bubbleInfo as LocationBubbleOutgoingHolder;
				var locationBubbleIncomingHolder = bubbleInfo as LocationBubbleIncomingHolder;

				var videoBubbleOutgoingHolder = bubbleInfo as VideoBubbleOutgoingHolder;
				var videoBubbleIncomingHolder = bubbleInfo as VideoBubbleIncomingHolder;

				var audioBubbleIncomingHolder = bubbleInfo as AudioBubbleIncomingHolder;
				var audioBubbleOutgoingHolder = bubbleInfo as AudioBubbleOutgoingHolder;

				var contactBubbleOutgoingHolder = bubbleInfo as ContactBubbleOutgoingHolder;
				var contactBubbleIncomingHolder = bubbleInfo as ContactBubbleIncomingHolder;

				// Bubbles backgrounds
				bubbleInfo.ConversationRowBackground.Background.SetColorFilter(resultantBubbleColor, PorterDuff.Mode.Multiply);

				locationBubbleIncomingHolder?.LocationPane.SetBackgroundColor(resultantBubbleColor);
				locationBubbleOutgoingHolder?.LocationPane.SetBackgroundColor(resultantBubbleColor);
				videoBubbleIncomingHolder?.MessageVideoImageHolder.SetBackgroundColor(resultantBubbleColor);
				videoBubbleOutgoingHolder?.MessageVideoImageHolder.SetBackgroundColor(resultantBubbleColor);

				// Bubbles font
				textBubbleIncomingHolder?.MessageText.SetTextColor(fontColor);
				textBubbleOutgoingHolder?.MessageText.SetTextColor(fontColor);
				imageBubbleIncomingHolder?.MessageCaption.SetTextColor(fontColor);
				imageBubbleOutgoingHolder?.MessageCaption.SetTextColor(fontColor);

				textBubbleIncomingHolder?.MessageText.SetLinkTextColor(fontColor);
				imageBubbleIncomingHolder?.MessageCaption.SetLinkTextColor(fontColor);
				textBubbleOutgoingHolder?.MessageText.SetLinkTextColor(fontColor);
				imageBubbleOutgoingHolder?.MessageCaption.SetLinkTextColor(fontColor);

				// A dark bubble gets inverted icons and white secondary text. A light bubble
				// clears the color filters on the same icons and uses black, so every bind sets
				// these views in one direction or the other.
				if (!IsTextColorBlack(resultantBubbleColor))
				{
					if (audioBubbleIncomingHolder != null)
						audioBubbleIncomingHolder.MessageWaveform.InvertColors();
					if (audioBubbleOutgoingHolder != null)
						audioBubbleOutgoingHolder.MessageWaveform.InvertColors();
					if (contactBubbleIncomingHolder != null)
						contactBubbleIncomingHolder.ContactIcon.InvertColors();
					if (contactBubbleOutgoingHolder != null)
						contactBubbleOutgoingHolder.ContactIcon.InvertColors();
					if (fileBubbleIncomingHolder != null)
						fileBubbleIncomingHolder.MessageCollectionsIcon.InvertColors();
					if (fileBubbleOutgoingHolder != null)
						fileBubbleOutgoingHolder.MessageCollectionsIcon.InvertColors();
					if (videoBubbleIncomingHolder != null)
						videoBubbleIncomingHolder.MessageVideoImage.InvertColors();
					if (videoBubbleOutgoingHolder != null)
						videoBubbleOutgoingHolder.MessageVideoImage.InvertColors();
					bubbleInfo.QuotedMediaIcon?.InvertColors();

					// White
					bubbleInfo.QuotedVerticalBar?.SetBackgroundColor(Color.White);
					bubbleInfo.MessageStatus?.SetTextColor(Color.White);
					bubbleInfo.QuotedText?.SetTextColor(Color.White);
					bubbleInfo.QuotedSubtext?.SetTextColor(Color.White);
					fileBubbleIncomingHolder?.MessageFileName.SetTextColor(Color.White);
					fileBubbleOutgoingHolder?.MessageFileName.SetTextColor(Color.White);
					locationBubbleIncomingHolder?.MessageLocation.SetTextColor(Color.White);
					locationBubbleOutgoingHolder?.MessageLocation.SetTextColor(Color.White);
					contactBubbleIncomingHolder?.ContactName.SetTextColor(Color.White);
					contactBubbleOutgoingHolder?.ContactName.SetTextColor(Color.White);
				}
				else
				{
					// Default colors
					audioBubbleIncomingHolder?.MessageWaveform.ClearColorFilter();
					audioBubbleOutgoingHolder?.MessageWaveform.ClearColorFilter();
					contactBubbleIncomingHolder?.ContactIcon.ClearColorFilter();
					contactBubbleOutgoingHolder?.ContactIcon.ClearColorFilter();
					fileBubbleIncomingHolder?.MessageCollectionsIcon.ClearColorFilter();
					fileBubbleOutgoingHolder?.MessageCollectionsIcon.ClearColorFilter();
					videoBubbleIncomingHolder?.MessageVideoImage.ClearColorFilter();
					videoBubbleOutgoingHolder?.MessageVideoImage.ClearColorFilter();
					bubbleInfo.QuotedMediaIcon?.ClearColorFilter();

					// Black
					bubbleInfo.QuotedVerticalBar?.SetBackgroundColor(Color.Black);
					bubbleInfo.MessageStatus?.SetTextColor(Color.Black);
					bubbleInfo.QuotedText?.SetTextColor(Color.Black);
					bubbleInfo.QuotedSubtext?.SetTextColor(Color.Black);
					fileBubbleIncomingHolder?.MessageFileName.SetTextColor(Color.Black);
					fileBubbleOutgoingHolder?.MessageFileName.SetTextColor(Color.Black);
					locationBubbleIncomingHolder?.MessageLocation.SetTextColor(Color.Black);
					locationBubbleOutgoingHolder?.MessageLocation.SetTextColor(Color.Black);
					contactBubbleIncomingHolder?.ContactName.SetTextColor(Color.Black);
					contactBubbleOutgoingHolder?.ContactName.SetTextColor(Color.Black);
				}

				// On API 21 and above, the tinted background is wrapped in a state list. The
				// pressed, selected and focused states show a second bubble_shape drawn with the
				// bubble color darkened by DarkenColorForState with a factor of 0.85.
				if ((int) Build.VERSION.SdkInt >= 21)
				{
					var bubbleShape = ContextCompat.GetDrawable(_context.Activity, Resource.Drawable.bubble_shape);
					var backgroundColor = new Color(AndroidUtils.DarkenColorForState(resultantBubbleColor, 0.85));
					bubbleShape.SetColorFilter(backgroundColor, PorterDuff.Mode.SrcAtop);
					var states = CreateBubbleStates(bubbleInfo.ConversationRowBackground.Background, bubbleShape);
					if ((int) Build.VERSION.SdkInt > 15)
						bubbleInfo.ConversationRowBackground.Background = states;
					else
						bubbleInfo.ConversationRowBackground.SetBackgroundDrawable(states);
				}

				// The labels outside the bubble contrast with the page background, not with the
				// bubble, so they are handled separately.
				SetBubbleColorsBasedOnBackground(group, bubbleInfo);

				// The font color is returned so the caller can reuse the same color for content it
				// styles itself.
				return fontColor;
			}

			/// <summary>
			/// Colors the date, service and name labels, or the text of an information row. Any of
			/// the three holders may be null, and null ones are skipped. An int from
			/// Conversation.GetBackground is treated as a color. A string gets a translucent dark
			/// backing and white text. Any other value follows the night-mode setting.
			/// </summary>
			private void SetBubbleColorsBasedOnBackground(BubbleGroup group,
				BubbleInfo bubbleInfo = null,
				SoloInformationHolder soloInformationHolder = null,
				PartyInformationHolder partyInformationHolder = null)
			{
				void setInfoColor(Color color)
				{
					bubbleInfo?.MessageDate.SetTextColor(color);
					bubbleInfo?.MessageService.SetTextColor(color);
					bubbleInfo?.MessageName.SetTextColor(color);
					soloInformationHolder?.MessageText.SetTextColor(color);
					partyInformationHolder?.MessageText.SetTextColor(color);
				}

				void resetBackgrounds()
				{
					// This undoes any backing that setBackgrounds applied on an earlier bind, so
					// only the string-background case ends up with one.
					bubbleInfo?.InfoPane.SetPadding(0, 0, 0, 0);
					bubbleInfo?.InfoPane.SetBackgroundDrawable(null);

					soloInformationHolder?.MessageText.SetPadding(0, 0, 0, 0);

					soloInformationHolder?.MessageText.SetBackgroundDrawable(null);
					partyInformationHolder?.MessageText.SetPadding(0, 0, 0, 0);
					partyInformationHolder?.MessageText.SetBackgroundDrawable(null);
				}

				void setBackgrounds()
				{
					// A single black GradientDrawable with alpha 140 of 255 and rounded corners is
					// shared by up to three views in this call.
					var drawable = new GradientDrawable();
					drawable.SetColor((int) Color.Black);
					drawable.SetAlpha(140);
					drawable.SetCornerRadius(GetPixels(4));

					bubbleInfo?.InfoPane.SetPadding(GetPixels(4), GetPixels(2), GetPixels(4), GetPixels(2));
					bubbleInfo?.InfoPane.SetBackgroundDrawable(drawable);

					soloInformationHolder?.MessageText.SetPadding(GetPixels(4), GetPixels(2), GetPixels(4), GetPixels(2));
					soloInformationHolder?.MessageText.SetBackgroundDrawable(drawable);
					partyInformationHolder?.MessageText.SetPadding(GetPixels(4), GetPixels(2), GetPixels(4), GetPixels(2));
					partyInformationHolder?.MessageText.SetBackgroundDrawable(drawable);
				}

				// The reset runs before the branch, so the int and theme cases leave the labels
				// without padding or a backing.
				resetBackgrounds();
				var backgroundValue = Conversation.GetBackground(@group);

				if (backgroundValue is int colorValue)
				{
					var pageBackground = new Color(colorValue);

					if (!IsTextColorBlack(pageBackground))
						setInfoColor(Color.White);
					else
						setInfoColor(Color.Black);
				}
				else if (backgroundValue is string)
				{
					setBackgrounds();
					setInfoColor(Color.White);
				}
				else
				{
					// With no stored background, the label color follows the app-wide night mode:
					// white text when night mode is forced on, black otherwise.
					if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes) //dark theme
						setInfoColor(Color.White);
					else
						setInfoColor(Color.Black);
				}
			}

			/// <summary>
			/// Builds a drawable that shows changedBubble while the view is pressed, selected or
			/// focused. A StateListDrawable uses the first entry that matches, so the last entry,
			/// which requires all three states to be absent, serves as the normal look.
			/// </summary>
			private global::Android.Graphics.Drawables.StateListDrawable CreateBubbleStates(Drawable defaultBubble, Drawable changedBubble)
			{
				var states = new global::Android.Graphics.Drawables.StateListDrawable();
				states.AddState(new[] {global::Android.Resource.Attribute.StatePressed}, changedBubble);
				states.AddState(new[] {global::Android.Resource.Attribute.StateSelected}, changedBubble);
				states.AddState(new[] {global::Android.Resource.Attribute.StateFocused}, changedBubble);
				states.AddState(new[]
				{
					-global::Android.Resource.Attribute.StatePressed, -global::Android.Resource.Attribute.StateSelected,
					-global::Android.Resource.Attribute.StateFocused
				}, defaultBubble);
				return states;
			}

			/// <summary>
			/// Shows a sticker, preferring AnimatedImage, then StaticImage, then StickerPath. When
			/// none is set, it starts or resumes a download and returns early. Otherwise it sizes
			/// the view and hands loading to ImageLoader, whose callbacks hide the progress bar.
			/// </summary>
			private void LoadSticker(StickerBubble stickerBubble, SimpleDraweeView messageViewPort, BubbleGroup group, ProgressBar messageDownloadProgress, TextView messageStatus)
			{
				// Get the sticker path
				string stickerPath = stickerBubble.AnimatedImage;
				if (stickerPath == null)
					stickerPath = stickerBubble.StaticImage;
				if (stickerPath == null)
					stickerPath = stickerBubble.StickerPath;

				// No local sticker yet, download it
				if (stickerPath == null)
				{
					// When online, the spinner is shown and the image hidden until a download
					// produces a path.
					if (HasInternet())
					{
						messageDownloadProgress.Visibility = ViewStates.Visible;
						messageViewPort.Visibility = ViewStates.Invisible;

						if (stickerBubble.Transfer == null)
						{
							// After a failed download, a one-shot 5-second timer is stored per
							// bubble ID. The ContainsKey check stops repeated binds from stacking
							// timers. When the timer fires, it removes itself from the map and
							// clears DownloadFailed, so a later bind takes the else branch and
							// creates a new MediaDownloader.
							if (stickerBubble.DownloadFailed)
							{
								if (!_thumbnailRetryTimers.ContainsKey(stickerBubble.ID))
								{
									var retryTimer = new Timer(5000) { AutoReset = false };
									// System.Timers.Timer raises Elapsed on a thread-pool thread.
									// The map is a ConcurrentDictionary, so TryRemove is used
									// here.
									retryTimer.Elapsed += (sender, e) =>
									{
										if (stickerBubble != null)
										{
											_thumbnailRetryTimers.TryRemove(stickerBubble.ID, out var removedTimer);
											removedTimer?.Stop();
											stickerBubble.DownloadFailed = false;
										}
									};
									_thumbnailRetryTimers[stickerBubble.ID] = retryTimer;
									retryTimer.Start();
								}
							}
							else
							{
								// The downloader receives the progress bar and a callback that
								// refreshes the conversation when it finishes.
								stickerBubble.Transfer = new MediaDownloader(stickerBubble, messageDownloadProgress, _context.Activity, group, () => UpdateConversation());
								stickerBubble.Transfer.Start();
							}
						}
						else if (stickerBubble.Transfer is MediaDownloader downloader)
						{
							// A download already in progress is pointed at the current activity,
							// callback and progress bar, so its updates reach the views bound now.
							downloader.Context = _context.Activity;
							downloader.UpdateConvo = () => UpdateConversation();
							downloader.ProgressBar = messageDownloadProgress;
						}
					}
					else
					{
						// With no connection, the spinner is hidden and the status text shows a
						// no-connection message instead of starting a download.
						messageDownloadProgress.Visibility = ViewStates.Gone;
						messageViewPort.Visibility = ViewStates.Visible;
						messageStatus.Text = _context.Resources.GetString(Resource.String.NoInternetConnection);
					}
					return;
				}

				// Failure method
				Action<string, Throwable> handleFailure = delegate(string controllerId, Throwable throwable)
				{
					// The view changes are posted to Application.SynchronizationContext, so they
					// run on the UI thread whichever thread calls back.
					Application.SynchronizationContext.Post(obj =>
					{
						messageDownloadProgress.Visibility = ViewStates.Gone;
						messageViewPort.Visibility = ViewStates.Visible;
					}, null);
				};

				// Completion method
				Action<string, Java.Lang.Object, IAnimatable> handleComplete = delegate(string controllerId, Java.Lang.Object imageInfo, IAnimatable animatable)
				{
					try
					{
						Application.SynchronizationContext.Post(obj =>
						{
							messageDownloadProgress.Visibility = ViewStates.Gone;
							messageViewPort.Visibility = ViewStates.Visible;
						}, null);
					}
					catch (Exception e)
					{
						Utils.DebugPrint(TAG_CONVERSATION_ADAPTER, "LoadSticker exception in success handling: " + e);
					}
				};

				// Set dimension constraints
				var scale = ImageLoader.Scale(stickerBubble.Width, stickerBubble.Height, 150, 100);
				// A first item of -1 from ImageLoader.Scale leaves the existing layout parameters
				// unchanged.
				if (scale.Item1 != -1)
				{
					var parameters = new LinearLayout.LayoutParams(scale.Item1, scale.Item2);
					messageViewPort.LayoutParameters = parameters;
				}

				// A ModernSticker whose path is a URL is loaded as a plain Sticker. That selects
				// ForceAnimated instead of OnlyAnimated.
				var stickerType = stickerBubble.StickerType;
				if (stickerType == StickerBubble.Type.ModernSticker && Utils.IsUrl(stickerPath))
					stickerType = StickerBubble.Type.Sticker;

				// The spinner stays visible until handleComplete or handleFailure hides it.
				messageDownloadProgress.Visibility = ViewStates.Visible;
				ImageLoader.Load(messageViewPort, stickerPath, stickerType == StickerBubble.Type.Sticker ? ImageLoader.LoadType.ForceAnimated : ImageLoader.LoadType.OnlyAnimated,
					handleComplete, handleFailure);
			}

			/// <summary>
			/// Writes bold text describing a group event. A group that is not a party shows the
			/// generic participant-left string. A non-blank Message is shown as is. Otherwise, a
			/// template chosen by the event type gets the influencer, affected and new-title
			/// placeholders filled with HTML-safe names.
			/// </summary>
			private void SetPartyInformationBubbleParticipantName(BubbleGroup group, PartyInformationBubble bubble, TextView messageText)
			{
				if (!group.IsParty)
				{
					messageText.SetEmojiText(_context.Resources.GetString(Resource.String.ParticipantLeftGroup), _context._list);
					return;
				}

				if (!string.IsNullOrWhiteSpace(bubble.Message))
				{
					messageText.SetEmojiText(Html.FromHtml("<b>" + bubble.Message + "</b>"), _context._list);
					return;
				}

				// Each name is null when its address is blank. Otherwise it is an HTML fragment
				// from GetParticipantName.
				var influencer = string.IsNullOrWhiteSpace(bubble.Influencer) ? null : GetParticipantName(group, bubble.Influencer);
				var affected = string.IsNullOrWhiteSpace(bubble.Affected) ? null : GetParticipantName(group, bubble.Affected);

				int resourceId;

				switch (bubble.Type)
				{
					case PartyInformationBubble.InformationType.OWN_NAME_CHANGE:
						resourceId = influencer != null ? Resource.String.YourNameWasChanged : Resource.String.YourNameHasBeenChanged;
						break;

					case PartyInformationBubble.InformationType.NAME_CHANGE:
						// When the service's comparer treats the influencer and the affected as
						// the same address, the own-name template is used.
						if (bubble.Service.BubbleGroupComparer(bubble.Influencer, bubble.Affected))
							resourceId = Resource.String.NameChangedOwnName;
						else if (influencer != null)
							resourceId = Resource.String.NameChangedOtherName;
						else
							resourceId = Resource.String.NameWasChanged;

						break;

					case PartyInformationBubble.InformationType.OWN_ICON_CHANGE:
						if (influencer != null)
							resourceId = !string.IsNullOrWhiteSpace(bubble.NewTitle) ? Resource.String.YouChangedIconTo : Resource.String.YouRemovedIcon;
						else
							resourceId = !string.IsNullOrWhiteSpace(bubble.NewTitle) ? Resource.String.YourIconWasChangedTo : Resource.String.YourIconWasRemoved;

						break;

					case PartyInformationBubble.InformationType.ICON_CHANGE:
						resourceId = influencer != null ? Resource.String.IconWasChanged : Resource.String.IconHasBeenChanged;
						break;

					case PartyInformationBubble.InformationType.OWN_LEAVE:
						resourceId = Resource.String.YouLeftTheTexting;
						break;

					case PartyInformationBubble.InformationType.LEAVE:
						resourceId = Resource.String.HasLeftTheTexting;
						break;

					default:
						resourceId = Resource.String.ParticipantLeftGroup;
						break;
				}

				var builder = _context.Resources.GetString(resourceId);

				// String.Replace with a null replacement deletes the placeholder. For example,
				// with influencer null, "[influencer] changed the name" becomes " changed the
				// name". NewTitle is encoded here because it is raw text, while the names arrive
				// already encoded.
				messageText.SetEmojiText(Html.FromHtml("<b>" + builder.Replace("[influencer]", influencer).Replace("[affected]", affected).Replace("[newTitle]", EncodeHtml(bubble.NewTitle)) + "</b>"),
					_context._list);
			}

			/// <summary>
			/// Null passes through unchanged, so the placeholder Replace above removes [newTitle].
			/// </summary>
			private static string EncodeHtml(string text)
			{
				return text == null ? null : TextUtils.HtmlEncode(text);
			}

			/// <summary>
			/// Returns an HTML fragment for a participant. Addresses already in
			/// FailedUnknownParticipants get the participant-left text. Known participants get
			/// their encoded nickname or name. Unknown addresses start a lookup and show an italic
			/// Unknown when UpdateUnknownPartyParticipant returns true, and the participant-left
			/// text otherwise.
			/// </summary>
			private string GetParticipantName(BubbleGroup group, string address)
			{
				var defaultString = _context.Resources.GetString(Resource.String.ParticipantLeftGroup);
				var unknownString = $"<i>{_context.Resources.GetString(Resource.String.Unknown)}</i>";

				// Check if phone number is in the failed names list
				if (@group.FailedUnknownParticipants.FirstOrDefault(x => PhoneBook.AreSameNumber(x, address)) != null)
					return defaultString;

				// We do not have a record of an unknown number, try to get list entry
				var participant = @group.Participants.FirstOrDefault(x => PhoneBook.AreSameNumber(x.Address, address));

				if (participant == null)
				{
					// The empty callback means that finishing this lookup does not refresh this
					// row. A later bind picks up the result.
					if (BubbleGroupUpdater.UpdateUnknownPartyParticipant(group, address, () => { }))
						return unknownString;

					return defaultString;
				}

				return EncodeHtml(BubbleGroupManager.GetParticipantNicknameOrName(group, participant));
			}

			/// <summary>
			/// Shortens a name to its first word plus the initial of its second word. For example,
			/// "  Mary   Ann Smith " splits, with blanks removed, into Mary, Ann, Smith, giving
			/// "Mary A.". A single word is only trimmed. Null or empty input is returned unchanged.
			/// </summary>
			private static string ContractSendersName(string name)
			{
				if (string.IsNullOrEmpty(name))
					return name;

				var split = name.Split(' ')
					.Where(x => !string.IsNullOrWhiteSpace(x))
					.ToList();

				if (split.Count > 1)
				{
					var first = split[0];
					var second = split[1];

					var newString = first;
					if (second.Length > 0)
						newString += $" {second[0]}.";

					return newString.Trim();
				}

				return name.Trim();
			}

			/// <summary>
			/// Sets the sender label above a received party bubble, or hides it. A channel without
			/// a signature shows the group title. A sender not yet known triggers a lookup and
			/// stays hidden until InvalidateNames runs. A known sender whose stored name looks like
			/// a phone number uses the bubble's nickname when one exists.
			/// </summary>
			private void SetMessageName(BubbleGroup group, VisualBubble bubble, TextView name)
			{
				// Hide the name for missing views, non-party and sent bubbles
				if (name == null || !bubble.Party || bubble.Direction == Bubble.BubbleDirection.SENT)
				{
					if (name != null)
						name.Visibility = ViewStates.Gone;
					return;
				}

				// Set unsigned channel names
				if (bubble.ParticipantAddress == VisualBubble.NonSignedChannel)
				{
					if (!string.IsNullOrWhiteSpace(group.Title))
					{
						name.Visibility = ViewStates.Visible;
						name.SetEmojiText(ContractSendersName(group.Title), _context._list);
					}
					else
					{
						name.Visibility = ViewStates.Gone;
					}
					return;
				}

				// Try to find an stored name in the contact list
				var participant = group.Participants.FirstOrDefault(x => PhoneBook.AreSameNumber(x.Address, bubble.ParticipantAddress));

				// Detect lack of participant and update unknown participant name
				if (participant == null)
				{
					// The lookup finishes later. Its callback calls InvalidateNames so rows can be
					// bound again with the name it finds.
					BubbleGroupUpdater.UpdateUnknownPartyParticipant(group, bubble.ParticipantAddress,
						() =>
						{
							InvalidateNames();
						});

					name.Visibility = ViewStates.Gone;
					return;
				}

				// If contact name exists use it
				if (!string.IsNullOrWhiteSpace(participant.Name))
				{
					name.Visibility = ViewStates.Visible;

					// If it is a phone number, check nickname
					if (!PhoneBook.IsPossibleNumber(participant.Name))
					{
						name.SetEmojiText(ContractSendersName(participant.Name), _context._list);
					}
					else
					{
						if (string.IsNullOrWhiteSpace(bubble.ParticipantAddressNickname))
						{
							name.SetEmojiText(ContractSendersName(participant.Name), _context._list);
						}
						else
						{
							name.SetEmojiText(ContractSendersName(bubble.ParticipantAddressNickname), _context._list);
						}
					}
				}
				else
				{
					// With no contact name, the nickname is the only label left. Without one, the
					// label is hidden rather than showing the raw address.
					if (!string.IsNullOrWhiteSpace(bubble.ParticipantAddressNickname))
					{
						name.SetEmojiText(ContractSendersName(bubble.ParticipantAddressNickname), _context._list);
						name.Visibility = ViewStates.Visible;
					}
					else
					{
						name.Visibility = ViewStates.Gone;
					}
				}
			}
		}
	}
}

/*
 * Handles the conversation screen's bubble context-menu actions (copy, forward, share, resend,
 * delete, quote, save). It also picks and applies the conversation background, reacts to list
 * scrolling to show an unread tab or page in older bubbles, and shows or hides the input bar
 * depending on which services are registered. Menu actions read _bubbleContext, and most of them
 * reset it and _longClickPosition when they finish. Attachment and quote previews are held at most
 * one per group in _previewsAttach and _previewsQuote. Adding a preview locks a unified group's
 * sending group, removing it unlocks it, and SetServiceSwitch is then called to refresh the
 * switch.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Annotation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Database;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Thought.vCards;
using Uri = Android.Net.Uri;
using TextAlignment = Android.Views.TextAlignment;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
	public partial class Conversation : global::Android.Support.V4.App.Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate,
		Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
	{
		/// <summary>
		/// Dispatches on the numeric menu item id and returns true for every id, unknown ones
		/// included. Most branches call end() at once. Share calls it only when a MIME type was
		/// found, and Delete calls it only inside the confirmed dialog callback after its checks
		/// pass.
		/// </summary>
		public override bool OnContextItemSelected (global::Android.Views.IMenuItem item)
		{
			// Clears the bubble selection and long-click position.
			Action end = () =>
			{
				_bubbleContext = null;
				_longClickPosition = -1;
			};

			switch (item.ItemId)
			{
				case 1:
					// Copy
					if (_bubbleContext is TextBubble textBubble)
					{
						// The clipboard service may be null, so the copy is skipped in that case.
						ClipboardManager clipboard = (ClipboardManager)Activity.GetSystemService(Context.ClipboardService);
						if (clipboard != null)
						{
							ClipData clip = ClipData.NewPlainText(Resources.GetString(Resource.String.generic_message), textBubble.Message);
							clipboard.PrimaryClip = clip;
						}
					}

					end();
					break;
				case 2:
					// Forward
					NewMessage.ForwardBubbles = new VisualBubble[] { _bubbleContext };
					Intent forwardIntent = new Intent(Prilafen, typeof(NewMessage));
					forwardIntent.PutExtra("Forward", true);
					Prilafen.StartActivityForResult(forwardIntent, 3739);

					end();
					break;
				case 4:
					// Share
					Intent shareIntent = new Intent(Intent.ActionSend);

					string mimeType = null;
					string path = null;
					string text = null;

					// The first matching bubble type sets the MIME type and path. If no type
					// matches, mimeType stays null, no chooser opens and end() is not called.
					if (_bubbleContext is ImageBubble imageBubble)
					{
						mimeType = "image/*";
						path = imageBubble.ImagePath;
					}
					else if (_bubbleContext is VideoBubble videoBubble)
					{
						mimeType = "video/*";
						path = videoBubble.VideoPath;
					}
					else if (_bubbleContext is AudioBubble audioBubble)
					{
						mimeType = "audio/*";
						path = audioBubble.AudioPath;
					}
					else if (_bubbleContext is TextBubble visualTextBubble)
					{
						mimeType = "text/plain";
						// An empty path marks the text case, which the check below uses to choose
						// ExtraText instead of ExtraStream.
						path = "";
						text = visualTextBubble.Message;
					}
					else if (_bubbleContext is FileBubble fileBubble)
					{
						mimeType = fileBubble.MimeType;
						path = fileBubble.Path;
					}
					else if (_bubbleContext is ContactBubble contactBubble)
					{
						mimeType = "text/x-vcard";
						// A contact is shared as a vCard file written by WriteContactToFile, and
						// that file's path is attached.
						path = WriteContactToFile(contactBubble);
					}

					if (mimeType != null)
					{
						shareIntent.SetType(mimeType);
						if (path != "")
						{
							shareIntent.PutExtra(Intent.ExtraStream, Uri.Parse("file://" + path));
						}
						else
						{
							shareIntent.PutExtra(Intent.ExtraText, text);
						}

						Intent chooserIntent = Intent.CreateChooser(shareIntent, "Share");
						// The NewTask flag is added to the chooser before it starts.
						chooserIntent.AddFlags(ActivityFlags.NewTask);
						StartActivity(chooserIntent);

						end();
					}

					break;
				case 3:
					// Resend
					BubbleManager.Send(_bubbleContext, true);

					end();
					break;
				case 5:
					// Delete
					new global::Android.Support.V7.App.AlertDialog.Builder(Activity).SetMessage(Resource.String.ConvoRemoveBubbleMessage)
					                                 .SetPositiveButton(Resource.String.yes, async (sender, e) =>
					                                 {
						                                 // Deletion is refused when the group holds only one
						                                 // bubble. A toast appears and the method returns
						                                 // without calling end(), so the selection is kept.
						                                 if (ActiveVisualBubbleGroup.CountSafe() == 1)
						                                 {
							                                 Toast
								                                 .MakeText(Prilafen, Resource.String.ConvoRemoveBubbleFail,
									                                 ToastLength.Long).Show();
							                                 return;
						                                 }

						                                 // The bubble is flagged deleted and persisted
						                                 // through BubbleManager.Update before it is taken
						                                 // out of any group.
						                                 _bubbleContext.Deleted = true;
						                                 BubbleManager.Update(ActiveVisualBubbleGroup, _bubbleContext);

						                                 IEnumerable<BubbleGroup> innerGroups;

						                                 if (ActiveVisualBubbleGroup is UnifiedBubbleGroup g)
						                                 {
							                                 // For a unified group, each inner group and the
							                                 // unified group itself are visited, so the bubble
							                                 // leaves every list that shows it.
							                                 innerGroups = g.Groups.Concat(new[] { g });
						                                 }
						                                 else
						                                 {
							                                 innerGroups = new[] { ActiveVisualBubbleGroup };
						                                 }

						                                 bool needsSync = false;

						                                 foreach (BubbleGroup group in innerGroups)
						                                 {
							                                 bool updateLastBubble = false;
							                                 // Whether the bubble is a group's last bubble must
							                                 // be checked before RemoveBubble, because removal
							                                 // changes the last bubble. Unified groups are not
							                                 // checked. When the check matches, the index is
							                                 // updated with the new last bubble.
							                                 if (!(group is UnifiedBubbleGroup) &&
							                                     group.LastBubbleSafe() == _bubbleContext)
							                                 {
								                                 updateLastBubble = true;
							                                 }

							                                 group.RemoveBubble(_bubbleContext);
							                                 // The agent deletion is awaited for each group, and
							                                 // if any returns true, a single Sync runs after the
							                                 // loop.
							                                 if (await BubbleGroupSync
								                                 .DeleteBubbleIfHasAgent(group, _bubbleContext))
							                                 {
								                                 needsSync = true;
							                                 }

							                                 if (updateLastBubble)
							                                 {
								                                 BubbleGroupIndex
									                                 .UpdateLastBubbleOrAndLastModifiedIndex(group.ID,
										                                 group.LastBubbleSafe(), -1);
							                                 }
						                                 }

						                                 if (needsSync)
						                                 {
							                                 Sync(true, true);
						                                 }

						                                 // The adapter list, the conversation view and the
						                                 // conversations list are updated after the model
						                                 // changes.
						                                 ConvoAdapter.Bubbles.Remove(_bubbleContext);

						                                 ConvoAdapter.ContractInfo();
						                                 ConvoAdapter.UpdateConversation();
						                                 Conversations.Fetch(Prilafen).ConvosAdapter.UpdateConversations();

						                                 // The bubble is purged from both queues. If it was
						                                 // still queued, the queue is rerun for its service
						                                 // name.
						                                 BubbleQueueManager.PurgeBubble(_bubbleContext.ID);
						                                 BubbleQueueManager.PurgeNotQueuedBubble(_bubbleContext.ID);

						                                 if (_bubbleContext.Status == Bubble
							                                     .BubbleStatus.Queued)
						                                 {
							                                 BubbleQueueManager.Send(new string[]
								                                 {_bubbleContext.Service.Information.ServiceName});
						                                 }

						                                 end();
					                                 })
					                                 .SetNegativeButton(Resource.String.no, (sender, e) => { }).Show();
					break;
				case 6:
					// Copy Location Name
					if (_bubbleContext is LocationBubble locationBubble1)
					{
						// A location with no name copies nothing, but the selection is still
						// reset.
						if (locationBubble1.Name != null)
						{
							ClipboardManager clipboard = (ClipboardManager)Activity.GetSystemService(Context.ClipboardService);
							if (clipboard != null)
							{
								ClipData clip = ClipData.NewPlainText(Resources.GetString(Resource.String.ConvoLocationName), locationBubble1.Name);
								clipboard.PrimaryClip = clip;
							}
						}
					}

					end();
					break;
				case 7:
					// Copy Location
					if (_bubbleContext is LocationBubble locationBubble2)
					{
						ClipboardManager clipboard = (ClipboardManager)Activity.GetSystemService(Context.ClipboardService);
						if (clipboard != null)
						{
							// Coordinates use the invariant culture so the decimal separator is
							// always a dot. For example, 52.5 and 13.4 give "52.5,13.4".
							ClipData clip = ClipData.NewPlainText(Resources.GetString(Resource.String.ConvoLocationName),
							                                      locationBubble2.Latitude.ToString(CultureInfo.InvariantCulture) + "," + locationBubble2.Longitude.ToString(CultureInfo.InvariantCulture));

							clipboard.PrimaryClip = clip;
						}
					}


					end();
					break;
				case 8:
					// Quote

					if (ActiveVisualBubbleGroup is UnifiedBubbleGroup u)
					{
						// In a unified conversation, the sending group switches to the inner group
						// holding the quoted bubble, but only if its service is registered. The
						// switch is then refreshed.
						BubbleGroup sendingGroup = BubbleGroupManager.FindInner(_bubbleContext, ActiveVisualBubbleGroup);
						if (sendingGroup != null && ServiceManager.IsRegistered(sendingGroup.Service))
						{
							u.SendingGroup = sendingGroup;
							SetServiceSwitch(ActiveVisualBubbleGroup, false);
						}
					}

					// AddPreviewQuote replaces any quote already pending for this group.
					BubbleQuoted quoted = new BubbleQuoted(ActiveVisualBubbleGroup, _bubbleContext);
					AddPreviewQuote(quoted);

					end();
					break;
				case 9:
					// Save

					string mediaPath = BubbleManager.GetMediaFilePathIfPossible(_bubbleContext);

					// A null path means the bubble has no media to save, and a missing file is
					// also skipped without a toast.
					if (mediaPath != null)
					{
						string name = Path.GetFileName(mediaPath);

						if (File.Exists(mediaPath))
						{
							string destinationLocation = MediaManager.GeneratePrilafenFileLocation(Common.AndroidPlatform.GetDownloadsPath, name);
							// The name is read again from the generated destination, so the toast
							// names the file that was actually written.
							name = Path.GetFileName(destinationLocation);
							try
							{
								// The copy overwrites any existing file, and the media scanner is
								// told about the new file. Any exception shows the failure toast
								// instead.
								File.Copy(mediaPath, destinationLocation, true);
								MediaScannerConnection.ScanFile(Activity, new[] { destinationLocation }, null, null);

								Toast.MakeText(Activity, Resources.GetString(Resource.String.ConvoSavedMediaSuccess).Replace("[fileName]", name), ToastLength.Long).Show();
							}
							catch
							{
								Toast.MakeText(Activity, Resources.GetString(Resource.String.ConvoSavedMediaFail).Replace("[fileName]", name), ToastLength.Long).Show();
							}
						}
					}


					end();
					break;
			}

			return true;
		}

		/// <summary>
		/// Returns a string image path, a boxed int color, or null for no custom background.
		/// Unified groups use the global settings. A group with its own chosen background uses
		/// that. Otherwise the service's user settings are used if they chose a background, else
		/// the global settings. At each level an image path beats a color, and color 0 counts as
		/// none. For example, a group that chose a background with no path and color 0 yields null,
		/// even if the global settings have an image.
		/// </summary>
		private static object GetBackground(BubbleGroup group)
		{
			if (group.Service is UnifiedService)
			{
				return Statics.Settings.BackgroundImagePath != null
					? (object)Statics.Settings.BackgroundImagePath
					: Statics.Settings.BackgroundColor == 0
						? null
						: (object)Statics.Settings.BackgroundColor;
			}

			if (BubbleGroupSettingsManager.GetBackgroundChosen(group))
			{
				return BubbleGroupSettingsManager.GetBackgroundImagePath(group) != null
					? (object)BubbleGroupSettingsManager.GetBackgroundImagePath(group)
					: BubbleGroupSettingsManager.GetBackgroundColor(group) == 0
						? null
						: (object)BubbleGroupSettingsManager.GetBackgroundColor(group);
			}

			return !group.Service.UserSettings.BackgroundChosen
				? Statics.Settings.BackgroundImagePath != null
					? (object)Statics.Settings.BackgroundImagePath
					: Statics.Settings.BackgroundColor == 0
						? null
						: (object)Statics.Settings.BackgroundColor
				: group.Service.UserSettings.BackgroundImagePath != null
					? (object)group.Service.UserSettings.BackgroundImagePath
					: group.Service.UserSettings.BackgroundColor == 0
						? null
						: (object)group.Service.UserSettings.BackgroundColor;
		}

		private async void UpdateAdapter(bool markAsRead)
		{
			if (ConvoAdapter == null)
			{
				// The adapter is created on first use and bound to the list.
				ConvoAdapter = new ConversationAdapter(this);
				_list.Adapter = ConvoAdapter;
			}

			if (ActiveVisualBubbleGroup == null)
			{
				SetConversationStatus(ConversationStatus.Empty);

				ConvoAdapter.Swap(null, false, false);

				// With no active group, the adapter is emptied and dropped, so the next call
				// builds a fresh one, and the background is cleared.
				ConvoAdapter = null;

				_layout.SetBackgroundDrawable(null);
			}
			else
			{
				SetConversationStatus(ConversationStatus.Full);

				ConvoAdapter.Swap(ActiveVisualBubbleGroup, false, markAsRead);

				// For an active group, the adapter swaps in its bubbles, passing markAsRead
				// through, and then the custom keyboard and background are refreshed.
				UpdateCustomKeyboard(ActiveVisualBubbleGroup);

				SetBackground();
			}
		}

		/// <summary>
		/// Applies GetBackground's result. A path loads a drawable and fades the layout in from 0.2
		/// to full alpha over 500 ms. An int sets a plain color. Null or a failed load falls back
		/// to UpdateLayoutBackground.
		/// </summary>
		private async void SetBackground()
		{
			object result = GetBackground(ActiveVisualBubbleGroup);
			string path = result as string;
			// The color comes back boxed as an int, so "as int?" recovers it and yields null for a
			// string or null result.
			int? color = result as int?;
			if (path != null)
			{
				try
				{
					AlphaAnimation animation = new AlphaAnimation(0.2f, 1) { Duration = 500 };
					Drawable drawable = await Drawable.CreateFromPathAsync(path);
					_layout.Animation = animation;
					_layout.SetBackgroundDrawable(drawable);
				}
				catch (Exception e)
				{
					Utils.DebugPrint("Background Image Path not found: " + e);
					UpdateLayoutBackground();
				}
			}
			else if (color != null) _layout.SetBackgroundColor(new global::Android.Graphics.Color(color.Value));
			else UpdateLayoutBackground();
		}

		private void ListView_Scroll(object sender, AbsListView.ScrollEventArgs e)
		{
			if (ConvoAdapter == null)
			{
				return;
			}

			// The list is at the bottom when the visible range reaches the last item. For example,
			// first 40 plus visible 10 against total 50 counts as the bottom. An empty list never
			// counts as the bottom.
			bool bottomOfList = e.FirstVisibleItem + e.VisibleItemCount >= e.TotalItemCount && e.TotalItemCount > 0;
			_bottomOfList = bottomOfList;

			if (bottomOfList)
			{
				// The visible count at the bottom becomes the threshold for the unread tab. With
				// 10 visible and 50 in total, the tab appears once the first visible item drops
				// below 40.
				_bottomOfListItemCount = e.VisibleItemCount;

				_realTimeUnreadMessages = 0;
				_unreadTabText.Visibility = ViewStates.Gone;

				RemoveUnreadTab();
				// Returning here means no older bubbles are loaded while the list is at the
				// bottom.
				return;
			}
			else
			{
				if (e.FirstVisibleItem < e.TotalItemCount - _bottomOfListItemCount)
				{
					ShowUnreadTab();
				}
			}

			// Older bubbles are prepended only at the top of the list, when no load is running,
			// the history is not exhausted, and at least one second has passed since LastLoad.
			if (e.FirstVisibleItem == 0 && !ConvoAdapter.AddingMoreBubbles &&
			    !ConvoAdapter.EndOfAddingMoreBubbles && (Time.GetNowUnixTimestamp() - ConvoAdapter.LastLoad >= 1))
			{
				Utils.DebugPrint("Loading more data in!");
				ConvoAdapter.PrependMoreBubbles(e.FirstVisibleItem);
			}
		}

		private void ShowUnreadTab()
		{
			// The slide-in animation runs only when the tab becomes visible, so repeated scroll
			// events do not restart it.
			if (_unreadTab.Visibility != ViewStates.Visible)
			{
				Animation animation = AnimationUtils.LoadAnimation(Prilafen, Resource.Animation.slide_in_from_bottom_faster);
				_unreadTab.StartAnimation(animation);
				_unreadTab.Visibility = ViewStates.Visible;
			}
		}

		private void RemoveUnreadTab()
		{
			_unreadTab.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Null groups and compose groups have no options. One-to-one groups always have options,
		/// and party groups have them only if their service implements IPartyOptions.
		/// </summary>
		private static bool HasConvoOptions(BubbleGroup currentGroup)
		{
			if (currentGroup is null)
			{
				return false;
			}

			if (currentGroup is ComposeBubbleGroup)
			{
				return false;
			}

			Service service = currentGroup.Service;

			if (!currentGroup.IsParty)
			{
				return true;
			}

			if (service is IPartyOptions)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Decides whether input is allowed. A null group disables it, and so does a group whose
		/// only service is unregistered, or one with no registered service at all. A group whose
		/// services are all registered enables it. A mixed non-unified group enables it. A mixed
		/// unified group first moves its sending group off an unregistered service and then enables
		/// it.
		/// </summary>
		private void CheckServicesRegistered(BubbleGroup activeVisualBubbleGroup, bool overrideOverflowSet = false)
		{
			Action disable = () =>
			{
				// Disabling hides the bottom bar and options. Enabling shows the bar and sets
				// options from HasConvoOptions.
				_inputDisabledBecauseServicesNotRegistered = true;
				_bottomBar.Visibility = ViewStates.Gone;
				Prilafen.OptionsVisibility = false;
			};

			Action enable = () =>
			{
				_inputDisabledBecauseServicesNotRegistered = false;
				_bottomBar.Visibility = ViewStates.Visible;
				Prilafen.OptionsVisibility = HasConvoOptions(activeVisualBubbleGroup);
			};

			if (activeVisualBubbleGroup == null)
			{
				disable();
				return;
			}

			var allServices = ServiceManager.Get(activeVisualBubbleGroup).ToList();
			var nonRegisteredServices = ServiceManager.GetNonRegistered(allServices).ToList();

			if (!nonRegisteredServices.Any())
			{
				enable();
				return;
			}

			if (allServices.Count == 1)
			{
				disable();
				return;
			}

			if (!ServiceManager.GetRegistered(allServices).ToList().Any())
			{
				disable();
				return;
			}

			if (!(activeVisualBubbleGroup is UnifiedBubbleGroup u))
			{
				enable();
				return;
			}

			if (nonRegisteredServices.Contains(u.SendingGroup.Service))
			{
				// The sending group moves to the first inner group with a registered service, and
				// the switch is refreshed.
				u.SendingGroup = BubbleGroupManager.FindFirstInnerWithRegisteredService(u);
				SetServiceSwitch(ActiveVisualBubbleGroup, false);
			}

			enable();
		}

		/// <summary>
		/// Keeps one attachment preview per group. An existing one is replaced: its media paths are
		/// passed to MediaShareDeletes.Remove with true, its group is unlocked, and its bitmap is
		/// recycled with errors ignored.
		/// </summary>
		public void AddPreviewAttach(ConversationPreviewAttachHolder previewAttachHolder, bool show = true)
		{
			ConversationPreviewAttachHolder existingPreviewAttachHolder = _previewsAttach.FirstOrDefault(x => x.BubbleGroup == previewAttachHolder.BubbleGroup);
			if (existingPreviewAttachHolder != null)
			{
				MediaShareDeletes.Remove(existingPreviewAttachHolder.Bubbles.Select(x => MediaUtils.GetPath(x)).ToArray(), true);
				_previewsAttach.Remove(existingPreviewAttachHolder);
				UnlockSendingGroupIfPossible(existingPreviewAttachHolder.BubbleGroup);
				try
				{
					existingPreviewAttachHolder.Image?.Recycle();
				}
				catch { }
			}

			_previewsAttach.Add(previewAttachHolder);
			// Locking happens after the unlock above, so a replaced preview leaves the group
			// locked.
			LockSendingGroupIfPossible(previewAttachHolder.BubbleGroup);

			// A preview for a group other than the active one is stored but not shown.
			if (previewAttachHolder.BubbleGroup == ActiveVisualBubbleGroup)
			{
				SetServiceSwitch(ActiveVisualBubbleGroup, false);

				if (show)
				{
					ShowPreviewAttach(previewAttachHolder);
				}
			}
		}

		/// <summary>
		/// purgeMediaFiles is passed through to MediaShareDeletes. The service switch is refreshed
		/// even when the group had no preview.
		/// </summary>
		public void RemovePreviewAttach(BubbleGroup group, bool purgeMediaFiles = false)
		{
			ConversationPreviewAttachHolder existingPreviewAttachHolder = _previewsAttach.FirstOrDefault(x => x.BubbleGroup == group);
			if (existingPreviewAttachHolder != null)
			{
				MediaShareDeletes.Remove(existingPreviewAttachHolder.Bubbles.Select(x => MediaUtils.GetPath(x)).ToArray(), purgeMediaFiles);
				_previewsAttach.Remove(existingPreviewAttachHolder);
				UnlockSendingGroupIfPossible(existingPreviewAttachHolder.BubbleGroup);
				try
				{
					existingPreviewAttachHolder.Image?.Recycle();
				}
				catch { }
			}

			SetServiceSwitch(ActiveVisualBubbleGroup, false);
		}

		private void ShowPreviewAttachLoading(bool stacked)
		{
			_previewAttach.Visibility = ViewStates.Visible;
			_previewAttach.ShowLoading(stacked);
		}

		private void ShowPreviewAttach(ConversationPreviewAttachHolder previewAttachHolder)
		{
			_previewAttach.Visibility = ViewStates.Visible;
			_previewAttach.Show(previewAttachHolder.Bubbles.Length);
			_previewAttach.VideoVisibility = false;

			// Only the first bubble decides the preview's look, while Show receives the total
			// bubble count.
			VisualBubble mediaBubble = previewAttachHolder?.Bubbles?.ElementAt(0);
			ImageBubble imageBubble = mediaBubble as ImageBubble;
			VideoBubble videoBubble = mediaBubble as VideoBubble;
			FileBubble fileBubble = mediaBubble as FileBubble;
			ContactBubble contactBubble = mediaBubble as ContactBubble;
			AudioBubble audioBubble = mediaBubble as AudioBubble;
			StickerBubble stickerBubble = mediaBubble as StickerBubble;

			// In night mode the filter is cleared first, then icons for file, contact and audio
			// bubbles, or for videos whose image failed, are inverted.
			if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
			{
				_previewAttach.ClearColorFilter();
				if (fileBubble != null || contactBubble != null || audioBubble != null)
				{
					_previewAttach.InvertColors();
				}
				else if (videoBubble != null && previewAttachHolder.ImageIsError)
				{
					_previewAttach.InvertColors();
				}
			}

			if (imageBubble != null)
			{
				// Animated images load from their path, while static images use the holder's
				// decoded bitmap.
				if (imageBubble.IsAnimated)
				{
					_previewAttach.SetImage(imageBubble.ImagePath);
				}
				else
				{
					_previewAttach.SetImage(previewAttachHolder.Image);
				}
			}
			else if (stickerBubble != null)
			{
				// The sticker is scaled to fit 150 by 100. A width of -1 from Scale leaves the
				// layout parameters unchanged.
				var scaled = ImageLoader.Scale(stickerBubble.Width, stickerBubble.Height, 150, 100);
				if (scaled.Item1 != -1)
				{
					RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(scaled.Item1, scaled.Item2);
					layoutParams.AddRule(LayoutRules.CenterInParent);
					_previewAttach.SetImageLayoutParameters(layoutParams);
				}

				_previewAttach.SetImage(stickerBubble.StickerPath);
			}
			else
			{
				_previewAttach.SetImage(previewAttachHolder.Image);
			}

			if (previewAttachHolder.Title == null)
			{
				_previewAttach.TitleVisibility = false;
			}
			else
			{
				_previewAttach.TitleVisibility = true;
				_previewAttach.Title = previewAttachHolder.Title;
			}

			// Cancelling purges the preview's media files, hides the view and recycles the bitmap.
			_previewAttach.SetCancelAction(() =>
			{
				Utils.DebugPrint("Cancelled preview for: " + previewAttachHolder.BubbleGroup.ID);

				RemovePreviewAttach(previewAttachHolder.BubbleGroup, true);

				_previewAttach.Visibility = ViewStates.Gone;
				previewAttachHolder.Image?.Recycle();

			});

			// The send control is refreshed for the current keyboard state now that an attachment
			// is pending.
			ToggleSend(Keyboard.Showing, false);
		}

		private void HidePreviewAttach()
		{
			_previewAttach.Visibility = ViewStates.Gone;
			_previewAttach.SetCancelAction(null);
		}

		/// <summary>
		/// Keeps one pending quote per group and swaps it the same way as attachments, locking a
		/// unified group's sending group. The quote is shown only for the active group.
		/// </summary>
		private void AddPreviewQuote(BubbleQuoted bubbleQuoted)
		{
			BubbleQuoted existingBubbleQuoted = _previewsQuote.FirstOrDefault(x => x.BubbleGroup == bubbleQuoted.BubbleGroup);
			if (existingBubbleQuoted != null)
			{
				_previewsQuote.Remove(existingBubbleQuoted);
				UnlockSendingGroupIfPossible(existingBubbleQuoted.BubbleGroup);
			}

			_previewsQuote.Add(bubbleQuoted);
			LockSendingGroupIfPossible(bubbleQuoted.BubbleGroup);

			if (bubbleQuoted.BubbleGroup == ActiveVisualBubbleGroup)
			{
				SetServiceSwitch(ActiveVisualBubbleGroup, false);
				ShowPreviewQuote(bubbleQuoted);
			}
		}

		public void RemovePreviewQuote(BubbleGroup group)
		{
			BubbleQuoted existingBubbleQuoted = _previewsQuote.FirstOrDefault(x => x.BubbleGroup == group);
			if (existingBubbleQuoted != null)
			{
				_previewsQuote.Remove(existingBubbleQuoted);
				UnlockSendingGroupIfPossible(existingBubbleQuoted.BubbleGroup);
			}

			SetServiceSwitch(ActiveVisualBubbleGroup, false);
		}

		private void ShowPreviewQuote(BubbleQuoted bubbleQuoted)
		{
			// The view holder is built once and reused. Its subtext is capped at five lines and
			// ellipsized at the end.
			if (_previewQuoteHolder == null)
			{
				_previewQuoteHolder = new ConversationAdapter.BubbleInfo
				{
					QuotedContainer = _previewQuote.FindViewById<RelativeLayout>(Resource.Id.quoted_container),
					QuotedText = _previewQuote.FindViewById<TextView>(Resource.Id.quoted_text),
					QuotedMediaIcon = _previewQuote.FindViewById<ImageView>(Resource.Id.quoted_media_icon),
					QuotedSubtext = _previewQuote.FindViewById<TextView>(Resource.Id.quoted_subtext),
					QuotedThumbnail = _previewQuote.FindViewById<ImageView>(Resource.Id.quoted_thumbnail),
					QuotedThumbnailProgress = _previewQuote.FindViewById<ProgressBar>(Resource.Id.quoted_thumbnail_progress)
				};

				_previewQuoteHolder.QuotedSubtext.SetMaxLines(5);
				_previewQuoteHolder.QuotedSubtext.Ellipsize = TextUtils.TruncateAt.End;
			}

			BubbleQuoted.ApplyBubbleQuotedProperties(this, bubbleQuoted.VisualBubbleQuoted, ActiveVisualBubbleGroup, _previewQuoteHolder);
			BubbleQuoted.SetCancelAction(_previewQuote, () =>
			{
				Utils.DebugPrint("Cancelled preview for: " + bubbleQuoted.BubbleGroup.ID);
				RemovePreviewQuote(bubbleQuoted.BubbleGroup);
				_previewQuote.Visibility = ViewStates.Gone;
			});

			_previewQuote.Visibility = ViewStates.Visible;
		}

		private void HidePreviewQuote()
		{
			_previewQuote.Visibility = ViewStates.Gone;
			BubbleQuoted.SetCancelAction(_previewQuote, null);
		}

		/// <summary>
		/// Only unified groups have a sending group to lock or unlock, and other groups are left
		/// untouched.
		/// </summary>
		private void LockSendingGroupIfPossible(BubbleGroup group)
		{
			if (group is UnifiedBubbleGroup unifiedBubbleGroup)
			{
				unifiedBubbleGroup.SendingGroupDisabled = true;
			}
		}

		private void UnlockSendingGroupIfPossible(BubbleGroup group)
		{
			if (group is UnifiedBubbleGroup unifiedBubbleGroup)
			{
				unifiedBubbleGroup.SendingGroupDisabled = false;
			}
		}
	}
}

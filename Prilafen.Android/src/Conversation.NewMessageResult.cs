/*
 * Turns the result of the new-message screen into a bubble group, opens that conversation, and
 * carries over any forwarded content; it also builds the mention list for a sending group.
 * ProcessNewMessageResult either takes an existing group or asks the service for an address (a
 * channel, or a group for the picked contacts), stores the group in the captured sendGroup, and
 * queues the @continue action on the UI thread. That continuation loads the conversation, then
 * puts forwarded text in the input box or dispatches location, single media or image bubbles.
 * OnMentionTokensFetched keeps the tokens, sets up the mentions adapter and its paging, and
 * refreshes mentions when their count changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Android.Support.V7.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using IO = System.IO;
using MType = Prilafen.Framework.MentionType;
using Utils = Prilafen.Framework.Utils;

namespace Prilafen.Android
{
	public partial class Conversation : global::Android.Support.V4.App.Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate,
															Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
	{
		/// <summary>
		/// resultType picks the path, and oldState is the status restored if the group cannot be
		/// formed.
		/// </summary>
		private void ProcessNewMessageResult(Prilafen.NewMessageResultType resultType, ConversationStatus oldState)
		{
			// Captured by @continue and set by the callbacks before they queue it; if it is still
			// null, @continue only re-enables the sliding menu.
			BubbleGroup sendGroup = null;

			System.Action @continue = () =>
			{
				Prilafen.EnableSlidingMenu();
				if (sendGroup == null)
				{
					return;
				}
				// When the group belongs to a unified group, the unified one is loaded and
				// SendingGroup records which member to send through.
				var unifiedGroup = BubbleGroupManager.GetUnifiedIfPossible(sendGroup);
				if (unifiedGroup is UnifiedBubbleGroup unified)
				{
					unified.SendingGroup = sendGroup;
				}
				ConversationLoad(unifiedGroup, false, false, true);
				// Create and CreateChannel forward nothing, so they stop here.
				if (resultType == Prilafen.NewMessageResultType.Create || resultType == Prilafen.NewMessageResultType.CreateChannel)
				{
					// A Create or a new channel forwards nothing. Only the creation time is
					// recorded, keyed by the unified group's address.
					_bubbleGroupNewMessageCreationTime[unifiedGroup.Address] = Time.GetNowUnixTimestamp();
					return;
				}
				// Forwarded content is tried in order: text, then location, then a single media
				// bubble, else a batch of bubbles.
				var textBubble = NewMessage.FirstForwardBubble as TextBubble;
				var locationBubble = NewMessage.FirstForwardBubble as LocationBubble;
				if (textBubble != null)
				{
					// Text is placed in the input box rather than sent, with trailing whitespace
					// trimmed.
					SetMessageText(textBubble.Message.TrimEnd());
					return;
				}
				if (locationBubble != null)
				{
					AttachmentManager.DispatchMedia(AttachmentManager.Media.Types.Location, unifiedGroup, null,
						locationBubble.Longitude, locationBubble.Latitude, locationBubble.Name, null,
						!NewMessage.ForwardFromIntent);
					return;
				}
				// mediaType starts as ImageCamera and acts as a marker: if it is still ImageCamera
				// at the dispatch check below, nothing is sent.
				if (NewMessage.IsSingletonForwardBubble)
				{
					var path = MediaUtils.GetPath(NewMessage.FirstForwardBubble);
					var mediaType = AttachmentManager.Media.Types.ImageCamera;
					var audioBubble = NewMessage.FirstForwardBubble as AudioBubble;
					var imageBubble = NewMessage.FirstForwardBubble as ImageBubble;
					var videoBubble = NewMessage.FirstForwardBubble as VideoBubble;
					var fileBubble = NewMessage.FirstForwardBubble as FileBubble;
					var contactBubble = NewMessage.FirstForwardBubble as ContactBubble;
					string contactName = null;
					byte[] vCardData = null;
					// When the service cannot take files, the file's mime type picks a media kind
					// to send it as; an unrecognised type stays ImageCamera and so is not
					// dispatched.
					if (fileBubble != null && !sendGroup.Service.Information.DoesSupport(typeof(FileBubble)))
					{
						if (MediaUtils.IsAudioMimeType(fileBubble.MimeType))
						{
							mediaType = AttachmentManager.Media.Types.Audio;
						}
						else if (MediaUtils.IsImageMimeType(fileBubble.MimeType))
						{
							mediaType = AttachmentManager.Media.Types.ImageGallery;
						}
						else if (MediaUtils.IsVideoMimeType(fileBubble.MimeType))
						{
							mediaType = AttachmentManager.Media.Types.VideoGallery;
						}
						else if (MediaUtils.IsContactMimeType(fileBubble.MimeType))
						{
							mediaType = AttachmentManager.Media.Types.Contact;
							// The vCard's formatted name is read, and a blank name becomes null;
							// any read failure is only logged and the forward is dropped.
							try
							{
								using (var reader = new IO.StreamReader(fileBubble.Path))
								{
									contactName = new Thought.vCards.vCardStandardReader().Read(reader).FormattedName;
									if (string.IsNullOrWhiteSpace(contactName))
									{
										contactName = null;
									}
								}
								vCardData = IO.File.ReadAllBytes(fileBubble.Path);
							}
							catch (Exception ex)
							{
								Utils.DebugPrint("Failed to get information from vCard: " + ex);
								return;
							}
						}
						else
						{
							mediaType = AttachmentManager.Media.Types.ImageCamera;
						}
					}
					else if (fileBubble != null)
					{
						mediaType = AttachmentManager.Media.Types.File;
					}
					else if (contactBubble != null)
					{
						mediaType = AttachmentManager.Media.Types.Contact;
						contactName = contactBubble.Name;
						vCardData = contactBubble.VCardData;
					}
					else if (audioBubble != null)
					{
						mediaType = AttachmentManager.Media.Types.Audio;
					}
					else if (imageBubble != null)
					{
						mediaType = AttachmentManager.Media.Types.ImageGallery;
					}
					else if (videoBubble != null)
					{
						mediaType = AttachmentManager.Media.Types.VideoGallery;
					}
					// When the service takes files but not this bubble's own type, it is sent as a
					// file; for example, a ContactBubble to such a service is written out as a
					// .vcf file.
					if (mediaType != AttachmentManager.Media.Types.File
						&& sendGroup.Service.Information.DoesSupport(typeof(FileBubble))
						&& !sendGroup.Service.Information.DoesSupport(NewMessage.FirstForwardBubble.GetType()))
					{
						mediaType = AttachmentManager.Media.Types.File;
						if (contactBubble != null)
						{
							// A contact without a name gives no file name, so a toast is shown and
							// nothing is sent.
							if (string.IsNullOrWhiteSpace(contactName))
							{
								Toast.MakeText(Prilafen, 2131296825, ToastLength.Long).Show();
								return;
							}
							path = MediaManager.GeneratePrilafenFileLocation(contactName + ".vcf");
							// The temporary .vcf path is recorded in MediaShareDeletes.
							MediaShareDeletes.Add(path);
							IO.File.WriteAllBytes(path, vCardData);
						}
					}
					if (mediaType != AttachmentManager.Media.Types.ImageCamera)
					{
						AttachmentManager.DispatchMedia(mediaType, unifiedGroup, path, null, null, contactName, vCardData,
							!NewMessage.ForwardFromIntent);
						return;
					}
				}
				else
				{
					// Only image bubbles are dispatched from a batch. For example, with 3
					// forwarded and 2 images, a warning toast is shown and the 2 images are still
					// sent.
					var forwardBubbles = NewMessage.ForwardBubbles;
					var imageBubbles = forwardBubbles.OfType<ImageBubble>().ToList();
					if (!forwardBubbles.Any())
					{
						Toast.MakeText(Prilafen, 2131296824, ToastLength.Long).Show();
						return;
					}
					if (imageBubbles.Count != forwardBubbles.Length)
					{
						Toast.MakeText(Prilafen, 2131296826, ToastLength.Long).Show();
					}
					AttachmentManager.DispatchImageBubbles(imageBubbles, unifiedGroup, false);
				}
			};

			switch (resultType)
			{
				case Prilafen.NewMessageResultType.Create:
				case Prilafen.NewMessageResultType.CreateChannel:
				// A contact picked to forward to has its conversation found or made as for Create.
				case Prilafen.NewMessageResultType.Forward when NewMessage.UnformedBubbleGroup == null:
					{
						// The contact data and service are read here, before any async callback
						// runs.
						var contactIds = NewMessage.FetchContactIds();
						var virginContacts = NewMessage.VirginContacts;
						var contacts = NewMessage.Contacts;
						var service = NewMessage.Service;
						var newMessageUi = service as INewMessage;
						var newChannelUi = service as INewChannel;

						// Runs on the UI thread: it shows the failure (worded for many contacts
						// when there is more than one contact id), restores oldState, and persists
						// and re-enables the sliding menu.
						var fetchBubbleGroupAddressFailed = new System.Action(() =>
						{
							Prilafen.RunOnUiThread(() =>
							{
								DisplayProcessNewMessageResultFailed(contactIds.Length > 1, resultType, service);
								SetConversationStatus(oldState);
								Prilafen.PersistSlidingMenuState();
								Prilafen.EnableSlidingMenu();
							});
						});

						if (resultType == Prilafen.NewMessageResultType.CreateChannel)
						{
							// Invoked at once with UnformedBubbleGroup; a non-null group is used
							// as is.
							new System.Action<BubbleGroup>(result =>
							{
								if (result == null)
								{
									System.Func<string, NewBubble> createNewChannelBubble = channelAddress =>
										new NewBubble(Time.GetNowUnixTimestamp(),
											Bubble.BubbleDirection.Incoming, channelAddress, null,
											true, service) { ExtendedParty = true };
									try
									{
										// Name, description and picture come from
										// NewChannel.Result, which is then cleared; an exception
										// anywhere in this block ends in the failure handler.
										var item = NewChannel.Result as NewChannel.ServiceContainer.Item;
										var name = item.Name;
										var description = item.ChannelDescription;
										var channelPhoto = item.Picture;
										NewChannel.Result = null;

										if (newChannelUi == null)
										{
											fetchBubbleGroupAddressFailed();
											return;
										}
										newChannelUi.FetchChannelBubbleGroupAddress(name, description, (success, channelAddress) =>
										{
											// A failed fetch or a blank channel address means no
											// group can be made.
											if (!success || string.IsNullOrWhiteSpace(channelAddress))
											{
												fetchBubbleGroupAddressFailed();
												return;
											}
											sendGroup = BubbleGroupFactory
												.AddNew(createNewChannelBubble(channelAddress), false);
											// @continue is queued before the photo and the
											// invites, so the conversation opens without waiting
											// for them.
											Prilafen.RunOnUiThread(() => @continue());

											if (sendGroup != null && channelPhoto != null && service is IPartyOptions options)
											{
												var bytes = IO.File.ReadAllBytes(channelPhoto.Location);
												// On success the group's photo is set, the image
												// cache cleared, and the conversation list redrawn
												// on the UI thread.
												options.SetPartyPhoto(sendGroup, bytes, photoResult =>
												{
													if (photoResult != null)
													{
														sendGroup.Photo = photoResult;
														GenericImageLoader.Clear();
														Activity.RunOnUiThread(() =>
														{
															Conversations.Fetch(Prilafen).ConvosAdapter.NotifyDataSetChanged();
														});
													}
												});
											}
											if (sendGroup != null && contacts.Count() > 0)
											{
												// A rejected invite runs the failure handler, which
												// restores oldState.
												newChannelUi.InviteToChannel(sendGroup, contacts,
													inviteResult =>
												{
													if (!inviteResult)
													{
														fetchBubbleGroupAddressFailed();
														return;
													}
												});
											}
										});
									}
									catch
									{
										fetchBubbleGroupAddressFailed();
										return;
									}
									return;
								}
								sendGroup = result;
								Prilafen.RunOnUiThread(() => @continue());
								// The pending channel result is cleared once an existing group is
								// used.
								NewChannel.Result = null;
							}).Invoke(NewMessage.UnformedBubbleGroup);
						}
						else
						{
							new System.Action<BubbleGroup>(result =>
							{
								if (result == null)
								{
									var createNewBubble = new Func<string, NewBubble>(address =>
									{
										// The group is a party when the first contact id is a
										// PartyID or there is more than one contact id;
										// ExtendedParty is copied from that PartyID.
										var newBubble = new NewBubble(Time.GetNowUnixTimestamp(),
											Bubble.BubbleDirection.Incoming, address, null,
											contactIds.First() is Contact.PartyID || contactIds.Length > 1, service);
										if (contactIds.First() is Contact.PartyID partyId && partyId.ExtendedParty)
										{
											newBubble.ExtendedParty = true;
										}
										return newBubble;
									});
									try
									{
										newMessageUi.FetchBubbleGroupAddress(contacts, (success, result2) =>
										{
											var genComAddr = true;
											if (!success)
											{
												fetchBubbleGroupAddressFailed();
												return;
											}
											// A blank address from the service means a compose
											// address is built from the contact ids, and the group
											// is added as a compose group titled from the virgin
											// contacts.
											if (string.IsNullOrWhiteSpace(result2))
											{
												genComAddr = false;
												result2 = BubbleGroupUtils.GenerateComposeAddress(contactIds);
											}
											if (genComAddr)
											{
												sendGroup =
												BubbleGroupFactory.AddNew(createNewBubble(result2), false);
											}
											else
											{
												sendGroup = AddComposeBubbleGroup(createNewBubble(result2),
												contactIds, BubbleGroupUtils.GeneratePartyTitle(virginContacts));
											}
											Prilafen.RunOnUiThread(() => @continue());
										});
									}
									catch
									{
										// Any exception, including a service that does not
										// implement INewMessage, falls back to a local compose
										// group, so the conversation still opens.
										sendGroup = AddComposeBubbleGroup(createNewBubble(
											BubbleGroupUtils.GenerateComposeAddress(contactIds)),
											contactIds,
											BubbleGroupUtils.GeneratePartyTitle(virginContacts));
										Prilafen.RunOnUiThread(() => @continue());
									}
									return;
								}
								sendGroup = result;
								Prilafen.RunOnUiThread(() => @continue());
							}).Invoke(NewMessage.UnformedBubbleGroup);
						}
						break;
					}
				default:
					// Other results already carry their group in UnformedBubbleGroup.
					sendGroup = NewMessage.UnformedBubbleGroup;
					Prilafen.RunOnUiThread(() => @continue());
					break;
			}
		}

		private void OnMentionTokensFetched(BubbleGroup sendingGroup, Dictionary<MType, char> tokens)
		{
			// The tokens are stored at once, while the adapter work is posted to the UI thread.
			_mentionTokens = tokens;
			Prilafen.RunOnUiThread(() =>
			{
				// The adapter starts from a snapshot of the group's current mentions.
				_mentionsAdapter = new MentionsAdapter(Prilafen, sendingGroup, this, tokens, sendingGroup.Mentions.ToList());
				// The linear layout manager is created once and reused on later calls.
				if (_mentionLinearLayoutManager == null)
				{
					_mentionLinearLayoutManager = new LinearLayoutManager(Prilafen);
				}
				_mentionListView.SetLayoutManager(_mentionLinearLayoutManager);
				_mentionListView.SetAdapter(_mentionsAdapter);
				_mentionListView.SetOnScrollListener(new AndroidUtils.RecyclerViewOnScrollListener(
					(recyclerView, newState) =>
					{
						// True only while the user is dragging the list.
						_mentionListViewIsScrolling = newState == RecyclerView.ScrollStateDragging;
					},
					(recyclerView, dx, dy) =>
					{
						int lastVisiblePosition;
						// A bot's media results use the grid layout manager, so the last visible
						// position is read from it.
						if (_mentionsAdapter.IsBotContext() && _mentionsAdapter.IsMediaLayout())
						{
							lastVisiblePosition = _mentionGridLayoutManager.FindLastVisibleItemPosition();
						}
						else
						{
							lastVisiblePosition = _mentionLinearLayoutManager.FindLastVisibleItemPosition();
						}
						// A position of -1 (nothing visible) counts as 0. The next bot page is
						// requested once the last visible position is past 0 and within the last
						// four items: with ItemCount 20, position 16 triggers it but 15 does not.
						if ((lastVisiblePosition == -1 ? 0 : lastVisiblePosition) > 0
							&& lastVisiblePosition > _mentionsAdapter.ItemCount - 5)
						{
							_mentionsAdapter.SearchForContextBotForNextOffset();
						}
					}));
				// Mentions are fetched again, and the adapter is updated only when the count
				// differs from the snapshot and the adapter still exists.
				var originalMentionsCount = sendingGroup.Mentions.Count();
				BubbleGroupUpdater.GetMentions(sendingGroup, result =>
				{
					if (result != null && result.Count() != originalMentionsCount)
					{
						Prilafen.RunOnUiThread(() =>
						{
							if (_mentionsAdapter != null)
							{
								_mentionsAdapter.UpdateMentions(result);
							}
						});
					}
				});
			});
		}

		/// <summary>
		/// Loading state of a conversation; oldState holds one of these so it can be restored when
		/// forming a group fails.
		/// </summary>
		public enum ConversationStatus
		{
			Loading = 0,
			Empty = 1,
			Full = 2,
			NotLoaded = 3,
		}
	}
}

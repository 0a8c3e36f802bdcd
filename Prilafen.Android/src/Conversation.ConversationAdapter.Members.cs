using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Timer = System.Timers.Timer;

namespace Prilafen.Android
{
	public partial class Conversation
	{
		/// <summary>
		/// The rows of the open conversation: its messages, oldest first, with the rows the screen
		/// adds between them (day separators, the unread mark, read receipts, the typing pane).
		/// </summary>
		public partial class ConversationAdapter : BaseAdapter<VisualBubble>
		{
			private const string TAG_CONVERSATION_ADAPTER = "ConversationAdapter";

			private readonly Conversation _context;

			private BubbleGroup _activeBubbleGroup;

			private readonly List<VisualBubble> _bubbles = new List<VisualBubble>();

			/// <summary>
			/// The messages the conversation holds, without the rows the adapter adds.
			/// </summary>
			private List<VisualBubble> _messages = new List<VisualBubble>();

			private int _unreadMessages;

			/// <summary>
			/// The first of the unread messages, which the unread mark stays above.
			/// </summary>
			private string _firstUnreadId;

			/// <summary>
			/// The messages that were unread when the conversation was shown.
			/// </summary>
			private HashSet<string> _unreadIds = new HashSet<string>();

			private readonly TypingPane _typingPane = new TypingPane();

			private BubbleGroupFactory.Cursor _olderMessages;

			/// <summary>
			/// Retry timers of failed thumbnails, one per bubble ID.
			/// </summary>
			private readonly ConcurrentDictionary<string, Timer> _thumbnailRetryTimers = new ConcurrentDictionary<string, Timer>();

			/// <summary>
			/// Retry timers of failed quoted thumbnails, one per bubble ID.
			/// </summary>
			public readonly ConcurrentDictionary<string, Timer> QuotedThumbnailRetryTimers = new ConcurrentDictionary<string, Timer>();

			/// <summary>
			/// Opens the picture a reader was shown in the read receipts.
			/// </summary>
			private readonly Action<ImageBubble> _openedMedia;

			public ConversationAdapter(Conversation context)
			{
				_context = context;
				_openedMedia = OpenMedia;
			}

			/// <summary>
			/// Every row, messages and added rows alike, in the order shown.
			/// </summary>
			public List<VisualBubble> Bubbles
			{
				get { return _bubbles; }
			}

			/// <summary>
			/// True while older messages are being paged in.
			/// </summary>
			public bool AddingMoreBubbles { get; private set; }

			/// <summary>
			/// True once paging found no older messages; set back to false to try again.
			/// </summary>
			public bool EndOfAddingMoreBubbles { get; set; }

			/// <summary>
			/// When older messages were last paged in (unix seconds).
			/// </summary>
			public long LastLoad { get; private set; }

			/// <summary>
			/// When the conversation was last swapped in (unix milliseconds).
			/// </summary>
			public long TimeSwapped { get; private set; }

			public override int Count
			{
				get { return _bubbles.Count; }
			}

			public override VisualBubble this[int position]
			{
				get { return _bubbles[position]; }
			}

			public override long GetItemId(int position)
			{
				return position;
			}

			public override int ViewTypeCount
			{
				get { return Enum.GetValues(typeof(BubbleType)).Length; }
			}

			public override int GetItemViewType(int position)
			{
				return (int) GetBubbleType(_bubbles[position]);
			}

			private static BubbleType GetBubbleType(VisualBubble bubble)
			{
				var incoming = bubble.Direction == Bubble.BubbleDirection.Incoming;

				if (bubble is TypingPane)
					return BubbleType.TypingPane;
				if (bubble is PartyReadContainer)
					return BubbleType.PartyReadContainer;
				if (bubble is UnreadIndicator)
					return BubbleType.UnreadIndicator;
				if (bubble is NewDay)
					return BubbleType.NewDayBubble;
				if (bubble.Deleted)
					return BubbleType.DeletedBubble;
				if (bubble is NewBubble)
					return BubbleType.NewBubble;
				if (bubble is PartyInformationBubble)
					return BubbleType.PartyInformationBubble;
				if (bubble is SoloInformationBubble)
					return BubbleType.SoloInformationBubble;
				if (bubble is TextBubble)
					return incoming ? BubbleType.TextBubbleIncoming : BubbleType.TextBubbleOutgoing;
				if (bubble is ImageBubble)
					return incoming ? BubbleType.ImageBubbleIncoming : BubbleType.ImageBubbleOutgoing;
				if (bubble is VideoBubble)
					return incoming ? BubbleType.VideoBubbleIncoming : BubbleType.VideoBubbleOutgoing;
				if (bubble is AudioBubble)
					return incoming ? BubbleType.AudioBubbleIncoming : BubbleType.AudioBubbleOutgoing;
				if (bubble is LocationBubble)
					return incoming ? BubbleType.LocationBubbleIncoming : BubbleType.LocationBubbleOutgoing;
				if (bubble is FileBubble)
					return incoming ? BubbleType.FileBubbleIncoming : BubbleType.FileBubbleOutgoing;
				if (bubble is StickerBubble)
					return incoming ? BubbleType.StickerBubbleIncoming : BubbleType.StickerBubbleOutgoing;
				if (bubble is ContactBubble)
					return incoming ? BubbleType.ContactBubbleIncoming : BubbleType.ContactBubbleOutgoing;

				return BubbleType.UnknownBubble;
			}

			/// <summary>
			/// The rows the adapter adds itself, which are not messages of the conversation.
			/// </summary>
			public bool IsSpecialBubble(VisualBubble bubble)
			{
				return bubble is TypingPane || bubble is PartyReadContainer || bubble is UnreadIndicator || bubble is NewDay;
			}

			/// <summary>
			/// Density-independent pixels to pixels on this screen.
			/// </summary>
			public int GetPixels(int dp)
			{
				return MediaUtils.GetPixels(_context.Activity, dp);
			}

			public bool HasInternet()
			{
				return Platform.HasInternetConnection();
			}

			/// <summary>
			/// Shows the conversation of group (none when null), from its newest messages. With
			/// markAsRead the messages that were unread get the unread mark above them, and the
			/// conversation is read.
			/// </summary>
			public void Swap(BubbleGroup group, bool keepScrollPosition, bool markAsRead)
			{
				_activeBubbleGroup = group;
				_olderMessages = null;
				_messages = new List<VisualBubble>();
				AddingMoreBubbles = false;
				EndOfAddingMoreBubbles = false;
				TimeSwapped = Time.GetNowUnixTimestampMilliseconds();
				_typingPane.SendBubbleActions = null;
				_unreadIds = new HashSet<string>();

				if (group != null)
				{
					var unified = BubbleGroupManager.GetUnifiedIfPossible(group);
					if (markAsRead && BubbleGroupSettingsManager.GetUnread(unified))
					{
						var unread = BubbleGroupSettingsManager.GetUnreadBubbles(group, BubbleGroupSettingsManager.GetUnreadCount(unified));
						_unreadIds = new HashSet<string>(unread.Select(x => x.ID));
						BubbleGroupSettingsManager.SetUnread(unified, false);
					}
				}

				UpdateConversation();

				if (!keepScrollPosition && _context._list != null)
					_context._list.SetSelection(Count - 1);
			}

			/// <summary>
			/// Reads the conversation's messages again and shows them.
			/// </summary>
			public void UpdateConversation()
			{
				var group = _activeBubbleGroup;

				if (group == null)
				{
					_messages = new List<VisualBubble>();
				}
				else
				{
					// Messages paged in before the ones the group holds are kept; a deleted one is not.
					var held = group.ToList();
					var heldIds = new HashSet<string>(held.Select(x => x.ID));
					var oldest = held.Count == 0 ? long.MaxValue : held[0].Time;
					var older = _messages.Where(x => !x.Deleted && !heldIds.Contains(x.ID) && x.Time <= oldest);
					_messages = older.Concat(held).ToList();
				}

				Rebuild();
			}

			/// <summary>
			/// Refreshes the typing pane at the end of the conversation.
			/// </summary>
			public void UpdateTyping()
			{
				Rebuild();
			}

			/// <summary>
			/// Works out again which incoming messages show their sender's photo: those whose
			/// previous message has another sender or direction, or stands above a date row or the
			/// unread mark.
			/// </summary>
			public void ContractInfo()
			{
				VisualBubble previous = null;
				foreach (var bubble in _messages)
				{
					bubble.NeedsPhoto = bubble.Direction == Bubble.BubbleDirection.Incoming &&
						(previous == null || previous.Direction != bubble.Direction ||
						 previous.ParticipantAddress != bubble.ParticipantAddress ||
						 previous is PartyInformationBubble || previous is SoloInformationBubble || previous is NewBubble ||
						 DayOf(previous) != DayOf(bubble) || bubble.ID == _firstUnreadId);
					previous = bubble;
				}
			}

			private static DateTime DayOf(VisualBubble bubble)
			{
				return Time.Epoch.AddSeconds(bubble.Time).ToLocalTime().Date;
			}

			/// <summary>
			/// Pages in the messages older than the first one shown, keeping the row that was at
			/// firstVisibleItem in place.
			/// </summary>
			public async void PrependMoreBubbles(int firstVisibleItem)
			{
				var group = _activeBubbleGroup;
				if (group == null || AddingMoreBubbles || EndOfAddingMoreBubbles)
					return;

				AddingMoreBubbles = true;
				LastLoad = Time.GetNowUnixTimestamp();

				try
				{
					if (_olderMessages == null)
						_olderMessages = new BubbleGroupFactory.Cursor(group, null);

					var known = new HashSet<string>(_messages.Select(x => x.ID));
					List<VisualBubble> page;
					do
					{
						page = await _olderMessages.FetchNextAsync();
					}
					while (page != null && page.All(x => known.Contains(x.ID)));

					if (group != _activeBubbleGroup)
						return;

					if (page == null)
					{
						EndOfAddingMoreBubbles = true;
						return;
					}

					var added = page.Where(x => !known.Contains(x.ID)).OrderBy(x => x.Time).ToList();
					var before = _bubbles.Count;

					_messages = added.Concat(_messages).ToList();
					Rebuild();

					if (_context._list != null)
						_context._list.SetSelection(firstVisibleItem + (_bubbles.Count - before));
				}
				catch (Exception e)
				{
					Utils.DebugPrint(TAG_CONVERSATION_ADAPTER, "PrependMoreBubbles failed: " + e);
				}
				finally
				{
					AddingMoreBubbles = false;
					LastLoad = Time.GetNowUnixTimestamp();
				}
			}

			/// <summary>
			/// Builds the rows from the messages: a day separator before each new day, the unread
			/// mark before the unread messages, and the read receipts and typing pane at the end.
			/// </summary>
			private void Rebuild()
			{
				// A deleted unread message leaves the mark above the ones still there.
				var unreadLeft = _messages.Where(x => _unreadIds.Contains(x.ID)).ToList();
				_unreadMessages = unreadLeft.Count;
				_firstUnreadId = unreadLeft.Select(x => x.ID).FirstOrDefault();

				ContractInfo();

				_bubbles.Clear();

				var group = _activeBubbleGroup;
				DateTime? lastDay = null;

				for (var i = 0; i < _messages.Count; i++)
				{
					var bubble = _messages[i];
					var day = DayOf(bubble);
					if (lastDay != day && !(bubble is NewBubble))
					{
						_bubbles.Add(new NewDay(bubble.Time, bubble.Party));
						lastDay = day;
					}

					if (_firstUnreadId != null && bubble.ID == _firstUnreadId)
						_bubbles.Add(new UnreadIndicator(bubble.Time, bubble.Party));

					_bubbles.Add(bubble);
				}

				if (group != null && group.IsParty)
				{
					// The read receipts of the last message are shown under it.
					var last = _messages.LastOrDefault(x => x.Direction == Bubble.BubbleDirection.Outgoing);
					if (last != null && last.ReadTimes != null && last.ReadTimes.Count > 0 && last == _messages.Last())
					{
						var container = new PartyReadContainer(last.Service, last.Time);
						container.ReadTimes.AddRange(last.ReadTimes);
						_bubbles.Add(container);
					}
				}

				if (_typingPane.SendBubbleActions != null && _typingPane.SendBubbleActions.Length > 0)
					_bubbles.Add(_typingPane);

				NotifyDataSetChanged();
			}

			/// <summary>
			/// Refreshes the rows on the UI thread; transfers call this when they are done.
			/// </summary>
			private void UpdateConvo()
			{
				var activity = _context.Activity;
				if (activity == null)
					return;

				activity.RunOnUiThread(UpdateConversation);
			}

			/// <summary>
			/// Shows the names of party senders again, once an unknown participant was looked up.
			/// </summary>
			private void InvalidateNames()
			{
				var activity = _context.Activity;
				if (activity == null)
					return;

				activity.RunOnUiThread(NotifyDataSetChanged);
			}

			/// <summary>
			/// Starts downloading a media message. Its row shows the progress once it is bound
			/// again, which UpdateConversation brings about.
			/// </summary>
			private void DownloadMediaBubble(VisualBubble bubble)
			{
				var activity = _context.Activity;
				if (activity == null)
					return;

				var downloader = new MediaDownloader(bubble, new ProgressBar(activity), activity, _activeBubbleGroup, UpdateConvo);

				if (bubble is ImageBubble image)
					image.Transfer = downloader;
				else if (bubble is VideoBubble video)
					video.Transfer = downloader;
				else if (bubble is AudioBubble audio)
					audio.Transfer = downloader;
				else if (bubble is FileBubble file)
					file.Transfer = downloader;
				else if (bubble is StickerBubble sticker)
					sticker.Transfer = downloader;
				else
					return;

				downloader.Start();
				UpdateConversation();
			}

			/// <summary>
			/// A failed map preview may be fetched again once its retry timer fired.
			/// </summary>
			private void _ThumbnailTimerElapsed(object sender, System.Timers.ElapsedEventArgs e, LocationBubble bubble)
			{
				if (bubble == null)
					return;

				_thumbnailRetryTimers.TryRemove(bubble.ID, out var timer);
				timer?.Stop();
				bubble.ThumbnailDownloadFailed = false;

				UpdateConvo();
			}

			/// <summary>
			/// Scrolls the list to the message quoted by a reply, found by its service IDs.
			/// Returns false when the message is not among the rows.
			/// </summary>
			private bool ScrollToBubble(string idService, string idService2)
			{
				var index = _bubbles.FindIndex(x => !IsSpecialBubble(x) &&
					((idService != null && x.IdService == idService) ||
					 (idService2 != null && x.IdService2 == idService2)));

				if (index < 0)
					return false;

				_context._list?.SetSelection(index);
				return true;
			}

			/// <summary>
			/// Closes up consecutive messages of one sender: only the first of them shows the
			/// sender's photo and name.
			/// </summary>
			private void ApplyBubbleContractionProperites(VisualBubble bubble, BubbleGroup group, BubbleInfo holder)
			{
				if (bubble == null || holder == null)
					return;

				SetMessageName(group, bubble, holder.MessageName);

				if (holder.MessageImage != null)
					SetMessagePhoto(group, holder.MessageImage, bubble, holder.MessageSide, holder.MessageName);

				if (holder.MessageName != null && bubble.Direction == Bubble.BubbleDirection.Incoming && !bubble.NeedsPhoto)
					holder.MessageName.Visibility = ViewStates.Gone;
			}

			/// <summary>
			/// What every row gets once it is bound: the row's message is kept on the view, and a
			/// message row shows its time and, when outgoing, how far it has got.
			/// </summary>
			private View PostProcessView(View view, VisualBubble bubble)
			{
				view.Tag = bubble == null ? null : new Java.Lang.String(bubble.ID);

				var holder = view.GetTag(Resource.Id.tagHolder) as BubbleInfo;
				if (holder == null || bubble == null)
					return view;

				if (holder.MessageDate != null)
					holder.MessageDate.Text = Time.GetBubbleDisplayTime(bubble.Time, false, Statics.Settings.AbsoluteTime);

				if (holder.MessageStatus != null && bubble.Direction == Bubble.BubbleDirection.Outgoing)
					holder.MessageStatus.SetText(GetStatusText(bubble.Status));

				// The service's name and colour, unless the settings hide them.
				if (holder.MessageService != null && bubble.Service != null)
				{
					holder.MessageService.Text = bubble.Service.Information.ServiceName;
					holder.MessageService.Visibility = Statics.Settings.DisableServiceName ? ViewStates.Gone : ViewStates.Visible;
				}
				if (holder.MessageServiceColor != null && bubble.Service != null)
				{
					holder.MessageServiceColor.SetColorFilter(new global::Android.Graphics.PorterDuffColorFilter(
						global::Android.Graphics.Color.ParseColor(Utils.ColorIntToString(bubble.Service.UserSettings.ServiceColor)), global::Android.Graphics.PorterDuff.Mode.SrcAtop));
					holder.MessageServiceColor.Visibility = Statics.Settings.DisableServiceColors ? ViewStates.Gone : ViewStates.Visible;
				}

				return view;
			}

			private static int GetStatusText(Bubble.BubbleStatus status)
			{
				switch (status)
				{
					case Bubble.BubbleStatus.Sent:
						return Resource.String.conversation_message_status_sent;
					case Bubble.BubbleStatus.Delivered:
						return Resource.String.conversation_message_status_delivered;
					case Bubble.BubbleStatus.Failed:
						return Resource.String.prilafen_message_status_failed;
					default:
						return Resource.String.conversation_message_status_sending;
				}
			}

			private void OpenMedia(ImageBubble bubble)
			{
				var activity = _context.Activity;
				if (bubble == null || activity == null)
					return;

				MediaFlipper.Group = _activeBubbleGroup;
				MediaFlipper.CurrentId = bubble.ID;
				MediaFlipper.Forward = target =>
				{
					NewMessage.ForwardBubbles = new VisualBubble[] { target };
					var intent = new Intent(_context.Prilafen, typeof(NewMessage));
					intent.PutExtra("Forward", true);
					_context.Prilafen.StartActivityForResult(intent, 3739);
				};
				activity.StartActivity(new Intent(activity, typeof(MediaFlipper)));
			}

			/// <summary>
			/// The day separator row.
			/// </summary>
			private class NewDay : VisualBubble
			{
				public NewDay(long time, bool party) : base(time, BubbleDirection.Incoming, null, null, party, null, null, null)
				{
				}
			}

			internal sealed partial class BubbleScope
			{
				// The holders of the row this scope binds.
				private ImageBubbleIncomingHolder imageBubbleIncomingHolder;
				private ImageBubbleOutgoingHolder imageBubbleOutgoingHolder;
				private VideoBubbleIncomingHolder videoBubbleIncomingHolder;
				private AudioBubbleOutgoingHolder audioBubbleOutgoingHolder;

				/// <summary>
				/// The scope of an image bubble's row, bound through its holder.
				/// </summary>
				internal BubbleScope(ConversationAdapter adapter, BubbleGroup group, ImageBubble bubble, Java.Lang.Object holder)
				{
					scope = new ViewScope { adapter = adapter, group = group };
					imageBubble = bubble;
					imageBubbleIncomingHolder = holder as ImageBubbleIncomingHolder;
					imageBubbleOutgoingHolder = holder as ImageBubbleOutgoingHolder;
				}
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
	public partial class Conversation
	{
		/// <summary>
		/// Builds the mention list for the sending group once its tokens have arrived.
		/// </summary>
		private void UpdateMentionsAdapter()
		{
			var sendingGroup = BubbleGroupManager.GetSending(ActiveVisualBubbleGroup);
			if (sendingGroup == null || _mentionTokens == null)
			{
				return;
			}

			OnMentionTokensFetched(sendingGroup, _mentionTokens);
		}

		/// <summary>
		/// Ends the mention list's fade: a list faded out is hidden, so it takes no taps.
		/// </summary>
		private class MentionsAnimatorListener : Java.Lang.Object, Animator.IAnimatorListener
		{
			private readonly Conversation _conversation;
			private readonly bool _show;

			public MentionsAnimatorListener(Conversation conversation, bool show)
			{
				_conversation = conversation;
				_show = show;
			}

			public void OnAnimationStart(Animator animation)
			{
			}

			public void OnAnimationEnd(Animator animation)
			{
				if (_conversation._mentionListAnimation != null && _conversation._mentionListAnimation.Equals(animation))
				{
					if (!_show)
					{
						_conversation._mentionListView.Visibility = ViewStates.Gone;
					}

					_conversation._mentionListAnimation = null;
				}
			}

			public void OnAnimationCancel(Animator animation)
			{
				if (_conversation._mentionListAnimation != null && _conversation._mentionListAnimation.Equals(animation))
				{
					_conversation._mentionListAnimation = null;
				}
			}

			public void OnAnimationRepeat(Animator animation)
			{
			}
		}

		/// <summary>
		/// Moves the conversation list down by the animated value, making room for the
		/// participant requests banner above it.
		/// </summary>
		private class ListAnimatorUpdateListener : Java.Lang.Object, ValueAnimator.IAnimatorUpdateListener
		{
			private readonly ListView _list;

			public ListAnimatorUpdateListener(ListView list)
			{
				_list = list;
			}

			public void OnAnimationUpdate(ValueAnimator animation)
			{
				var layoutParams = _list.LayoutParameters as ViewGroup.MarginLayoutParams;
				if (layoutParams == null || !(animation.AnimatedValue is int))
				{
					return;
				}

				layoutParams.TopMargin = (int) animation.AnimatedValue;
				_list.LayoutParameters = layoutParams;
			}
		}

		/// <summary>
		/// The grid for a bot's media results: as many columns of about itemWidth dp as fit.
		/// </summary>
		private class BotGalleryGridLayoutManager : GridLayoutManager
		{
			private readonly MentionsAdapter _adapter;

			public BotGalleryGridLayoutManager(Context context, int itemWidth, MentionsAdapter adapter)
				: base(context, ColumnsFor(context, itemWidth))
			{
				_adapter = adapter;
				SetSpanSizeLookup(new SwitchRowSpanSizeLookup(this));
			}

			private static int ColumnsFor(Context context, int itemWidth)
			{
				var metrics = context.Resources.DisplayMetrics;
				var widthDp = metrics.WidthPixels / Math.Max(metrics.Density, 1f);
				return Math.Max(1, (int) (widthDp / itemWidth));
			}

			/// <summary>
			/// The switch entry, when there is one, takes a whole row.
			/// </summary>
			private class SwitchRowSpanSizeLookup : SpanSizeLookup
			{
				private readonly BotGalleryGridLayoutManager _manager;

				public SwitchRowSpanSizeLookup(BotGalleryGridLayoutManager manager)
				{
					_manager = manager;
				}

				public override int GetSpanSize(int position)
				{
					return position == 0 && _manager._adapter.GetBotContextSwitch() != null ? _manager.SpanCount : 1;
				}
			}
		}

		private partial class ServiceSwitcherAdapter
		{
			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				var item = this[position];

				if (convertView == null || !(convertView.GetTag(Resource.Id.ServiceSwitcherItemHolder) is ServiceSwitcherHolder))
				{
					convertView = _context.LayoutInflater.Inflate(Resource.Layout.ServiceSwitcherItem, null);

					convertView.SetTag(Resource.Id.ServiceSwitcherItemHolder, new ServiceSwitcherHolder
					{
						Title = convertView.FindViewById<TextView>(Resource.Id.ServiceSwitcherTitle),
						Subtitle = convertView.FindViewById<TextView>(Resource.Id.ServiceSwitcherSubtitle),
						Icon = convertView.FindViewById<ImageView>(Resource.Id.ServiceSwitcherIcon),
						CurrentIndicator = convertView.FindViewById<View>(Resource.Id.ServiceSwitcherCurrentIndicator)
					});
				}

				var holder = (ServiceSwitcherHolder) convertView.GetTag(Resource.Id.ServiceSwitcherItemHolder);

				holder.Title.Text = item.Service.Information.ServiceName;

				// The subtitle tells apart two accounts of one service.
				holder.Subtitle.Text = item.ServiceSubtitle;
				holder.Subtitle.Visibility = string.IsNullOrWhiteSpace(item.ServiceSubtitle) ? ViewStates.Gone : ViewStates.Visible;

				MediaUtils.SetServiceIconSync(holder.Icon, item.Service, MediaUtils.ServiceIconSize.Small);

				holder.CurrentIndicator.SetBackgroundColor(Color.ParseColor(Utils.ColorIntToString(item.Service.UserSettings.ServiceColor)));
				holder.CurrentIndicator.Visibility = item.ServiceIsCurrent ? ViewStates.Visible : ViewStates.Invisible;

				return convertView;
			}

			private class ServiceSwitcherHolder : Java.Lang.Object
			{
				public TextView Title { get; set; }
				public TextView Subtitle { get; set; }
				public ImageView Icon { get; set; }
				public View CurrentIndicator { get; set; }
			}
		}
	}

	/// <summary>
	/// Layout parameters in the short form the bot keyboards use.
	/// </summary>
	public static class LayoutHelper
	{
		public const int MATCH_PARENT = ViewGroup.LayoutParams.MatchParent;

		public const int WRAP_CONTENT = ViewGroup.LayoutParams.WrapContent;

		public static LinearLayout.LayoutParams CreateLinear(int width, int height)
		{
			return new LinearLayout.LayoutParams(width, height);
		}

		/// <summary>
		/// Margins are in dp.
		/// </summary>
		public static LinearLayout.LayoutParams CreateLinear(int width, int height, int leftMargin, int topMargin, int rightMargin, int bottomMargin)
		{
			var layoutParams = new LinearLayout.LayoutParams(width, height);
			var density = Application.Context.Resources.DisplayMetrics.Density;
			layoutParams.SetMargins((int) (leftMargin * density), (int) (topMargin * density), (int) (rightMargin * density), (int) (bottomMargin * density));
			return layoutParams;
		}
	}

	/// <summary>
	/// Turns a bot's inline result into the messages that send it.
	/// </summary>
	public static class BotInlineHelper
	{
		public static Task<List<VisualBubble>> SendInlineResult(BotInlineResultBase result, BubbleGroup bubbleGroup)
		{
			return Task.Factory.StartNew(() =>
			{
				var bubbles = new List<VisualBubble>();
				if (result == null || bubbleGroup == null)
				{
					return bubbles;
				}

				var sendingGroup = BubbleGroupManager.GetSending(bubbleGroup);
				var time = Time.GetNowUnixTimestamp();
				var type = result.Type ?? string.Empty;

				VisualBubble bubble = null;

				if (result is BotInlineResult link && link.ContentUrl != null)
				{
					if (type == "photo" || type == "gif" || type == "sticker")
					{
						bubble = new ImageBubble(time, Bubble.BubbleDirection.Outgoing, sendingGroup.Address, null,
							sendingGroup.IsParty, sendingGroup.Service, link.ContentUrl, ImageBubble.Type.Link, null, null, type == "gif");
					}
					else
					{
						bubble = new TextBubble(time, Bubble.BubbleDirection.Outgoing, sendingGroup.Address, null,
							sendingGroup.IsParty, sendingGroup.Service, link.ContentUrl);
					}
				}
				else if (result is BotInlineMediaResult media && (media.Photo != null || media.Document != null))
				{
					var image = new ImageBubble(time, Bubble.BubbleDirection.Outgoing, sendingGroup.Address, null,
						sendingGroup.IsParty, sendingGroup.Service, null, ImageBubble.Type.Link, null, null, type == "gif");
					image.AdditionalData = (media.Photo ?? media.Document).AdditionalData;
					bubble = image;
				}

				if (bubble != null)
				{
					if (sendingGroup.IsExtendedParty)
					{
						bubble.ExtendedParty = true;
					}

					bubbles.Add(bubble);
				}

				return bubbles;
			});
		}
	}

	/// <summary>
	/// Opens a link the user tapped in a message.
	/// </summary>
	public static partial class PrilafenExtensions
	{
		/// <summary>
		/// A link without a scheme gets "http://", and url is changed to what was opened.
		/// </summary>
		public static void OpenLinkMarkup(Activity activity, ref string url)
		{
			if (string.IsNullOrWhiteSpace(url))
			{
				return;
			}

			url = url.Trim();
			if (!url.Contains("://"))
			{
				url = "http://" + url;
			}

			var intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(url));
			if (activity != null)
			{
				activity.StartActivity(intent);
			}
			else
			{
				Platform.LaunchViewIntent(url);
			}
		}
	}

	/// <summary>
	/// Media of a conversation as the conversation screen shows it.
	/// </summary>
	public static class ConversationMedia
	{
		/// <summary>
		/// The list of pictures one reader has read, opened from the read receipts.
		/// </summary>
		public class ReadDescriber
		{
			private readonly Activity _activity;

			/// <summary>
			/// Raised with the picture the user chose.
			/// </summary>
			public event Action<ImageBubble> OnOpen;

			private ReadDescriber(Activity activity)
			{
				_activity = activity;
			}

			public static ReadDescriber ShowInstance(Activity activity)
			{
				return new ReadDescriber(activity);
			}

			public ReadDescriber Setup(string participantAddress, IEnumerable<ImageBubble> readers)
			{
				var pictures = readers.OrderByDescending(x => x.Time).ToList();
				var labels = pictures.Select(x => Time.GetBubbleDisplayTime(x.Time)).ToArray();

				new global::Android.Support.V7.App.AlertDialog.Builder(_activity)
					.SetItems(labels, (sender, e) =>
					{
						OnOpen?.Invoke(pictures[e.Which]);
					})
					.Show();

				return this;
			}
		}
	}
}

namespace Prilafen.Android
{
	public static class ConversationEnumerableExtensions
	{
		/// <summary>
		/// The items that are of type T.
		/// </summary>
		public static IEnumerable<T> Those<T>(this IEnumerable<VisualBubble> items)
		{
			return items.OfType<T>();
		}
	}
}

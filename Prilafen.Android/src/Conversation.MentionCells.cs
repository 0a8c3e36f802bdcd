using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
	/// <summary>
	/// A suggestion list under the message box, for one service. The hashtag steps are the ones
	/// its subclass calls down to; nothing reads recent hashtags, so it keeps none.
	/// </summary>
	public abstract class BaseSearchAdapterRecycler : RecyclerView.Adapter
	{
		protected Activity _context;

		protected Service _service;

		protected BaseSearchAdapterRecycler(Activity context, Service service)
		{
			_context = context;
			_service = service;
		}

		public virtual void ClearRecentHashtags()
		{
		}

		protected virtual void SetHashtags(List<Hashtag> arrayList, Dictionary<string, Hashtag> hashMap)
		{
		}
	}

	/// <summary>
	/// One suggested user, or one bot command with its help line.
	/// </summary>
	public class MentionCell : LinearLayout
	{
		private readonly TextView _name;
		private readonly TextView _detail;

		public MentionCell(Activity context, Service service) : base(context)
		{
			Orientation = Orientation.Horizontal;
			LayoutParameters = new RecyclerView.LayoutParams(ViewGroup.LayoutParams.MatchParent, MediaUtils.GetPixels(context, 36));
			SetPadding(MediaUtils.GetPixels(context, 12), 0, MediaUtils.GetPixels(context, 12), 0);

			_name = new TextView(context);
			_detail = new TextView(context);
			_detail.SetTextColor(Color.Gray);

			AddView(_name, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
			var detailParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			detailParams.LeftMargin = MediaUtils.GetPixels(context, 8);
			AddView(_detail, detailParams);
		}

		public void SetUser(Mention mention)
		{
			if (mention == null)
			{
				_name.Text = string.Empty;
				_detail.Text = string.Empty;
				return;
			}

			_name.Text = mention.Name;
			// The handle is shown beside the name when it says something the name does not.
			_detail.Text = !string.IsNullOrEmpty(mention.Value) && mention.Value != mention.Name ? mention.Value : string.Empty;
		}

		public void SetBotCommand(string command, string help, Mention mention)
		{
			_name.Text = command;
			_detail.Text = help ?? string.Empty;
		}
	}

	/// <summary>
	/// The entry of a bot's results that leads to a private chat with the bot.
	/// </summary>
	public class BotSwitchCell : FrameLayout
	{
		public BotSwitchCell(Activity context) : base(context)
		{
			LayoutParameters = new RecyclerView.LayoutParams(ViewGroup.LayoutParams.MatchParent, MediaUtils.GetPixels(context, 36));
			AddView(new TextView(context));
		}
	}

	/// <summary>
	/// One result of a bot's inline query.
	/// </summary>
	public class ContextLinkCell : FrameLayout
	{
		public interface ContextLinkCellDelegate
		{
			void DidPressedImage(ContextLinkCell cell);
		}

		private readonly TextView _title;
		private readonly View _divider;
		private BotInlineResultBase _result;
		private bool _mediaWebpage;
		private ContextLinkCellDelegate _delegate;

		public ContextLinkCell(Activity context) : base(context)
		{
			_title = new TextView(context);
			_divider = new View(context);
			_divider.SetBackgroundColor(Color.Gray);

			AddView(_title, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
			AddView(_divider, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 1));

			// The title covers the cell: in a gallery a tap previews the result, else it is the
			// cell's own tap (which sends the result).
			_title.Click += (sender, e) =>
			{
				if (_result == null)
					return;
				if (_mediaWebpage)
					_delegate?.DidPressedImage(this);
				else
					PerformClick();
			};
		}

		public void SetDelegate(ContextLinkCellDelegate cellDelegate)
		{
			_delegate = cellDelegate;
		}

		public BotInlineResultBase GetResult()
		{
			return _result;
		}

		/// <summary>
		/// mediaWebpage: the results are shown as a gallery. divider: a line under this result.
		/// </summary>
		public void SetLink(BotInlineResultBase result, bool mediaWebpage, bool divider, bool shadow, Service service)
		{
			_result = result;
			_mediaWebpage = mediaWebpage;
			_divider.Visibility = divider ? ViewStates.Visible : ViewStates.Gone;

			var link = result as BotInlineResult;
			_title.Text = link?.ContentUrl ?? result?.Type ?? string.Empty;
		}
	}
}

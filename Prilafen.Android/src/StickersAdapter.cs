using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;
using Com.Facebook.Drawee.Drawable;
using Com.Facebook.Drawee.View;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Prilafen.Android
{
	/// <summary>
	/// Does not copy the list it is given: the caller's changes show after NotifyDataSetChanged.
	/// </summary>
	public class StickersAdapter : RecyclerView.Adapter
	{
		private const string TAG = "[StickersAdapter]";

		private StickerManager.StickerPackType _stickerPackType;
		private ProgressBar _progressBar;
		private List<Sticker> _stickers = new List<Sticker>();

		public StickersAdapter(StickerManager.StickerPackType stickerPackType, List<Sticker> stickers)
		{
			// This checks the field initializer, not the argument, so it never fires; a null
			// argument still reaches _stickers.
			if (_stickers == null)
			{
				Utils.DebugPrint(StickersAdapter.TAG, "StickersAdapter _stickers is null");
			}

			_stickerPackType = stickerPackType;
			_stickers = stickers;
		}

		public bool IsPaused
		{
			get;
			set;
		}

		public override int ItemCount
		{
			get
			{
				return _stickers.Count;
			}
		}

		/// <summary>
		/// Returns null only when the list is empty; an out-of-range position on a non-empty list
		/// still throws.
		/// </summary>
		public Sticker GetItem(int position)
		{
			if (_stickers != null && _stickers.Count > 0)
			{
				return _stickers[position];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Ids are positions, so they are stable only while the list order stays the same.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			StickerViewHolder viewHolder = new StickerViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.grid_item_sticker, parent, false));
			// Only the latest holder's bar is kept here. Mutate gives each holder its own
			// drawable, so the grey tint does not spread to other progress bars sharing that
			// drawable state.
			_progressBar = viewHolder.Progress;

			var progressbarDrawable = _progressBar.IndeterminateDrawable.Mutate();
			progressbarDrawable.SetColorFilter(Color.Gray, PorterDuff.Mode.Multiply);
			_progressBar.IndeterminateDrawable = progressbarDrawable;
			return viewHolder;
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			StickerViewHolder stickerViewHolder = holder as StickerViewHolder;
			// The listener set below captures this sticker, so re-binding a recycled holder
			// replaces both the image and the click target.
			Sticker currentEntry = _stickers[position];
			var context = stickerViewHolder.Image.Context;

			Action<string, Java.Lang.Object, IAnimatable> success = new Action<string, Java.Lang.Object, IAnimatable>((controllerId, imageInfo, animatable) =>
			{
				stickerViewHolder.Progress.Visibility = ViewStates.Gone;
			});

			Action<string, Java.Lang.Throwable> error = new Action<string, Java.Lang.Throwable>((controllerId, throwable) =>
			{
				stickerViewHolder.Progress.Visibility = ViewStates.Gone;
				Utils.DebugPrint(StickersAdapter.TAG, "OnBindViewHolder exception in StickersAdapter: " + throwable);
			});

			Action<Sticker, SimpleDraweeView, bool> loadImage = new Action<Sticker, SimpleDraweeView, bool>((loadSticker, draweeView, showAnimated) =>
			{
				ImageLoader.LoadFromCache(draweeView, showAnimated ? loadSticker.LocationAnimated : loadSticker.LocationStill, loadSticker, success, error);
			});

			Action<Sticker> setClickListener = new Action<Sticker>((clickSticker) =>
			{
				stickerViewHolder.Image.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
				{
					AlertDialog.Builder imageDialog = new AlertDialog.Builder(context);
					imageDialog.SetTitle(context.Resources.GetString(Resource.String.aa_view_sticker));

					View view = LayoutInflater.From(context).Inflate(Resource.Layout.image, null);
					SimpleDraweeView draweeView = view.FindViewById<SimpleDraweeView>(Resource.Id.imageView);
					imageDialog.SetView(view);

					// Preview and send use the same still or animated choice, fixed when the
					// preview is tapped; toggling pause later does not change what is sent.
					bool showAnimated = !IsPaused && !String.IsNullOrEmpty(clickSticker.LocationAnimated);
					// Scale returns -1 in Item1 when it cannot fit the size; the fallback then
					// gives a 150dp square. At density 2.0 that is (int)(300 + 0.5) = 300px.
					Tuple<int, int> size = ImageLoader.Scale(showAnimated ? clickSticker.WidthAnimated : clickSticker.WidthStill, showAnimated ? clickSticker.HeightAnimated : clickSticker.HeightStill, 150, 100);

					// Fall back to a minimum width and height
					// when no size could be computed
					if (size.Item1 == -1)
					{
						float density = context.Resources.DisplayMetrics.Density;
						int px = (int)(150f * density + 0.5f);
						draweeView.SetMinimumWidth(px);
						draweeView.SetMinimumHeight(px);
					}
					else
					{
						RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(size.Item1, size.Item2);
						// -1 is RelativeLayout's TRUE value for a rule with no anchor.
						layoutParams.AddRule(LayoutRules.CenterInParent, -1);
						draweeView.LayoutParameters = layoutParams;
					}

					loadImage.Invoke(clickSticker, draweeView, showAnimated);
					imageDialog.SetPositiveButton(context.Resources.GetString(Resource.String.aa_view_sticker_dialog_send), (sender, e) =>
					{
						AttachmentManager.DispatchCachedMedia(AttachmentManager.Media.Types.Sticker, showAnimated ? clickSticker.LocationAnimated : clickSticker.LocationStill, clickSticker);
						imageDialog.Dispose();
					});
					imageDialog.SetNegativeButton(context.Resources.GetString(Resource.String.aa_view_sticker_dialog_done), (sender, e) =>
					{
						imageDialog.Dispose();
					});
					imageDialog.Show();
				}));
			});

			bool showEntryAnimated = !IsPaused && !String.IsNullOrEmpty(currentEntry.LocationAnimated);
			// Shown before each load; both success and error hide it, so a failed load never
			// leaves a spinner.
			stickerViewHolder.Progress.Visibility = ViewStates.Visible;
			loadImage.Invoke(currentEntry, stickerViewHolder.Image, showEntryAnimated);
			setClickListener.Invoke(currentEntry);
		}

		public class StickerViewHolder : RecyclerView.ViewHolder
		{
			public ProgressBar Progress
			{
				get;
				private set;
			}

			public SimpleDraweeView Image
			{
				get;
				private set;
			}

			public StickerViewHolder(View itemView) : base(itemView)
			{
				Progress = itemView.FindViewById<ProgressBar>(Resource.Id.progressBarStickers);
				Image = itemView.FindViewById<SimpleDraweeView>(Resource.Id.imageStickers);
			}
		}

		public class RecyclerViewOnScrollListener : RecyclerView.OnScrollListener
		{
			private Action<RecyclerView, int> _onScrollStateChanged;
			private Action<RecyclerView, int, int> _onScrolled;

			public RecyclerViewOnScrollListener(Action<RecyclerView, int> onScrollStateChanged, Action<RecyclerView, int, int> onScrolled)
			{
				_onScrollStateChanged = onScrollStateChanged;
				_onScrolled = onScrolled;
			}

			/// <summary>
			/// Null actions make these callbacks do nothing, as the fragment's listener does.
			/// </summary>
			public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
			{
				_onScrollStateChanged?.Invoke(recyclerView, newState);
			}

			public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
			{
				_onScrolled?.Invoke(recyclerView, dx, dy);
			}
		}
	}
}

using Android.Content;
using Prilafen.Framework.Stickers;

namespace Prilafen.Android
{
	/// <summary>
	/// Sizes each grid cell from the sticker's still or animated dimensions, depending on IsPaused.
	/// </summary>
	public class StickersGridLayoutManager : ExtendedGridLayoutManager
	{
		private StickersAdapter _stickerAdapter;
		private Size _size;

		public StickersGridLayoutManager(Context context, int spanCount, StickersAdapter stickerAdapter) : base(context, spanCount)
		{
			_stickerAdapter = stickerAdapter;
			_size = new Size();

			var spanSizeLookup = new StickerGridSpanSizeLookup(this);
			SetSpanSizeLookup(spanSizeLookup);
		}

		public bool IsPaused
		{
			get;
			set;
		}

		/// <summary>
		/// The same Size instance is reused and returned on each call, so callers must read it
		/// before asking for another item. A zero dimension becomes 100; a sticker with width 0 and
		/// height 80 sizes as 100×80.
		/// </summary>
		protected override Size GetSizeForItem(int i)
		{
			Sticker entry = _stickerAdapter.GetItem(i);
			var currentSizeWidth = IsPaused ? entry.WidthStill : entry.WidthAnimated;
			var currentSizeHeight = IsPaused ? entry.HeightStill : entry.HeightAnimated;

			_size.Width = (currentSizeWidth != 0) ? currentSizeWidth : 100;
			_size.Height = (currentSizeHeight != 0) ? currentSizeHeight : 100;
			return _size;
		}

		private class StickerGridSpanSizeLookup : global::Android.Support.V7.Widget.GridLayoutManager.SpanSizeLookup
		{
			private StickersGridLayoutManager _botGalleryGridLayoutManager;

			public StickerGridSpanSizeLookup(StickersGridLayoutManager botGalleryGridLayoutManager)
			{
				_botGalleryGridLayoutManager = botGalleryGridLayoutManager;
			}

			/// <summary>
			/// Span sizes come from the owning manager, so they follow the item sizes worked out
			/// above.
			/// </summary>
			public override int GetSpanSize(int position)
			{
				return _botGalleryGridLayoutManager.GetSpanSizeForItem(position);
			}
		}
	}
}

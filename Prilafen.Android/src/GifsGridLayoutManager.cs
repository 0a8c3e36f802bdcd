/*
 * Lays out the GIF grid through the base ExtendedGridLayoutManager, supplying each item's size
 * from the adapter's Gif dimensions. The constructor installs a SpanSizeLookup that routes span
 * sizes back to this manager's GetSpanSizeForItem. IsPaused picks still or animated dimensions and
 * is set separately from the adapter's flag of the same name.
 */
using Android.Content;

using Prilafen.Framework.Gifs;

using Android.Support.V7.Widget;

namespace Prilafen.Android
{
    public class GifsGridLayoutManager : ExtendedGridLayoutManager
    {
        #region Private Fields

        private GifsAdapter _gifAdapter;

        /// <summary>
        /// One instance reused for every GetSizeForItem call.
        /// </summary>
        private Size _size;

        #endregion

        #region Constructors

        public GifsGridLayoutManager(Context context, int spanCount, GifsAdapter gifsAdapter) : base(context, spanCount)
        {
            _gifAdapter = gifsAdapter;
            _size = new Size();

            GifGridSpanSizeLookup gifGridSpanSizeLookup = new GifGridSpanSizeLookup(this);

            SetSpanSizeLookup(gifGridSpanSizeLookup);
        }

        #endregion

        #region Public Properties

        public bool IsPaused
        {
            get;
            set;
        }

        #endregion

        #region Protected Methods

        protected override Size GetSizeForItem(int i)
        {
            // Reads from the adapter, so sizes follow the adapter's current list.
            Gif clickGif = _gifAdapter.GetItem(i);
            int sizeWidth = IsPaused == true ? clickGif.WidthStill : clickGif.WidthAnimated;
            int sizeHeight = IsPaused == true ? clickGif.HeightStill : clickGif.HeightAnimated;

            // Zero dimensions fall back to 100: a still GIF of 0 x 180 gives 100 x 180.
            _size.Width = sizeWidth != 0 ? sizeWidth : 100;
            _size.Height = sizeHeight != 0 ? sizeHeight : 100;

            // The same Size object is returned each time, so a caller must read it before asking
            // for the next item.
            return _size;
        }

        #endregion

        #region Classes

        private class GifGridSpanSizeLookup : GridLayoutManager.SpanSizeLookup
        {
            private GifsGridLayoutManager _gifsGridLayoutManager;

            public GifGridSpanSizeLookup(GifsGridLayoutManager gifsGridLayoutManager)
            {
                _gifsGridLayoutManager = gifsGridLayoutManager;
            }

            public override int GetSpanSize(int position)
            {
                return _gifsGridLayoutManager.GetSpanSizeForItem(position);
            }
        }

        #endregion
    }
}

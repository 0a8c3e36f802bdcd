/*
 * Feeds a RecyclerView with GIF cells. Each cell shows a progress spinner while ImageLoader fills
 * its drawee view from cache, and a tap opens a dialog that previews the GIF and has a button that
 * hands it to AttachmentManager for sending. IsPaused is read both when a load starts and when it
 * succeeds: when set, the still image is loaded and no animation is started; otherwise the
 * animated image is loaded and started. The list passed in is kept by reference, so the count and
 * items follow whatever the caller does to that list.
 */
using System;
using System.Collections.Generic;

using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Support.V7.App;
using Android.Content.Res;

using Com.Facebook.Drawee.View;
using Android.Support.V7.Widget;

using Prilafen.Framework;
using Prilafen.Framework.Gifs;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
    public class GifsAdapter : RecyclerView.Adapter
    {
        #region Constants

        /// <summary>
        /// Prefix for this class's Utils.DebugPrint messages.
        /// </summary>
        private const string TAG = "[GifsAdapter]";

        #endregion
  
        /// <summary>
        /// Holds the spinner of the most recently created holder, used while tinting it in
        /// OnCreateViewHolder.
        /// </summary>
        private ProgressBar _progressBar;
        private List<Gif> _gifs = new List<Gif>();

        /// <summary>
        /// Checked when an image load starts (still or animated location) and again when it
        /// succeeds (start the animation or not), so toggling it affects only loads that start or
        /// finish afterwards.
        /// </summary>
        public bool IsPaused
        {
            get;
            set;
        }

        public GifsAdapter(List<Gif> gifs)
        {
            // A null list is only logged here; the field keeps null and is not replaced by an
            // empty list.
            _gifs = gifs;

            if (_gifs == null)
            {
                Utils.DebugPrint(TAG, "GifsAdapter _gifs is null");
            }
        }

        public override int ItemCount
        {
            get
            {
                return _gifs.Count;
            }
        }

        /// <summary>
        /// Ids are the positions themselves, so an item's id changes when items before it are
        /// inserted or removed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The cell is inflated with attachToRoot false because the RecyclerView attaches item
            // views itself.
            GifViewHolder vh = new GifViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.gifs_cell_layout, parent, false));

            _progressBar = vh.Progress;
            // Mutate gives this spinner its own drawable state, so the gray Multiply filter lands
            // on this instance rather than on a drawable shared with other progress bars.
            Drawable drawable = _progressBar.IndeterminateDrawable.Mutate();
            drawable.SetColorFilter(Color.Gray, PorterDuff.Mode.Multiply);
            _progressBar.IndeterminateDrawable = drawable;

            return vh;
        }

        /// <summary>
        /// Returns null for a null or empty list; otherwise the list indexer is used, so an
        /// out-of-range position throws.
        /// </summary>
        public Gif GetItem(int position)
        {
            if (_gifs != null && _gifs.Count > 0)
            {
                return _gifs[position];
            }

            return null;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as GifViewHolder;
            var gif = _gifs[position];
            // This context drives the dialog, its strings and the display density used below.
            var context = viewHolder.Image.Context;

            //success
            Action<string, Java.Lang.Object, IAnimatable> success = (controllerId, imageInfo, animatable) =>
            {
                // The closure captures this cell's holder, and loadImage passes it for the dialog
                // preview as well, so a finished preview load also hides this cell's spinner.
                viewHolder.Progress.Visibility = ViewStates.Gone;

                // The animation only starts when not paused and the loader supplied an animatable.
                if (IsPaused == false && animatable != null)
                {
                    animatable.Start();
                }
            };

            //error
            Action<string, Java.Lang.Throwable> error = (controllerId, throwable) =>
            {
                // Failures still hide the spinner so a cell never stays in the loading state; the
                // throwable is only logged.
                viewHolder.Progress.Visibility = ViewStates.Gone;
                Utils.DebugPrint(TAG, "OnBindViewHolder exception in GifsAdapter: " + throwable);
            };
            
            //load image
            Action<Gif, SimpleDraweeView> loadImage = (loadGif, draweeView) => 
                ImageLoader.LoadFromCache(draweeView, IsPaused == true ? loadGif.LocationStill : loadGif.LocationAnimated, loadGif, success, error);

            //on image clicked
            Action<Gif> clickBinding = (Gif clickGif) => viewHolder.Image.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
            {
                // Prepare the dialog builder
                AlertDialog.Builder imageDialog = new AlertDialog.Builder(context);
                imageDialog.SetTitle(context.Resources.GetString(Resource.String.chat_gif_send_title));

                //image view
                SimpleDraweeView draweeView = new SimpleDraweeView(context);
                float scale = context.Resources.DisplayMetrics.Density;
                // Converts 150 dp to pixels, rounding to the nearest pixel: at density 2.625, 150
                // * 2.625 = 393.75, plus 0.5 gives 394.25, cast to 394.
                int imageSize = (int)(150 * scale + 0.5f);
                draweeView.SetMinimumWidth(imageSize);
                draweeView.SetMinimumHeight(imageSize);
                // The preview follows the current IsPaused, so a paused grid previews the still
                // image.
                loadImage(clickGif, draweeView);
                imageDialog.SetView(draweeView);

                imageDialog.SetPositiveButton(context.Resources.GetString(Resource.String.alert_dialog_send), delegate(object sender, DialogClickEventArgs e)
                {
                    // Sending always uses the animated location, whatever IsPaused says.
                    AttachmentManager.DispatchCachedMedia(AttachmentManager.Media.Types.Gif, clickGif.LocationAnimated, clickGif);
                    imageDialog.Dispose();
                });

                imageDialog.SetNegativeButton(context.Resources.GetString(Resource.String.alert_dialog_continue), delegate(object sender, DialogClickEventArgs e)
                {
                    imageDialog.Dispose();
                });

                // Create the AlertDialog object and show it
                imageDialog.Show();
            }));
                       
            // Shown before every load because a recycled holder may still be hiding it from its
            // previous item.
            viewHolder.Progress.Visibility = ViewStates.Visible;
            loadImage(gif, viewHolder.Image);
            // Each bind sets a new click listener that replaces the one from the holder's previous
            // item, so a recycled cell opens the dialog for its current GIF.
            clickBinding(gif);
        }

        #region Classes

        /// <summary>
        /// Caches a cell's spinner and drawee view, found by id once when the holder is created.
        /// </summary>
        public class GifViewHolder : RecyclerView.ViewHolder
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

            public GifViewHolder(View itemView) : base(itemView)
            {
                Progress = itemView.FindViewById<ProgressBar>(Resource.Id.progressBar);
                Image = itemView.FindViewById<SimpleDraweeView>(Resource.Id.gif);
            }
        }

        public class RecyclerViewOnScrollListener : RecyclerView.OnScrollListener
        {
            /// <summary>
            /// Either delegate may be null; the matching callback is then ignored.
            /// </summary>
            private Action<RecyclerView, int> _onScrollStateChanged;
            private Action<RecyclerView, int, int> _onScrolled;

            public RecyclerViewOnScrollListener(Action<RecyclerView, int> onScrollStateChanged, Action<RecyclerView, int, int> onScrolled)
            {
                _onScrollStateChanged = onScrollStateChanged;
                _onScrolled = onScrolled;
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                if (_onScrollStateChanged != null)
                {
                    _onScrollStateChanged(recyclerView, newState);
                }
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                if (_onScrolled != null)
                {
                    _onScrolled(recyclerView, dx, dy);
                }
            }
        }

        #endregion
    }   
}

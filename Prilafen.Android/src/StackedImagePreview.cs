/*
 * A FrameLayout that shows an image preview either as a single picture or as a stacked pile with a
 * count badge. It also carries a cancel button, title, video marker and loading spinner. InitView
 * inflates the layout into the frame and caches every child widget in fields, and all other
 * members work through those fields. ShowLoading hides the image and controls behind a spinner;
 * Show(count) brings them back, and its Counter setter calls TogglePlural to choose the single or
 * stacked layout. Night mode is read from AppCompatDelegate.DefaultNightMode on each call,
 * choosing between the dark primary colour and white.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using System;

namespace Prilafen.Android
{
    public class StackedImagePreview : FrameLayout
    {
        private const string TAG = "[StackedImagePreview]";
        private View _root;
        private TextView _counter;
        private Com.Facebook.Drawee.View.SimpleDraweeView _image;
        private ImageView _background;
        private ImageView _counterBackground;
        private RelativeLayout _cancelControl;
        private RelativeLayout _cancel;
        private ImageView _cancelImage;
        /// <summary>
        /// Set once the cancel icon has been inverted. Both branches of TogglePlural share it, so
        /// the icon is inverted at most once per view.
        /// </summary>
        private bool _cancelImageInverted;
        private RelativeLayout _video;
        private TextView _title;
        private ProgressBar _loading;

        /// <summary>
        /// All three constructors run InitView, so the fields are filled whichever constructor the
        /// framework or code uses.
        /// </summary>
        public StackedImagePreview(Context context) : base(context)
        {
            InitView(context);
        }

        public StackedImagePreview(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitView(context);
        }

        public StackedImagePreview(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            InitView(context);
        }

        /// <summary>
        /// The count lives only in the counter's text. Reading parses it back, and text that is not
        /// an integer reads as 0. Writing sets the text and picks the layout: 0 or 1 gives the
        /// single layout, 2 or more the stacked one.
        /// </summary>
        private int Counter
        {
            get
            {
                try
                {
                    return int.Parse(_counter.Text);
                }
                catch
                {
                    return 0;
                }
            }

            set
            {
                _counter.Text = $"{value}";
                TogglePlural(value <= 1);
            }
        }

        /// <summary>
        /// Converts density-independent pixels to pixels, rounding half up by adding 0.5 before the
        /// truncating cast. At density 2.0, 12.5 dp gives 25 + 0.5 = 25.5, which becomes 25; at
        /// density 1.5, 13 dp gives 19.5 + 0.5 = 20.
        /// </summary>
        private static int GetPixels(Context c, double dp)
        {
            var r = c.Resources;
            int px = (int)(dp * r.DisplayMetrics.Density + 0.5);
            return px;
        }

        /// <summary>
        /// When single is false, the background shows the stacked drawable, the counter and its
        /// badge appear, and the image and cancel control get fixed dp sizes and margins. When
        /// single is true, the background becomes a plain colour with no image and the counter is
        /// hidden. The image then fills the parent with a 10 dp margin on each side, and the cancel
        /// control's right and top margins are zeroed.
        /// </summary>
        private void TogglePlural(bool single)
        {
            if (!single)
            {
                _background.SetBackgroundColor(Color.Transparent);
                _background.SetImageResource(Resource.Drawable.dialog_stackedphotos_background_chat_dark);

                if (global::Android.Support.V7.App.AppCompatDelegate.DefaultNightMode == global::Android.Support.V7.App.AppCompatDelegate.ModeNightYes)
                {
                    // Multiply tints the stacked drawable with the theme colour rather than
                    // replacing it.
                    _background.Drawable.SetColorFilter(Resources.GetColor(Resource.Color.prilafen_dark_theme_primary), PorterDuff.Mode.Multiply);
                    _cancelControl.SetBackgroundColor(Resources.GetColor(Resource.Color.prilafen_dark_theme_primary));
                    // The cancel icon is inverted only the first time a night-mode branch runs,
                    // so repeated calls keep the same colours.
                    if (!_cancelImageInverted)
                    {
                        _cancelImage.InvertColors();
                        _cancelImageInverted = true;
                    }
                }
                else
                {
                    _cancelControl.SetBackgroundColor(Color.White);
                }

                _counter.Visibility = ViewStates.Visible;
                _counterBackground.Visibility = ViewStates.Visible;
                var imgLayoutParameters = new RelativeLayout.LayoutParams(GetPixels(Context, 130), GetPixels(Context, 126));
                imgLayoutParameters.LeftMargin = GetPixels(Context, 20);
                imgLayoutParameters.TopMargin = GetPixels(Context, 21);
                _image.LayoutParameters = imgLayoutParameters;
                // The cancel control keeps its existing RelativeLayout parameters and only its
                // margins change. The parameters are assigned back so the new margins take effect.
                var cancelLayoutParameters = (RelativeLayout.LayoutParams)_cancelControl.LayoutParameters;
                cancelLayoutParameters.RightMargin = GetPixels(Context, 12.5);
                cancelLayoutParameters.TopMargin = GetPixels(Context, 13);
                _cancelControl.LayoutParameters = cancelLayoutParameters;
            }
            else
            {
                if (global::Android.Support.V7.App.AppCompatDelegate.DefaultNightMode == global::Android.Support.V7.App.AppCompatDelegate.ModeNightYes)
                {
                    _background.SetBackgroundColor(Resources.GetColor(Resource.Color.prilafen_dark_theme_primary));
                    _cancelControl.SetBackgroundColor(Resources.GetColor(Resource.Color.prilafen_dark_theme_primary));
                    if (!_cancelImageInverted)
                    {
                        _cancelImage.InvertColors();
                        _cancelImageInverted = true;
                    }
                }
                else
                {
                    _background.SetBackgroundColor(Color.White);
                    _cancelControl.SetBackgroundColor(Color.White);
                }

                // Clearing the image removes the stacked drawable, so only the background colour
                // shows.
                _background.SetImageBitmap(null);
                _counter.Visibility = ViewStates.Gone;
                _counterBackground.Visibility = ViewStates.Gone;
                var imgLayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                int marginSize = GetPixels(Context, 10);
                imgLayoutParameters.SetMargins(marginSize, marginSize, marginSize, marginSize);
                _image.LayoutParameters = imgLayoutParameters;
                var cancelLayoutParameters = (RelativeLayout.LayoutParams)_cancelControl.LayoutParameters;
                cancelLayoutParameters.RightMargin = 0;
                cancelLayoutParameters.TopMargin = 0;
                _cancelControl.LayoutParameters = cancelLayoutParameters;
            }
        }

        /// <summary>
        /// Only Visible reads as true, so Invisible also reads as false. Setting false uses Gone.
        /// </summary>
        public bool VideoVisibility
        {
            get
            {
                return _video.Visibility == ViewStates.Visible;
            }

            set
            {
                _video.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public void SetImage(Bitmap bitmap)
        {
            _image.SetImageBitmap(bitmap);
        }

        /// <summary>
        /// Sets the image from an image file path.
        /// </summary>
        /// <param name="path"></param>
        public void SetImage(string path)
        {
            // ImageLoader is called with the File load type, so path is treated as a file on disk.
            ImageLoader.Load(_image, path, ImageLoader.LoadType.File);
        }

        public void SetImageLayoutParameters(RelativeLayout.LayoutParams layoutParams)
        {
            _image.LayoutParameters = layoutParams;
        }

        /// <summary>
        /// Affects only the preview image; the cancel icon's inversion is handled in TogglePlural.
        /// </summary>
        public void InvertColors()
        {
            _image.InvertColors();
        }

        public void ClearColorFilter()
        {
            _image.ClearColorFilter();
        }

        /// <summary>
        /// Each call installs a new click listener on the cancel area, replacing the previous one.
        /// </summary>
        public void SetCancelAction(Action action)
        {
            _cancel.SetOnClickListener(new AndroidUtils.ButtonClicked(action));
        }

        public string Title
        {
            get
            {
                return _title.Text;
            }
            set
            {
                _title.Text = value;
            }
        }

        public bool TitleVisibility
        {
            get { return _title.Visibility == ViewStates.Visible; }
            set { _title.Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
        }

        /// <summary>
        /// True from ShowLoading until Show hides the spinner.
        /// </summary>
        public bool Loading
        {
            get
            {
                return _loading.Visibility == ViewStates.Visible;
            }
        }

        /// <summary>
        /// Hides everything but the background and spinner. The stacked flag chooses between the
        /// stacked drawable and a plain colour, as TogglePlural does, without touching the cancel
        /// icon or any margins. Title and video stay hidden afterwards until their visibility
        /// properties are set again, because Show does not restore them.
        /// </summary>
        public void ShowLoading(bool stacked)
        {
            _loading.Visibility = ViewStates.Visible;
            _title.Visibility = ViewStates.Gone;
            _video.Visibility = ViewStates.Gone;
            _cancelControl.Visibility = ViewStates.Gone;
            _counterBackground.Visibility = ViewStates.Gone;

            if (!stacked)
            {
                if (global::Android.Support.V7.App.AppCompatDelegate.DefaultNightMode == global::Android.Support.V7.App.AppCompatDelegate.ModeNightYes)
                {
                    _background.SetBackgroundColor(Resources.GetColor(Resource.Color.prilafen_dark_theme_primary));
                    _cancelControl.SetBackgroundColor(Resources.GetColor(Resource.Color.prilafen_dark_theme_primary));
                }
                else
                {
                    _background.SetBackgroundColor(Color.White);
                    _cancelControl.SetBackgroundColor(Color.White);
                }

                _background.SetImageBitmap(null);
            }
            else
            {
                _background.SetBackgroundColor(Color.Transparent);
                _background.SetImageResource(Resource.Drawable.dialog_stackedphotos_background_chat_dark);

                if (global::Android.Support.V7.App.AppCompatDelegate.DefaultNightMode == global::Android.Support.V7.App.AppCompatDelegate.ModeNightYes)
                {
                    _background.Drawable.SetColorFilter(Resources.GetColor(Resource.Color.prilafen_dark_theme_primary), PorterDuff.Mode.Multiply);
                }
            }

            _image.Visibility = ViewStates.Gone;
            _counter.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Reverses ShowLoading for the spinner, cancel control and image. Assigning Counter then
        /// restores the counter's visibility and layout through TogglePlural; for example, Show(3)
        /// gives the stacked layout showing 3.
        /// </summary>
        public void Show(int count)
        {
            _loading.Visibility = ViewStates.Gone;
            _cancelControl.Visibility = ViewStates.Visible;
            _image.Visibility = ViewStates.Visible;
            Counter = count;
        }

        private void InitView(Context context)
        {
            // The layout is inflated without a parent and then added to this frame. FindViewById
            // searches the frame's children, so the lookups work only after AddView.
            var inflater = context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            _root = inflater.Inflate(Resource.Layout.StackedImagePreview_Layout, null);
            AddView(_root);
            _counter = FindViewById<TextView>(Resource.Id.StackedImage_Counter);
            _image = FindViewById<Com.Facebook.Drawee.View.SimpleDraweeView>(Resource.Id.StackedImage_Image);
            _background = FindViewById<ImageView>(Resource.Id.StackedImage_Background);
            _counterBackground = FindViewById<ImageView>(Resource.Id.StackedImage_CounterBackground);
            _cancelControl = FindViewById<RelativeLayout>(Resource.Id.StackedImage_Cancel_Control);
            _cancel = FindViewById<RelativeLayout>(Resource.Id.StackedImage_Cancel);
            _cancelImage = FindViewById<ImageView>(Resource.Id.StackedImage_Cancel_Image);
            _video = FindViewById<RelativeLayout>(Resource.Id.StackedImage_Video);
            _title = FindViewById<TextView>(Resource.Id.StackedImage_Title);
            _loading = FindViewById<ProgressBar>(Resource.Id.StackedImage_Loading);
        }
    }
}

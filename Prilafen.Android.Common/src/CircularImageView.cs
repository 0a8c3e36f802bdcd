/**
 * 
 *  CircularImageView class that allows you to set the outline color for a round image view.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// ImageView that draws its bitmap cut to a circle, laid over a filled circle that shows as an
    /// outline ring; any drawable that is not a bitmap drawable gets the normal ImageView drawing.
    /// </summary>
    public class CircularImageView : global::Android.Widget.ImageView
    {
        /// <summary>
        /// Used by the runtime to wrap an existing Java object; unlike the other constructors it
        /// does not call Setup.
        /// </summary>
        protected CircularImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            
        }
        
        public CircularImageView(Context context) : base(context)
        {
            Setup();
        }

        public CircularImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        public CircularImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Setup();
        }

        /// <summary>
        /// Static, so one value is shared by all instances, and each Setup call overwrites it with
        /// one dp in pixels for its own context.
        /// </summary>
        private static int _borderWidth = -1;
        private int _viewWidth;
        private int _viewHeight;
        /// <summary>
        /// _cached keeps the source bitmap that _cachedScaled was made from, compared by reference
        /// to spot a new image.
        /// </summary>
        private Bitmap _cachedScaled, _cached;
        private Paint _paint;
        private Paint _paintBorder;
        private BitmapShader _shader;
        private PorterDuffColorFilter _filter;

        protected override void OnDraw(Canvas canvas)
        {
            var drawable = Drawable;
            var bitmapDrawable = drawable as BitmapDrawable;
            // If we aren't a bitmap drawable, simply pass the OnDraw for the base to follow.
            if (bitmapDrawable == null)
            {
                base.OnDraw(canvas);
                return;
            }
            // If the bitmap is null, just draw OnDraw for the base to follow.
            if (bitmapDrawable.Bitmap == null)
            {
                base.OnDraw(canvas);
                return;
            }
            // If we haven't created the image yet, or the bitmap we were drawing is not the bitmap we think we should be.
            if (_cachedScaled == null || _cachedScaled.IsRecycled || !ReferenceEquals(_cached, bitmapDrawable.Bitmap))
            {
                // The copy is scaled to the canvas size without filtering, and it is rebuilt only
                // when the source bitmap object changes or the copy was recycled.
                _cachedScaled = Bitmap.CreateScaledBitmap(bitmapDrawable.Bitmap, canvas.Width, canvas.Height, false);
                    _cached = bitmapDrawable.Bitmap;
            }
            // A new shader is built on every draw, even when the cached scaled bitmap is reused.
            _shader = new BitmapShader(_cachedScaled, Shader.TileMode.Clamp, Shader.TileMode.Clamp);

            _paint.SetShader(_shader);
            if (_filter != null)
            {
                _paint.SetColorFilter(_filter);
            }

            // The center and both radii come from half the measured width only. A 100-pixel width
            // gives center (50, 50), an outline circle of radius 50 and an image circle of 50
            // minus the border width, leaving that ring in the border colour.
            var circleCenter = _viewWidth / 2;
            canvas.DrawCircle(circleCenter, circleCenter, circleCenter, _paintBorder);
            canvas.DrawCircle(circleCenter, circleCenter, circleCenter - _borderWidth, _paint);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = MeasureWidth(widthMeasureSpec);
            var height = MeasureHeight(heightMeasureSpec);

            // Stored so a later non-exact measure can reuse the last size.
            _viewWidth = width;
            _viewHeight = height;

            SetMeasuredDimension(width, height);
        }

        public void SetRoundColorFilter(Color color, PorterDuff.Mode mode)
        {
            // Replaces any earlier filter. OnDraw applies it to the image paint, and nothing here
            // removes it.
            _filter = new PorterDuffColorFilter(color, mode);
            Invalidate();
        }

        public void SetFillColor(int fillColor)
        {
            // The border paint fills the whole outer circle behind the image, so this colour shows
            // only as the outer ring.
            _paintBorder.Color = new Color(fillColor);
            Invalidate();
        }

        private void Setup()
        {
            _paint = new Paint {AntiAlias = true};
            // Using GetPixels from within MediaUtils to get 1 dp
            _borderWidth = MediaUtils.GetPixels(Context, 1);
            // Initialize our default border
            _paintBorder = new Paint
            {
                AntiAlias = true,
                Color = Resources.GetColor(Resource.Color.color_circular_image_outline)
            };
        }

        private int MeasureWidth(int measureSpec)
        {
            var specMode = View.MeasureSpec.GetMode(measureSpec);
            var specSize = View.MeasureSpec.GetSize(measureSpec);
            // Only an exact spec is used. For other modes the last stored width is kept, which is
            // 0 before any exact measure.
            if (specMode != MeasureSpecMode.Exactly) return _viewWidth;
            return specSize;
        }

        private int MeasureHeight(int measureSpecHeight)
        {
            var specMode = View.MeasureSpec.GetMode(measureSpecHeight);
            var specSize = View.MeasureSpec.GetSize(measureSpecHeight);
            if (specMode != MeasureSpecMode.Exactly) return _viewHeight;
            return specSize;
        }
    }
}

/*
 * Draws a color swatch as a bordered circle in a square view. OnMeasure records the width and
 * forces the height to match it. OnDraw uses that width to paint a full-size circle in the border
 * color, then a smaller circle in the drawable's color on top, which leaves a ring. Drawables that
 * are not a plain ColorDrawable are drawn by the base ImageView.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Prilafen.Android.Common;
using Debug = System.Diagnostics.Debug;

namespace Prilafen.Android
{
	public class ColorDialogItemImageView : ImageView
	{
		private int _viewWidth;
		private Paint _paint;
		private Paint _paintBorder;

		protected ColorDialogItemImageView(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base(javaReference, transfer)
		{
		}
		public ColorDialogItemImageView(Context context) : base(context)
		{
			Setup();
		}
		public ColorDialogItemImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Setup();
		}

		public ColorDialogItemImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Setup();
		}

		private void Setup()
		{
			_paint = new Paint { AntiAlias = true };
			_borderWidth = MediaUtils.GetPixels(Context, 1);
			_paintBorder = new Paint { Color = Resources.GetColor(Resource.Color.AppShadow), AntiAlias = true };
		}

		protected override void OnDraw (Canvas canvas)
		{
			// Example: a width of 96 gives a center of (48, 48), a border circle of radius 48 and
			// a fill circle of radius 48 minus _borderWidth.
			int centerX = _viewWidth / 2;
			ColorDrawable colorDrawable = Drawable as ColorDrawable;
			// Draw the background circle
			if(colorDrawable != null)
			{
				_paint.Color = colorDrawable.Color;
				canvas.DrawCircle(centerX, centerX, centerX, _paintBorder);
				canvas.DrawCircle(centerX, centerX, centerX - _borderWidth, _paint);
			}
			else
			{
				base.OnDraw(canvas);
			}
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure (widthMeasureSpec, heightMeasureSpec);

			var viewWidth = MeasureWidth(widthMeasureSpec);

			//The width we set will be used for both width and height
			_viewWidth = viewWidth;
			// The height is set equal to the width so that the circle fits the view.
			SetMeasuredDimension(MeasuredWidth, MeasuredWidth);
		}

		private int MeasureWidth(int measureSpec)
		{
			MeasureSpecMode specMode = MeasureSpec.GetMode (measureSpec);
			int specSize = MeasureSpec.GetSize (measureSpec);

			if(specMode == MeasureSpecMode.Exactly)
			{
				// Match_Parent or exact value
				return specSize;
			}

			// Wrap_content
			return MeasuredWidth;
		}

		/// <summary>
		/// This field is static, so every instance shares the value written by the latest Setup. It
		/// holds -1 only until the first Setup runs.
		/// </summary>
		private static int _borderWidth = -1;
	}
}

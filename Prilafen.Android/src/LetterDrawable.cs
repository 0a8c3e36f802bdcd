/*
 * Draws a tile filled with a background colour, with the uppercased first character of a title
 * centred on it. Paint is static, so SetBackgroundColor changes the colour of every
 * LetterDrawable. _namePaint is created once, but each constructor call resets its text size to 28
 * dp.
 */
using Android.Graphics.Drawables;
using Android.Graphics;
using Color = Android.Graphics.Color;
using System;
using Android.Text;
using Prilafen.Android.Common;
using System.Text;

namespace Prilafen.Android
{
	public class LetterDrawable : Drawable
	{
		public static Paint Paint = new Paint();
		static TextPaint _namePaint;
		StaticLayout _textLayout;
		float _textWidth, _textHeight, _textLeft;
		StringBuilder _stringBuilder = new StringBuilder(5);

		public LetterDrawable()
		{
			if (_namePaint == null)
			{
				Paint.Color = Color.ParseColor("#fff0f0f0");
				_namePaint = new TextPaint(PaintFlags.AntiAlias);
				_namePaint.Color = Color.ParseColor("#ffffffff");
			}
			_namePaint.TextSize = AndroidUtils.DpToPx(28);
		}

		public void SetBackgroundColor(int value)
		{
			Paint.Color = new Color(value);
		}

		/// <summary>
		/// Only the first character is kept. A null or empty title clears the layout, so Draw
		/// paints only the background.
		/// </summary>
		public void SetTitle(string title)
		{
			_stringBuilder.Length = 0;
			if (title != null && title.Length > 0)
			{
				_stringBuilder.Append(title.Substring(0, 1));
			}
			if (_stringBuilder.Length > 0)
			{
				string text = _stringBuilder.ToString().ToUpper();
				try
				{
					// The first line's measurements are cached for centring in Draw. If building
					// the layout throws, the previous layout and measurements stay.
					_textLayout = new StaticLayout(text, _namePaint, AndroidUtils.DpToPx(100), Layout.Alignment.AlignNormal, 1.0f, 0.0f, false);
					if (_textLayout.LineCount > 0)
					{
						_textLeft = _textLayout.GetLineLeft(0);
						_textWidth = _textLayout.GetLineWidth(0);
						_textHeight = _textLayout.GetLineBottom(0);
					}
				}
				catch (Exception)
				{
				}
			}
			else
			{
				_textLayout = null;
			}
		}

		public override void Draw(Canvas canvas)
		{
			var bounds = Bounds;
			if (bounds == null)
			{
				return;
			}
			int viewSize = bounds.Width();
			canvas.Save();
			canvas.DrawRect(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom, Paint);
			if (_textLayout != null)
			{
				// Width is used as the size on both axes. For example, with viewSize 200, text
				// width 40 and left 0, the x offset is 80; with text height 60, the y offset is
				// 70.
				canvas.Translate(bounds.Left + (viewSize - _textWidth) / 2 - _textLeft, bounds.Top + (viewSize - _textHeight) / 2);
				_textLayout.Draw(canvas);
			}
			canvas.Restore();
		}

		public override void SetAlpha(int alpha)
		{

		}

		public override void SetColorFilter(ColorFilter cf)
		{
		}

		/// <summary>
		/// Opacity reports transparent, and alpha and colour filters are ignored.
		/// </summary>
		public override int Opacity
		{
			get
			{
				return (int)Format.Transparent;
			}
		}

		/// <summary>
		/// An intrinsic size of 0 means the drawable takes its size entirely from the bounds its
		/// host sets.
		/// </summary>
		public override int IntrinsicWidth
		{
			get
			{
				return 0;
			}
		}

		public override int IntrinsicHeight
		{
			get
			{
				return 0;
			}
		}
	}
}

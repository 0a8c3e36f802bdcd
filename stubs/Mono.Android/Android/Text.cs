// Stand-in for the Android host: android.text — spannable text that keeps its spans, the spans
// the app draws with, input filters and movement methods.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Text
{
	public interface ISpanned : Java.Lang.ICharSequence
	{
		Java.Lang.Object[] GetSpans (int start, int end, Java.Lang.Class type);
		int GetSpanStart (Java.Lang.Object tag);
		int GetSpanEnd (Java.Lang.Object tag);
	}

	public interface ISpannable : ISpanned
	{
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);
		void RemoveSpan (Java.Lang.Object what);
	}

	[Flags]
	public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

	[Register ("android/text/SpannableString", DoNotGenerateAcw = true)]
	public class SpannableString : Java.Lang.Object, ISpannable
	{
		protected string Value;
		protected readonly List<Tuple<Java.Lang.Object, int, int>> Spans = new List<Tuple<Java.Lang.Object, int, int>> ();

		public SpannableString (string source) { Value = source ?? ""; }
		public SpannableString (Java.Lang.ICharSequence source) { Value = source == null ? "" : source.ToString (); if (source is SpannableString s) Spans.AddRange (s.Spans); }
		public int Length () { return Value.Length; }
		public char CharAt (int index) { return Value [index]; }
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) { RemoveSpan (what); Spans.Add (Tuple.Create (what, start, end)); }
		public void RemoveSpan (Java.Lang.Object what) { Spans.RemoveAll (s => s.Item1 == what); }
		public Java.Lang.Object[] GetSpans (int start, int end, Java.Lang.Class type)
		{
			return Spans.Where (s => s.Item2 <= end && s.Item3 >= start && (type == null || type.IsInstance (s.Item1))).Select (s => s.Item1).ToArray ();
		}
		public int GetSpanStart (Java.Lang.Object tag) { var s = Spans.FirstOrDefault (x => x.Item1 == tag); return s == null ? -1 : s.Item2; }
		public int GetSpanEnd (Java.Lang.Object tag) { var s = Spans.FirstOrDefault (x => x.Item1 == tag); return s == null ? -1 : s.Item3; }
		public override string ToString () { return Value; }
	}

	[Register ("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
	public partial class SpannableStringBuilder : SpannableString, IEditable
	{
		public SpannableStringBuilder () : base ("") { }
		public SpannableStringBuilder (string text) : base (text) { }
		public SpannableStringBuilder (Java.Lang.ICharSequence text) : base (text) { }

		public SpannableStringBuilder Insert (int where, Java.Lang.ICharSequence text) { return Replace (where, where, text); }
		public SpannableStringBuilder Insert (int where, string text) { return Replace (where, where, new Java.Lang.String (text)); }
		public SpannableStringBuilder Delete (int start, int end) { return Replace (start, end, new Java.Lang.String ("")); }

		/// <summary>Replaces [start, end) and moves the spans after it, as the Java class does.</summary>
		public SpannableStringBuilder Replace (int start, int end, Java.Lang.ICharSequence text)
		{
			var insert = text == null ? "" : text.ToString ();
			int delta = insert.Length - (end - start);
			Value = Value.Substring (0, start) + insert + Value.Substring (end);
			for (int i = 0; i < Spans.Count; i++) {
				var s = Spans [i];
				int a = s.Item2 >= end ? s.Item2 + delta : s.Item2;
				int b = s.Item3 >= end ? s.Item3 + delta : Math.Min (s.Item3, start + insert.Length);
				Spans [i] = Tuple.Create (s.Item1, a, b);
			}
			if (text is SpannableString spanned)
				foreach (var s in spanned.GetSpans (0, insert.Length, null))
					Spans.Add (Tuple.Create (s, start + spanned.GetSpanStart (s), start + spanned.GetSpanEnd (s)));
			return this;
		}
	}

	public interface IInputFilter : IJavaObject
	{
		Java.Lang.ICharSequence FilterFormatted (Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
	}

	[Register ("android/text/TextPaint", DoNotGenerateAcw = true)]
	public partial class TextPaint : Paint
	{
		public bool UnderlineText { get; set; }
		public float TextSize { get; set; }
	}
}

namespace Android.Text.Style
{
	[Register ("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
	public abstract class CharacterStyle : Java.Lang.Object
	{
		public virtual void UpdateDrawState (TextPaint tp) { }
	}

	[Register ("android/text/style/ClickableSpan", DoNotGenerateAcw = true)]
	public abstract class ClickableSpan : CharacterStyle
	{
		protected ClickableSpan () { }
		protected ClickableSpan (IntPtr javaReference, JniHandleOwnership transfer) { }
		public abstract void OnClick (View widget);
	}

	[Register ("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
	public class ForegroundColorSpan : CharacterStyle
	{
		public ForegroundColorSpan (Color color) { ForegroundColor = color; }
		public int ForegroundColor { get; }
	}
}

namespace Android.Text.Method
{
	[Register ("android/text/method/BaseMovementMethod", DoNotGenerateAcw = true)]
	public class BaseMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public virtual bool OnTouchEvent (TextView widget, ISpannable buffer, MotionEvent e) { return false; }
	}

	[Register ("android/text/method/ScrollingMovementMethod", DoNotGenerateAcw = true)]
	public class ScrollingMovementMethod : BaseMovementMethod
	{
		public static IMovementMethod Instance { get; } = new ScrollingMovementMethod ();
	}

	[Register ("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
	public class LinkMovementMethod : ScrollingMovementMethod
	{
		public static new IMovementMethod Instance { get; } = new LinkMovementMethod ();
	}
}

namespace Android.Graphics
{
	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public class Paint : Java.Lang.Object
	{
		public Paint () { }
		public Paint (PaintFlags flags) { AntiAlias = (flags & PaintFlags.AntiAlias) != 0; }
		public Color Color { get; set; }
		public int Alpha { get; set; } = 255;
		public bool AntiAlias { get; set; }
		public float StrokeWidth { get; set; }
		public Cap StrokeCap { get; set; }
		public Typeface Typeface { get; private set; }
		public Shader Shader { get; private set; }
		public ColorFilter ColorFilter { get; private set; }
		public Style PaintStyle { get; private set; }
		public Shader SetShader (Shader shader) { Shader = shader; return shader; }
		public void SetStyle (Style style) { PaintStyle = style; }
		public Typeface SetTypeface (Typeface typeface) { Typeface = typeface; return typeface; }
		public ColorFilter SetColorFilter (ColorFilter filter) { ColorFilter = filter; return filter; }
		/// <summary>The line spacing: a fixed 20 px, as the stand-in lays out text.</summary>
		public int GetFontMetricsInt (FontMetricsInt fmi) { if (fmi != null) { fmi.Ascent = fmi.Top = -16; fmi.Descent = fmi.Bottom = 4; } return 20; }
		public FontMetricsInt GetFontMetricsInt () { var fmi = new FontMetricsInt (); GetFontMetricsInt (fmi); return fmi; }

		[Register ("android/graphics/Paint$Style", DoNotGenerateAcw = true)]
		public sealed class Style : Java.Lang.Enum
		{
			Style () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static readonly Style Fill = new Style (), Stroke = new Style (), FillAndStroke = new Style ();
		}

		[Register ("android/graphics/Paint$Cap", DoNotGenerateAcw = true)]
		public sealed class Cap : Java.Lang.Enum
		{
			Cap () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static readonly Cap Butt = new Cap (), Round = new Cap (), Square = new Cap ();
		}

		[Register ("android/graphics/Paint$FontMetricsInt", DoNotGenerateAcw = true)]
		public class FontMetricsInt : Java.Lang.Object
		{
			public int Ascent { get; set; }
			public int Descent { get; set; }
			public int Top { get; set; }
			public int Bottom { get; set; }
		}
	}

	[Flags]
	public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, Dither = 4 }

	[Register ("android/graphics/Shader", DoNotGenerateAcw = true)]
	public class Shader : Java.Lang.Object
	{
		[Register ("android/graphics/Shader$TileMode", DoNotGenerateAcw = true)]
		public sealed class TileMode : Java.Lang.Enum
		{
			TileMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static readonly TileMode Clamp = new TileMode (), Repeat = new TileMode (), Mirror = new TileMode ();
		}
	}

	[Register ("android/graphics/BitmapShader", DoNotGenerateAcw = true)]
	public class BitmapShader : Shader
	{
		public BitmapShader (Bitmap bitmap, TileMode tileX, TileMode tileY) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
	}
}

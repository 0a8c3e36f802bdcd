// Stand-in for the TextDrawable library (com.amulyakhare.textdrawable): a drawable that draws nothing here (the canvas keeps no pixels), and the library's material colour generator.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Com.Amulyakhare.Textdrawable
{
	[Register ("com/amulyakhare/textdrawable/TextDrawable", DoNotGenerateAcw = true)]
	public class TextDrawable : Drawable
	{
		public static IIShapeBuilder InvokeBuilder () { return new Builder (); }

		/// <summary>Nothing is drawn here: the canvas stand-in keeps no pixels.</summary>
		public override void Draw (Canvas canvas) { }
		public override void SetAlpha (int alpha) { }
		public override void SetColorFilter (ColorFilter colorFilter) { }
		public override int Opacity { get { return -3; } }

		[Register ("com/amulyakhare/textdrawable/TextDrawable$IShapeBuilder", "", "")]
		public interface IIShapeBuilder : IJavaObject
		{
			TextDrawable BuildRect (string text, int color);
			TextDrawable BuildRound (string text, int color);
		}

		sealed class Builder : Java.Lang.Object, IIShapeBuilder
		{
			public TextDrawable BuildRect (string text, int color) { return new TextDrawable (); }
			public TextDrawable BuildRound (string text, int color) { return new TextDrawable (); }
		}
	}
}

namespace Com.Amulyakhare.Textdrawable.Util
{
	[Register ("com/amulyakhare/textdrawable/util/ColorGenerator", DoNotGenerateAcw = true)]
	public class ColorGenerator : Java.Lang.Object
	{
		readonly List<int> colors;
		ColorGenerator (List<int> colors) { this.colors = colors; }

		public static ColorGenerator Material { get; } = Create (0xffe57373, 0xfff06292, 0xffba68c8, 0xff9575cd, 0xff7986cb, 0xff64b5f6, 0xff4fc3f7, 0xff4dd0e1, 0xff4db6ac, 0xff81c784, 0xffaed581, 0xffff8a65, 0xffd4e157, 0xffffd54f, 0xffffb74d, 0xffa1887f, 0xff90a4ae);

		static ColorGenerator Create (params uint[] colors) { return new ColorGenerator (new List<int> (Array.ConvertAll (colors, c => unchecked ((int) c)))); }

		/// <summary>The same key always gives the same colour: Java's hashCode of the key picks it.</summary>
		public int GetColor (Java.Lang.Object key)
		{
			int hash = 0;
			if (key is Java.Lang.String)
				foreach (var c in key.ToString ())
					hash = unchecked (31 * hash + c);
			else if (key != null)
				hash = key.GetHashCode ();
			return colors [Math.Abs (hash % colors.Count)];
		}
	}
}

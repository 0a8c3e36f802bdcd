// Stand-in for the Android host: android.graphics. Colours are real; a bitmap keeps its size and
// encoded bytes (PNG, JPEG and GIF sizes are read from their headers); drawing does nothing.
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;
		public Color (int argb) { this.argb = argb; }
		public Color (int r, int g, int b) : this (255, r, g, b) { }
		public Color (int a, int r, int g, int b) { argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff); }

		public byte A { get { return (byte) (argb >> 24); } }
		public byte R { get { return (byte) (argb >> 16); } }
		public byte G { get { return (byte) (argb >> 8); } }
		public byte B { get { return (byte) argb; } }
		public int ToArgb () { return argb; }
		public static implicit operator int (Color c) { return c.argb; }
		public override string ToString () { return "#" + ((uint) argb).ToString ("X8"); }

		public static Color Transparent { get { return new Color (0); } }
		public static Color Black { get { return new Color (unchecked ((int) 0xff000000)); } }
		public static Color White { get { return new Color (unchecked ((int) 0xffffffff)); } }
		public static Color Gray { get { return new Color (unchecked ((int) 0xff808080)); } }
		public static Color Red { get { return new Color (unchecked ((int) 0xffff0000)); } }
		public static Color Orange { get { return new Color (unchecked ((int) 0xffffa500)); } }
		public static Color YellowGreen { get { return new Color (unchecked ((int) 0xff9acd32)); } }

		/// <summary>Parses #RRGGBB or #AARRGGBB (and #RGB / #ARGB).</summary>
		public static Color ParseColor (string colorString)
		{
			if (string.IsNullOrEmpty (colorString) || colorString [0] != '#')
				throw new Java.Lang.IllegalArgumentException ("Unknown color");
			var hex = colorString.Substring (1);
			if (hex.Length == 3 || hex.Length == 4) {
				var expanded = "";
				foreach (var c in hex)
					expanded += new string (c, 2);
				hex = expanded;
			}
			uint value;
			if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse (hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
				throw new Java.Lang.IllegalArgumentException ("Unknown color");
			return new Color (unchecked ((int) (hex.Length == 6 ? value | 0xff000000 : value)));
		}

		public static Color Argb (int alpha, int red, int green, int blue) { return new Color (alpha, red, green, blue); }
		public static int GetAlphaComponent (int color) { return (color >> 24) & 0xff; }
		public static int GetRedComponent (int color) { return (color >> 16) & 0xff; }
		public static int GetGreenComponent (int color) { return (color >> 8) & 0xff; }
		public static int GetBlueComponent (int color) { return color & 0xff; }

		public static void ColorToHSV (Color color, float[] hsv)
		{
			float r = color.R / 255f, g = color.G / 255f, b = color.B / 255f;
			float max = Math.Max (r, Math.Max (g, b)), min = Math.Min (r, Math.Min (g, b)), d = max - min;
			float h = d == 0 ? 0 : max == r ? 60 * (((g - b) / d) % 6) : max == g ? 60 * ((b - r) / d + 2) : 60 * ((r - g) / d + 4);
			hsv [0] = h < 0 ? h + 360 : h;
			hsv [1] = max == 0 ? 0 : d / max;
			hsv [2] = max;
		}

		public static Color HSVToColor (float[] hsv)
		{
			float h = hsv [0], s = hsv [1], v = hsv [2], c = v * s, x = c * (1 - Math.Abs ((h / 60) % 2 - 1)), m = v - c;
			float r = 0, g = 0, b = 0;
			if (h < 60) { r = c; g = x; } else if (h < 120) { r = x; g = c; } else if (h < 180) { g = c; b = x; }
			else if (h < 240) { g = x; b = c; } else if (h < 300) { r = x; b = c; } else { r = c; b = x; }
			return new Color ((int) Math.Round ((r + m) * 255), (int) Math.Round ((g + m) * 255), (int) Math.Round ((b + m) * 255));
		}
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		internal byte[] Encoded;
		Config config;

		internal Bitmap (int width, int height, Config config, byte[] encoded) { Width = width; Height = height; this.config = config; Encoded = encoded; }

		public int Width { get; }
		public int Height { get; }
		public bool IsRecycled { get; private set; }
		public void Recycle () { IsRecycled = true; }
		public Config GetConfig () { return config; }

		public static Bitmap CreateBitmap (int width, int height, Config config) { return new Bitmap (width, height, config, null); }
		public static Bitmap CreateBitmap (Bitmap src) { return new Bitmap (src.Width, src.Height, src.config, src.Encoded); }
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height) { return new Bitmap (width, height, source.config, source.Encoded); }
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) { return CreateBitmap (source, x, y, width, height); }
		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) { return new Bitmap (dstWidth, dstHeight, src.config, src.Encoded); }

		/// <summary>Writes the image's bytes as it was read; a bitmap drawn here has none to write.</summary>
		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			if (Encoded == null)
				return false;
			stream.Write (Encoded, 0, Encoded.Length);
			return true;
		}

		public Task<bool> CompressAsync (CompressFormat format, int quality, Stream stream) { return Task.FromResult (Compress (format, quality, stream)); }

		[Register ("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
		public sealed class Config : Java.Lang.Enum
		{
			Config (string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Name = name; }
			Config (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public string Name { get; }
			public static readonly Config Argb8888 = new Config ("ARGB_8888"), Rgb565 = new Config ("RGB_565"), Alpha8 = new Config ("ALPHA_8");
		}

		[Register ("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
		public sealed class CompressFormat : Java.Lang.Enum
		{
			CompressFormat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static readonly CompressFormat Png = new CompressFormat (), Jpeg = new CompressFormat (), Webp = new CompressFormat ();
		}
	}

	[Register ("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
	public class BitmapFactory : Java.Lang.Object
	{
		/// <summary>Reads an image's size from its PNG, JPEG or GIF header; null if it is none of these.</summary>
		public static Bitmap DecodeByteArray (byte[] data, int offset, int length, Options opts = null)
		{
			var bytes = new byte [length];
			Array.Copy (data, offset, bytes, 0, length);
			int w, h;
			if (!Size (bytes, out w, out h))
				return null;
			int sample = opts == null || opts.InSampleSize < 1 ? 1 : opts.InSampleSize;
			if (opts != null) {
				opts.OutWidth = w / sample;
				opts.OutHeight = h / sample;
				if (opts.InJustDecodeBounds)
					return null;
			}
			return new Bitmap (w / sample, h / sample, Bitmap.Config.Argb8888, bytes);
		}

		public static Bitmap DecodeByteArray (byte[] data, int offset, int length) { return DecodeByteArray (data, offset, length, null); }
		public static Task<Bitmap> DecodeByteArrayAsync (byte[] data, int offset, int length) { return Task.FromResult (DecodeByteArray (data, offset, length)); }
		public static Bitmap DecodeFile (string pathName, Options opts) { return File.Exists (pathName) ? Decode (File.ReadAllBytes (pathName), opts) : null; }
		public static Bitmap DecodeFile (string pathName) { return DecodeFile (pathName, null); }
		public static Bitmap DecodeStream (Stream stream) { var m = new MemoryStream (); stream.CopyTo (m); return Decode (m.ToArray (), null); }
		public static Task<Bitmap> DecodeStreamAsync (Stream stream) { return Task.FromResult (DecodeStream (stream)); }

		/// <summary>A drawable resource is a blank placeholder here: a 1x1 bitmap.</summary>
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) { res.GetDrawable (id); return new Bitmap (1, 1, Bitmap.Config.Argb8888, null); }
		public static Task<Bitmap> DecodeResourceAsync (Android.Content.Res.Resources res, int id) { return Task.FromResult (DecodeResource (res, id)); }

		static Bitmap Decode (byte[] bytes, Options opts) { return DecodeByteArray (bytes, 0, bytes.Length, opts); }

		static bool Size (byte[] b, out int w, out int h)
		{
			w = h = 0;
			if (b.Length >= 24 && b [0] == 0x89 && b [1] == 'P' && b [2] == 'N' && b [3] == 'G') {
				w = b [16] << 24 | b [17] << 16 | b [18] << 8 | b [19];
				h = b [20] << 24 | b [21] << 16 | b [22] << 8 | b [23];
				return true;
			}
			if (b.Length >= 10 && b [0] == 'G' && b [1] == 'I' && b [2] == 'F') {
				w = b [6] | b [7] << 8;
				h = b [8] | b [9] << 8;
				return true;
			}
			if (b.Length >= 4 && b [0] == 0xff && b [1] == 0xd8) {
				int i = 2;
				while (i + 9 < b.Length) {
					if (b [i] != 0xff) { i++; continue; }
					int marker = b [i + 1];
					int len = b [i + 2] << 8 | b [i + 3];
					if (marker >= 0xc0 && marker <= 0xcf && marker != 0xc4 && marker != 0xc8 && marker != 0xcc) {
						h = b [i + 5] << 8 | b [i + 6];
						w = b [i + 7] << 8 | b [i + 8];
						return true;
					}
					i += 2 + len;
				}
			}
			return false;
		}

		[Register ("android/graphics/BitmapFactory$Options", DoNotGenerateAcw = true)]
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}

	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public partial class Canvas : Java.Lang.Object
	{
		public Canvas () { }
		public Canvas (Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }
		public void DrawCircle (float cx, float cy, float radius, Paint paint) { }
		public void DrawBitmap (Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
		public void DrawColor (Color color) { }
		public int Width { get; }
		public int Height { get; }
	}

	[Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
	public class Matrix : Java.Lang.Object
	{
		public bool PostRotate (float degrees) { return true; }
	}

	[Register ("android/graphics/ColorFilter", DoNotGenerateAcw = true)]
	public class ColorFilter : Java.Lang.Object
	{
	}

	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public sealed class Rect : Java.Lang.Object
	{
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width () { return Right - Left; }
		public int Height () { return Bottom - Top; }
		public int CenterX () { return (Left + Right) / 2; }
		public int CenterY () { return (Top + Bottom) / 2; }
	}
}

namespace Android.Graphics.Drawables
{
	public interface IAnimatable : IJavaObject
	{
		bool IsRunning { get; }
		void Start ();
		void Stop ();
	}

	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract partial class Drawable : Java.Lang.Object
	{
		protected Drawable () { }
		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void Draw (Canvas canvas);
		public abstract void SetAlpha (int alpha);
		public abstract void SetColorFilter (ColorFilter colorFilter);
		public abstract int Opacity { get; }
		public virtual int IntrinsicWidth { get { return -1; } }
		public virtual int IntrinsicHeight { get { return -1; } }
		public Rect Bounds { get; private set; } = new Rect ();
		public void SetBounds (int left, int top, int right, int bottom) { Bounds = new Rect (left, top, right, bottom); }
	}

	[Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public class ColorDrawable : Drawable
	{
		public ColorDrawable () { }
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; set; }
		public override void Draw (Canvas canvas) { }
		public override void SetAlpha (int alpha) { Color = new Color (alpha, Color.R, Color.G, Color.B); }
		public override void SetColorFilter (ColorFilter colorFilter) { }
		public override int Opacity { get { return Color.A == 255 ? -1 : -3; } }
	}

	[Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Android.Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }
		public BitmapDrawable (Bitmap bitmap) { Bitmap = bitmap; }
		public BitmapDrawable () { }
		public Bitmap Bitmap { get; }
		public override void Draw (Canvas canvas) { }
		public override void SetAlpha (int alpha) { }
		public override void SetColorFilter (ColorFilter colorFilter) { }
		public override int Opacity { get { return -3; } }
		public override int IntrinsicWidth { get { return Bitmap == null ? -1 : Bitmap.Width; } }
		public override int IntrinsicHeight { get { return Bitmap == null ? -1 : Bitmap.Height; } }
	}
}

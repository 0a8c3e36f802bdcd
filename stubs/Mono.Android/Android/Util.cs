// Stand-in for the Android host: android.util, as plain managed classes.
using System;
using Android.Runtime;

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespaceUri, string name);
	}

	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object
	{
		/// <summary>A 1080x1920 screen at 420 dpi, the device the stand-in answers as.</summary>
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
		public float Density { get; set; } = 2.625f;
		public float ScaledDensity { get; set; } = 2.625f;
		public float Xdpi { get; set; } = 420f;
		public float Ydpi { get; set; } = 420f;
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public static class TypedValue
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
			case ComplexUnitType.In: return value * metrics.Xdpi;
			case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
			default: return value;
			}
		}
	}

	public static class Log
	{
		public static int Debug (string tag, string msg) { return Write ("D", tag, msg); }
		public static int Info (string tag, string msg) { return Write ("I", tag, msg); }
		public static int Error (string tag, string msg) { return Write ("E", tag, msg); }
		static int Write (string level, string tag, string msg) { System.Diagnostics.Debug.WriteLine (level + "/" + tag + ": " + msg); return 0; }
	}

	[Register ("android/util/Pair", DoNotGenerateAcw = true)]
	public class Pair : Java.Lang.Object
	{
		public Java.Lang.Object First { get; }
		public Java.Lang.Object Second { get; }
	}

	[Register ("android/util/Property", DoNotGenerateAcw = true)]
	public abstract class Property : Java.Lang.Object
	{
		protected Property (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public string Name { get; }
	}
}

namespace Android.Provider
{
	[Register ("android/provider/Settings", DoNotGenerateAcw = true)]
	public sealed partial class Settings : Java.Lang.Object
	{
	}
}

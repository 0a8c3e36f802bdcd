// Stand-in for the Android host: android.app, android.content and android.os types, as plain managed classes.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public class ContentResolver : Java.Lang.Object
	{
		public ContentResolver () { }
		protected ContentResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public class Resources : Java.Lang.Object
	{
		public Resources () { }
		protected Resources (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/content/res/Resources$Theme", DoNotGenerateAcw = true)]
		public sealed class Theme : Java.Lang.Object
		{
		}
	}

	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public class ColorStateList : Java.Lang.Object
	{
		public ColorStateList () { }
		protected ColorStateList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Android.Content.Context
	{
		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public class Dialog : Java.Lang.Object
	{
		public Dialog (Android.Content.Context context) { Context = context; }
		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Android.Content.Context Context { get; }
	}
}

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
		public Bundle () { }
	}

	[Register ("android/os/StatFs", DoNotGenerateAcw = true)]
	public class StatFs : Java.Lang.Object
	{
		public StatFs (string path) { Path = path; }
		public string Path { get; }
	}
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object
	{
		protected Uri () { }
		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject { }

	[Register ("android/util/Pair", DoNotGenerateAcw = true)]
	public class Pair : Java.Lang.Object
	{
		public Pair (Java.Lang.Object first, Java.Lang.Object second) { First = first; Second = second; }
		public Java.Lang.Object First { get; }
		public Java.Lang.Object Second { get; }
	}

	[Register ("android/util/Property", DoNotGenerateAcw = true)]
	public abstract class Property : Java.Lang.Object
	{
		protected Property (Java.Lang.Class type, string name) { Name = name; }
		protected Property (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public string Name { get; }
	}
}

namespace Android.Provider
{
	[Register ("android/provider/Settings", DoNotGenerateAcw = true)]
	public sealed class Settings : Java.Lang.Object
	{
	}
}

// Stand-in for the Android host: listeners, animators, input methods, web views, gestures,
// databases and the other small android.* and java.* pieces the app names.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
	public sealed class GeneratedEnumAttribute : Attribute { }
}

namespace Java.Lang
{
	public interface IRunnable : Android.Runtime.IJavaObject { void Run (); }

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	public sealed class Runnable : Object, IRunnable
	{
		readonly Action action;
		public Runnable (Action handler) { action = handler; }
		public void Run () { action (); }
	}
}

namespace Java.IO
{
	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public class IOException : Java.Lang.Exception
	{
		public IOException () { }
		public IOException (string message) : base (message) { }
	}

	[Register ("java/io/InputStream", DoNotGenerateAcw = true)]
	public abstract class InputStream : Java.Lang.Object, ICloseable
	{
		public abstract int Read ();
		public virtual int Read (byte[] b, int off, int len) { int n = 0; for (int c; n < len && (c = Read ()) >= 0; n++) b [off + n] = (byte) c; return n == 0 && len > 0 ? -1 : n; }
		public virtual int Read (byte[] buffer) { int n = 0; for (int b; n < buffer.Length && (b = Read ()) >= 0; n++) buffer [n] = (byte) b; return n == 0 && buffer.Length > 0 ? -1 : n; }
		public virtual void Close () { }
	}

	[Register ("java/io/ByteArrayInputStream", DoNotGenerateAcw = true)]
	public class ByteArrayInputStream : InputStream
	{
		readonly byte[] buf;
		int pos;
		public ByteArrayInputStream (byte[] buf) { this.buf = buf; }
		public override int Read () { return pos < buf.Length ? buf [pos++] : -1; }
	}
}

namespace Android.Animation
{
	[Register ("android/animation/Animator", DoNotGenerateAcw = true)]
	public abstract class Animator : Java.Lang.Object
	{
		readonly List<IAnimatorListener> listeners = new List<IAnimatorListener> ();
		public long Duration { get; protected set; }
		public virtual Animator SetDuration (long duration) { Duration = duration; return this; }
		public void AddListener (IAnimatorListener listener) { listeners.Add (listener); }
		public void SetInterpolator (ITimeInterpolator value) { }
		public event EventHandler AnimationEnd;

		/// <summary>Animations end as soon as they start here.</summary>
		public virtual void Start ()
		{
			foreach (var l in listeners.ToArray ()) l.OnAnimationStart (this);
			foreach (var l in listeners.ToArray ()) l.OnAnimationEnd (this);
			var h = AnimationEnd;
			if (h != null) h (this, EventArgs.Empty);
		}

		public virtual void Cancel () { foreach (var l in listeners.ToArray ()) l.OnAnimationCancel (this); }

		public interface IAnimatorListener : IJavaObject
		{
			void OnAnimationCancel (Animator animation);
			void OnAnimationEnd (Animator animation);
			void OnAnimationRepeat (Animator animation);
			void OnAnimationStart (Animator animation);
		}
	}

	[Register ("android/animation/ValueAnimator", DoNotGenerateAcw = true)]
	public partial class ValueAnimator : Animator
	{
		protected object[] Values;
		public event EventHandler<AnimatorUpdateEventArgs> Update;
		public object AnimatedValue { get; private set; }
		public static ValueAnimator OfInt (params int[] values) { return new ValueAnimator { Values = Array.ConvertAll (values, v => (object) v) }; }
		public new ValueAnimator SetDuration (long duration) { Duration = duration; return this; }
		public override void Start ()
		{
			if (Values != null && Values.Length > 0) {
				AnimatedValue = Values [Values.Length - 1];
				var h = Update;
				if (h != null) h (this, new AnimatorUpdateEventArgs (this));
			}
			base.Start ();
		}

		public class AnimatorUpdateEventArgs : EventArgs
		{
			public AnimatorUpdateEventArgs (ValueAnimator animation) { Animation = animation; }
			public ValueAnimator Animation { get; }
		}
	}

	[Register ("android/animation/ObjectAnimator", DoNotGenerateAcw = true)]
	public sealed class ObjectAnimator : ValueAnimator
	{
		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float[] values) { return new ObjectAnimator { Values = Array.ConvertAll (values, v => (object) v) }; }
	}

	[Register ("android/animation/AnimatorSet", DoNotGenerateAcw = true)]
	public sealed class AnimatorSet : Animator
	{
		readonly List<Animator> items = new List<Animator> ();
		public void PlayTogether (params Animator[] items) { this.items.AddRange (items); }
		public override void Start () { foreach (var a in items) a.Start (); base.Start (); }
	}
}

namespace Android.Views
{
	[Register ("android/view/GestureDetector", DoNotGenerateAcw = true)]
	public class GestureDetector : Java.Lang.Object
	{
		readonly IOnGestureListener listener;
		public GestureDetector (Context context, IOnGestureListener listener) { this.listener = listener; }
		public bool OnTouchEvent (MotionEvent e)
		{
			return e.Action == MotionEventActions.Up ? listener.OnSingleTapUp (e) : e.Action == MotionEventActions.Down && listener.OnDown (e);
		}

		public interface IOnGestureListener : IJavaObject
		{
			bool OnDown (MotionEvent e);
			bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
			void OnLongPress (MotionEvent e);
			bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
			void OnShowPress (MotionEvent e);
			bool OnSingleTapUp (MotionEvent e);
		}

		[Register ("android/view/GestureDetector$SimpleOnGestureListener", DoNotGenerateAcw = true)]
		public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
		{
			public virtual bool OnDown (MotionEvent e) { return false; }
			public virtual bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) { return false; }
			public virtual void OnLongPress (MotionEvent e) { }
			public virtual bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) { return false; }
			public virtual void OnShowPress (MotionEvent e) { }
			public virtual bool OnSingleTapUp (MotionEvent e) { return false; }
		}
	}
}

namespace Android.Views.InputMethods
{
	public interface IInputConnection : IJavaObject { }

	[Register ("android/view/inputmethod/EditorInfo", DoNotGenerateAcw = true)]
	public partial class EditorInfo : Java.Lang.Object
	{
	}

	[Flags] public enum ImeFlags { NoExtractUi = 0x10000000, NoEnterAction = 0x40000000 }
	[Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
	[Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

	[Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public sealed class InputMethodManager : Java.Lang.Object
	{
		public bool IsKeyboardShown { get; private set; }
		public bool ShowSoftInput (View view, ShowFlags flags) { IsKeyboardShown = true; return true; }
		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) { IsKeyboardShown = !IsKeyboardShown; }
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) { var wasShown = IsKeyboardShown; IsKeyboardShown = false; return wasShown; }
	}

}

namespace Android.Webkit
{
	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public partial class WebView : Android.Widget.FrameLayout
	{
		WebViewClient client;
		public WebView (Context context) : base (context) { }
		public WebView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public WebSettings Settings { get; } = new WebSettings ();
		public string Url { get; private set; }
		public void SetWebViewClient (WebViewClient client) { this.client = client; }

		/// <summary>No page is fetched: the url is kept and the client hears the page start and finish.
		/// As on a phone, the client is asked to override only the page's own navigations, not this load.</summary>
		public void LoadUrl (string url)
		{
			Url = url;
			if (client != null) {
				client.OnPageStarted (this, url, null);
				client.OnPageFinished (this, url);
			}
		}

		public void Reload () { LoadUrl (Url); }
	}

	[Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
	public partial class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
	}

	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) { return false; }
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
	}

	[Register ("android/webkit/MimeTypeMap", DoNotGenerateAcw = true)]
	public class MimeTypeMap : Java.Lang.Object
	{
		static readonly Dictionary<string, string> types = new Dictionary<string, string> {
			{ "jpg", "image/jpeg" }, { "jpeg", "image/jpeg" }, { "png", "image/png" }, { "gif", "image/gif" }, { "webp", "image/webp" },
			{ "bmp", "image/bmp" }, { "mp4", "video/mp4" }, { "3gp", "video/3gpp" }, { "3ga", "audio/3gpp" }, { "webm", "video/webm" }, { "mp3", "audio/mpeg" },
			{ "m4a", "audio/mp4" }, { "aac", "audio/aac" }, { "amr", "audio/amr" }, { "ogg", "audio/ogg" }, { "opus", "audio/ogg" },
			{ "wav", "audio/x-wav" }, { "txt", "text/plain" }, { "vcf", "text/x-vcard" }, { "pdf", "application/pdf" }, { "zip", "application/zip" },
		};
		public static MimeTypeMap Singleton { get; } = new MimeTypeMap ();
		public string GetMimeTypeFromExtension (string extension) { string t; return extension != null && types.TryGetValue (extension.ToLowerInvariant (), out t) ? t : null; }
		public string GetExtensionFromMimeType (string mimeType) { foreach (var kv in types) if (kv.Value == mimeType) return kv.Key; return null; }
	}
}

namespace Android.Media
{
	[Register ("android/media/AudioAttributes", DoNotGenerateAcw = true)]
	public sealed class AudioAttributes : Java.Lang.Object { }
}

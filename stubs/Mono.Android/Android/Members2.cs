// Stand-in for the Android host: more members of views, content, text, graphics, os and java.lang
// classes that the app calls. They keep their state, and do the phone's work where the app relies
// on it (a Del key deletes a character, observers hear changes, Java reflection finds the method).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Android.Content
{
	public abstract partial class Context
	{
		public virtual Android.Content.PM.PackageManager PackageManager { get { return Android.Content.PM.PackageManager.Instance; } }
		public virtual Android.Content.PM.ApplicationInfo ApplicationInfo { get { return Android.Content.PM.PackageManager.Instance.AppInfo (PackageName); } }
		public Android.Content.Res.TypedArray ObtainStyledAttributes (int[] attrs) { return new Android.Content.Res.TypedArray (this, attrs); }
	}

	public partial class Intent
	{
		public Intent (string action, Android.Net.Uri uri, Context packageContext, Type type) : this (packageContext, type) { Action = action; Data = uri; }
	}

	public partial class ContentResolver
	{
		readonly List<Tuple<Android.Net.Uri, bool, Android.Database.ContentObserver>> observers = new List<Tuple<Android.Net.Uri, bool, Android.Database.ContentObserver>> ();

		public void RegisterContentObserver (Android.Net.Uri uri, bool notifyForDescendants, Android.Database.ContentObserver observer) { lock (observers) observers.Add (Tuple.Create (uri, notifyForDescendants, observer)); }

		/// <summary>Tells the observers of the uri (or of a parent, if they asked for descendants) that it changed.</summary>
		public void NotifyChange (Android.Net.Uri uri, Android.Database.ContentObserver observer)
		{
			var text = uri.ToString ();
			Tuple<Android.Net.Uri, bool, Android.Database.ContentObserver>[] hit;
			lock (observers)
				hit = observers.Where (o => o.Item3 != observer && (o.Item1.ToString () == text || (o.Item2 && text.StartsWith (o.Item1 + "/", StringComparison.Ordinal)))).ToArray ();
			foreach (var o in hit)
				o.Item3.DispatchChange (false, uri);
		}

		/// <summary>A contact's vCard from the device's phone book, or a file: or content: uri whose path is a file.</summary>
		public Android.Content.Res.AssetFileDescriptor OpenAssetFileDescriptor (Android.Net.Uri uri, string mode)
		{
			var vcards = Android.Provider.ContactsContract.Contacts.ContentVcardUri + "/";
			var text = uri.ToString ();
			if (!text.StartsWith (vcards, StringComparison.Ordinal))
				return new Android.Content.Res.AssetFileDescriptor (() => File.OpenRead (uri.Path));
			int n;
			var contacts = Host.Contacts;
			var lookup = text.Substring (vcards.Length);
			if (!lookup.StartsWith ("contact", StringComparison.Ordinal) || !int.TryParse (lookup.Substring (7), out n) || n < 1 || n > contacts.Count)
				throw new Java.IO.FileNotFoundException ("No contact for " + text);
			var c = contacts [n - 1];
			var card = "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:" + c.Name + "\r\nN:" + c.Name + ";;;;\r\n" + string.Concat (c.Number.Split (',').Select (number => "TEL;TYPE=CELL:" + number + "\r\n")) + "END:VCARD\r\n";
			return new Android.Content.Res.AssetFileDescriptor (() => new MemoryStream (System.Text.Encoding.UTF8.GetBytes (card)));
		}
	}
}

namespace Android.Content.Res
{
	/// <summary>An open asset or provider file; CreateInputStream reads it.</summary>
	[Register ("android/content/res/AssetFileDescriptor", DoNotGenerateAcw = true)]
	public class AssetFileDescriptor : Java.Lang.Object
	{
		readonly Func<Stream> open;
		internal AssetFileDescriptor (Func<Stream> open) { this.open = open; }
		public Stream CreateInputStream () { return open (); }
		public void Close () { }
	}

	/// <summary>Theme attributes looked up by a context. The stand-in has no themes: each attribute
	/// gives the default the caller passes, and a drawable attribute a blank drawable.</summary>
	[Register ("android/content/res/TypedArray", DoNotGenerateAcw = true)]
	public class TypedArray : Java.Lang.Object
	{
		readonly int[] attrs;
		internal TypedArray (Android.Content.Context context, int[] attrs) { this.attrs = attrs ?? new int [0]; }
		public int Length () { return attrs.Length; }
		public Android.Graphics.Drawables.Drawable GetDrawable (int index) { return new Android.Graphics.Drawables.ColorDrawable (Android.Graphics.Color.Transparent); }
		public int GetColor (int index, int defValue) { return defValue; }
		public void Recycle () { }
	}

	public partial class ColorStateList
	{
		readonly int[][] states;
		readonly int[] colors;
		/// <summary>Colours by view state; the default colour is that of the first (most general) entry.</summary>
		public ColorStateList (int[][] states, int[] colors) { this.states = states; this.colors = colors; DefaultColor = colors.Length > 0 ? colors [0] : 0; }
	}
}

namespace Android.Database
{
	public abstract partial class ContentObserver
	{
		protected ContentObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void OnChange (bool selfChange, Android.Net.Uri uri) { OnChange (selfChange); }
		public void DispatchChange (bool selfChange, Android.Net.Uri uri) { OnChange (selfChange, uri); }
	}
}

namespace Android.Views
{
	public partial class View : Android.Graphics.Drawables.Drawable.ICallback
	{
		Android.Graphics.Drawables.Drawable foreground;
		public virtual Android.Graphics.Drawables.Drawable Foreground { get { return foreground; } set { foreground = value; } }
		protected virtual int SuggestedMinimumWidth { get { return Math.Max (MinimumWidth, Background == null ? 0 : Background.MinimumWidth); } }
		protected virtual int SuggestedMinimumHeight { get { return Math.Max (MinimumHeight, Background == null ? 0 : Background.MinimumHeight); } }
		public void Invalidate (int l, int t, int r, int b) { }
		public void Invalidate (Android.Graphics.Rect dirty) { }
		/// <summary>Hands a key to the view; the base view does nothing with it.</summary>
		public virtual bool DispatchKeyEvent (KeyEvent e) { return OnKeyEvent (e); }
		internal virtual bool OnKeyEvent (KeyEvent e) { return false; }

		public virtual void InvalidateDrawable (Android.Graphics.Drawables.Drawable drawable) { }
		/// <summary>Runs the drawable's next step on the UI loop at the given uptime.</summary>
		public virtual void ScheduleDrawable (Android.Graphics.Drawables.Drawable who, Java.Lang.IRunnable what, long when) { new Android.OS.Handler (Android.OS.Looper.MainLooper).PostDelayed (what.Run, Math.Max (0, when - Android.OS.SystemClock.UptimeMillis ())); }
		public virtual void UnscheduleDrawable (Android.Graphics.Drawables.Drawable who, Java.Lang.IRunnable what) { new Android.OS.Handler (Android.OS.Looper.MainLooper).RemoveCallbacks (what); }
	}

	public abstract partial class ViewGroup
	{
		public virtual void RequestDisallowInterceptTouchEvent (bool disallowIntercept) { DisallowInterceptTouchEvent = disallowIntercept; if (Parent != null) Parent.RequestDisallowInterceptTouchEvent (disallowIntercept); }
		internal bool DisallowInterceptTouchEvent { get; private set; }

		protected virtual void MeasureChild (View child, int parentWidthMeasureSpec, int parentHeightMeasureSpec) { MeasureChildWithMargins (child, parentWidthMeasureSpec, 0, parentHeightMeasureSpec, 0); }

		protected virtual void MeasureChildWithMargins (View child, int parentWidthMeasureSpec, int widthUsed, int parentHeightMeasureSpec, int heightUsed)
		{
			var lp = child.LayoutParameters as MarginLayoutParams;
			int h = lp == null ? 0 : lp.LeftMargin + lp.RightMargin, v = lp == null ? 0 : lp.TopMargin + lp.BottomMargin;
			child.Measure (GetChildMeasureSpec (parentWidthMeasureSpec, PaddingLeft + PaddingRight + h + widthUsed, child.LayoutParameters == null ? LayoutParams.WrapContent : child.LayoutParameters.Width),
				GetChildMeasureSpec (parentHeightMeasureSpec, PaddingTop + PaddingBottom + v + heightUsed, child.LayoutParameters == null ? LayoutParams.WrapContent : child.LayoutParameters.Height));
		}
	}
}

namespace Android.Widget
{
	public partial class EditText
	{
		/// <summary>Del removes the selection, or the character before the cursor, as the phone's editor does.</summary>
		internal override bool OnKeyEvent (Android.Views.KeyEvent e)
		{
			if (e.Action != Android.Views.KeyEventActions.Down || e.KeyCode != Android.Views.Keycode.Del)
				return false;
			var text = Text ?? "";
			int start = Math.Min (Math.Min (SelectionStart, SelectionEnd), text.Length), end = Math.Min (Math.Max (SelectionStart, SelectionEnd), text.Length);
			if (start == end && start > 0)
				start -= start > 1 && char.IsLowSurrogate (text [start - 1]) ? 2 : 1;
			if (start == end)
				return true;
			Text = text.Remove (start, end - start);
			SetSelection (start);
			return true;
		}
	}
}

namespace Android.Webkit
{
	public partial class WebView
	{
		/// <summary>Shows the given page: it is kept (Data) and the client hears it load.</summary>
		public void LoadData (string data, string mimeType, string encoding) { Data = data; LoadUrl ("data:" + mimeType + "," + data); }
		/// <summary>As LoadData; with no base URL the page's address is about:blank.</summary>
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) { Data = data; LoadUrl (baseUrl ?? "about:blank"); }
		public string Data { get; private set; }
	}
}

namespace Android.Text
{
	public static partial class TextUtils
	{
		public static string HtmlEncode (string s) { return string.Concat (s.Select (c => c == '<' ? "&lt;" : c == '>' ? "&gt;" : c == '&' ? "&amp;" : c == '\'' ? "&#39;" : c == '"' ? "&quot;" : c.ToString ())); }
	}

	public partial class SpannableStringBuilder
	{
		public SpannableStringBuilder Replace (int start, int end, string text) { return Replace (start, end, new Java.Lang.String (text)); }
		IEditable IEditable.Insert (int where, Java.Lang.ICharSequence text) { return Insert (where, text); }
		IEditable IEditable.Replace (int st, int en, Java.Lang.ICharSequence text) { return Replace (st, en, text); }
	}

	public partial class TextPaint
	{
		public TextPaint () { }
		public TextPaint (Android.Graphics.PaintFlags flags) : base (flags) { }
	}
}

namespace Android.OS
{
	public partial class Handler
	{
		public bool PostDelayed (Java.Lang.IRunnable r, long delayMillis) { looper.Post (r.Run, delayMillis); return true; }
		public void RemoveCallbacks (Java.Lang.IRunnable r) { looper.Remove (r.Run); }
	}

	public static partial class SystemClock
	{
		static readonly System.Diagnostics.Stopwatch uptime = System.Diagnostics.Stopwatch.StartNew ();
		public static long UptimeMillis () { return uptime.ElapsedMilliseconds; }
	}

	public sealed partial class StrictMode
	{
		/// <summary>Whether a file: uri handed to another app ends the app (Android 7+), until the
		/// hidden disableDeathOnFileUriExposure() turns it off.</summary>
		internal static bool DeathOnFileUriExposure = true;
		static void DisableDeathOnFileUriExposure () { DeathOnFileUriExposure = false; }
	}
}

namespace Android.Animation
{
	public partial class ValueAnimator
	{
		public void AddUpdateListener (IAnimatorUpdateListener listener) { Update += (s, e) => listener.OnAnimationUpdate (this); }
		public interface IAnimatorUpdateListener : IJavaObject { void OnAnimationUpdate (ValueAnimator animation); }
	}
}

namespace Android.App
{
	public partial class ProgressDialog
	{
		public ProgressDialog (Android.Content.Context context, int theme) : base (context) { }
	}
}

namespace Android.Support.V7.Widget
{
	public partial class AppCompatEditText
	{
		public AppCompatEditText (Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}

namespace Java.IO
{
	public partial class File
	{
		/// <summary>The absolute path with "." and ".." resolved.</summary>
		public string CanonicalPath { get { return System.IO.Path.GetFullPath (Path); } }
	}

	[Register ("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
	public class FileNotFoundException : IOException
	{
		public FileNotFoundException () { }
		public FileNotFoundException (string message) : base (message) { }
	}
}

namespace Java.Lang
{
	public sealed partial class Class
	{
		/// <summary>Java reflection on the managed class: a Java method name (camelCase) finds the
		/// managed method of the same name in PascalCase, public or hidden.</summary>
		public Java.Lang.Reflect.Method GetMethod (string name, params Class[] parameterTypes)
		{
			var count = parameterTypes == null ? 0 : parameterTypes.Length;
			var managed = name.Length == 0 ? name : char.ToUpperInvariant (name [0]) + name.Substring (1);
			var m = type.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance)
				.FirstOrDefault (x => (x.Name == managed || x.Name == name) && x.GetParameters ().Length == count);
			if (m == null)
				throw new NoSuchMethodException (name);
			return new Java.Lang.Reflect.Method (m);
		}
	}

	[Register ("java/lang/NoSuchMethodException", DoNotGenerateAcw = true)]
	public class NoSuchMethodException : Exception
	{
		public NoSuchMethodException () { }
		public NoSuchMethodException (string message) : base (message) { }
	}

	/// <summary>The app's process. Exec records the command: the stand-in device runs no shell.</summary>
	[Register ("java/lang/Runtime", DoNotGenerateAcw = true)]
	public partial class Runtime : Object
	{
		static readonly Runtime runtime = new Runtime ();
		Runtime () { }
		public static Runtime GetRuntime () { return runtime; }
		public Process Exec (string command) { Host.Record ("exec: " + command); return new Process (); }
	}

	[Register ("java/lang/Process", DoNotGenerateAcw = true)]
	public class Process : Object
	{
		internal Process () { }
		public int WaitFor () { return 0; }
		public void Destroy () { }
	}
}

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Method", DoNotGenerateAcw = true)]
	public sealed class Method : Java.Lang.Object
	{
		readonly MethodInfo method;
		internal Method (MethodInfo method) { this.method = method; }
		public string Name { get { return method.Name; } }
		public Java.Lang.Object Invoke (Java.Lang.Object obj, params Java.Lang.Object[] args)
		{
			try {
				return method.Invoke (method.IsStatic ? null : obj, args ?? new object [0]) as Java.Lang.Object;
			} catch (TargetInvocationException e) {
				throw new InvocationTargetException (e.InnerException);
			}
		}
	}

	[Register ("java/lang/reflect/InvocationTargetException", DoNotGenerateAcw = true)]
	public class InvocationTargetException : Java.Lang.Exception
	{
		public InvocationTargetException (System.Exception target) : base (target == null ? null : target.Message) { Target = target; }
		public System.Exception Target { get; }
	}
}

namespace Android.Views
{
	public partial class View
	{
		/// <summary>Moves the view to the top of its parent's children (drawn last, found first by touch).</summary>
		public void BringToFront () { if (Parent is ViewGroup g) g.BringChildToFront (this); }
	}

	public abstract partial class ViewGroup
	{
		public virtual void BringChildToFront (View child) { if (children.Remove (child)) children.Add (child); }
	}
}

namespace Android.Widget
{
	public partial class TextView
	{
		public Android.Graphics.Drawables.Drawable[] CompoundDrawables { get; private set; } = new Android.Graphics.Drawables.Drawable [4];
		public void SetCompoundDrawablesWithIntrinsicBounds (Android.Graphics.Drawables.Drawable left, Android.Graphics.Drawables.Drawable top, Android.Graphics.Drawables.Drawable right, Android.Graphics.Drawables.Drawable bottom) { CompoundDrawables = new[] { left, top, right, bottom }; }

		/// <summary>The listener hears the keyboard's action key, before the EditorAction handlers.</summary>
		public void SetOnEditorActionListener (IOnEditorActionListener l)
		{
			if (editorActionListener == null)
				EditorAction += (s, e) => { e.Handled = editorActionListener != null && editorActionListener.OnEditorAction (this, e.ActionId, e.Event); };
			editorActionListener = l;
		}
		IOnEditorActionListener editorActionListener;

		[Register ("android/widget/TextView$OnEditorActionListener", "", "Android.Widget.TextView/IOnEditorActionListenerInvoker")]
		public interface IOnEditorActionListener : IJavaObject { bool OnEditorAction (TextView v, Android.Views.InputMethods.ImeAction actionId, Android.Views.KeyEvent e); }
	}
}

namespace Android.Support.V4.App
{
	public partial class Fragment
	{
		public Android.Views.LayoutInflater LayoutInflater { get { return Android.Views.LayoutInflater.From (Activity); } }
	}
}

namespace Android.Support.V4.View
{
	public partial class ViewPager
	{
		IOnPageChangeListener pageChangeListener;
		public int PageMargin { get; set; }
		public IPageTransformer PageTransformer { get; private set; }

		/// <summary>The listener hears each new current page.</summary>
		public void SetOnPageChangeListener (IOnPageChangeListener listener)
		{
			if (pageChangeListener == null)
				PageSelected += (s, e) => { if (pageChangeListener != null) pageChangeListener.OnPageSelected (e.Position); };
			pageChangeListener = listener;
		}

		[Register ("android/support/v4/view/ViewPager$OnPageChangeListener", "", "Android.Support.V4.View.ViewPager/IOnPageChangeListenerInvoker")]
		public interface IOnPageChangeListener : IJavaObject
		{
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageScrollStateChanged (int state);
			void OnPageSelected (int position);
		}

		[Register ("android/support/v4/view/ViewPager$PageTransformer", "", "Android.Support.V4.View.ViewPager/IPageTransformerInvoker")]
		public interface IPageTransformer : IJavaObject { void TransformPage (Android.Views.View page, float position); }
	}
}

namespace Android.Provider
{
	public sealed partial class Settings
	{
		/// <summary>The device's secure settings: the stand-in device's fixed id.</summary>
		public static class Secure
		{
			public const string AndroidId = "android_id";
			public static string GetString (Android.Content.ContentResolver resolver, string name) { return name == AndroidId ? "5a1d0c3e9b7f2468" : null; }
		}
	}
}

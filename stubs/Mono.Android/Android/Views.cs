// Stand-in for the Android host: android.view. Views are plain managed objects that keep their
// state (id, visibility, tags, listeners, children); LayoutInflater builds them from the layout
// files the projects embed. Nothing is drawn: measure, layout and draw do nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	[Flags]
	public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }

	public interface IViewParent : IJavaObject
	{
		void RequestDisallowInterceptTouchEvent (bool disallowIntercept);
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		readonly Dictionary<int, Java.Lang.Object> tags = new Dictionary<int, Java.Lang.Object> ();
		IOnClickListener clickListener;
		IOnLongClickListener longClickListener;
		IOnTouchListener touchListener;

		public View (Context context) { Context = context; }
		public View (Context context, Android.Util.IAttributeSet attrs) : this (context) { Attributes = attrs; }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; private set; }
		internal Android.Util.IAttributeSet Attributes { get; private set; }

		public int Id { get; set; } = -1;
		/// <summary>The id's name from the layout file, for FindViewById across projects and for printing.</summary>
		public string IdName { get; internal set; }
		public virtual ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Focusable { get; set; }
		public bool Clickable { get; set; }
		public bool LongClickable { get; set; }
		public virtual bool Selected { get; set; }
		public float Alpha { get; set; } = 1f;
		public float ScaleX { get; set; } = 1f;
		public float ScaleY { get; set; } = 1f;
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public int Width { get; protected set; }
		public int Height { get; protected set; }
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int ScrollX { get; set; }
		public int ScrollY { get; set; }
		public int MinimumHeight { get; private set; }
		public int MinimumWidth { get; private set; }
		public StatusBarVisibility SystemUiVisibility { get; set; }
		public bool DrawingCacheEnabled { get; set; }
		/// <summary>With the cache on, a bitmap of the view's size.</summary>
		public Bitmap DrawingCache { get { return DrawingCacheEnabled ? Bitmap.CreateBitmap (Width, Height, Bitmap.Config.Argb8888) : null; } }
		public bool IsInEditMode { get { return false; } }
		public bool HasFocus { get; private set; }
		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
		public IViewParent Parent { get; internal set; }
		public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
		public Java.Lang.Object Tag { get; set; }
		public Drawable Background { get; set; }
		public Android.Views.Animations.Animation Animation { get; set; }
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();
		public Handler Handler { get { return new Handler (Looper.MainLooper); } }
		public Resources Resources { get { return Context.Resources; } }
		public IBinder WindowToken { get { return null; } }

		public void SetTag (int key, Java.Lang.Object tag) { tags [key] = tag; }
		public Java.Lang.Object GetTag (int key) { Java.Lang.Object t; return tags.TryGetValue (key, out t) ? t : null; }

		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public void SetMinimumHeight (int h) { MinimumHeight = h; }
		public void SetMinimumWidth (int w) { MinimumWidth = w; }
		public void SetBackgroundColor (Color color) { Background = new ColorDrawable (color); }
		public void SetBackgroundResource (int resid) { Background = Context.Resources.GetDrawable (resid); }
		public void SetBackgroundDrawable (Drawable d) { Background = d; }
		public float GetX () { return Left + TranslationX; }
		public float GetY () { return Top + TranslationY; }
		public void SetX (float x) { TranslationX = x - Left; }
		public void SetY (float y) { TranslationY = y - Top; }
		public void GetLocationOnScreen (int[] location) { location [0] = (int) GetX (); location [1] = (int) GetY (); }
		public void GetWindowVisibleDisplayFrame (Rect outRect) { var m = Context.Resources.DisplayMetrics; outRect.Left = 0; outRect.Top = 0; outRect.Right = m.WidthPixels; outRect.Bottom = m.HeightPixels; }

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) { OnMeasure (widthMeasureSpec, heightMeasureSpec); }
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) { SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec)); }
		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
		public void Layout (int l, int t, int r, int b) { Left = l; Top = t; Width = r - l; Height = b - t; OnLayout (true, l, t, r, b); }
		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }
		public virtual void Draw (Canvas canvas) { OnDraw (canvas); }
		protected virtual void OnDraw (Canvas canvas) { }
		public void Invalidate () { }
		public void PostInvalidate () { }
		public bool RequestFocus () { HasFocus = true; return true; }
		public void ClearFocus () { HasFocus = false; }

		public bool Post (Action action) { new Handler (Looper.MainLooper).Post (action); return true; }
		public bool PostDelayed (Action action, long delayMillis) { new Handler (Looper.MainLooper).PostDelayed (action, delayMillis); return true; }

		public void StartAnimation (Android.Views.Animations.Animation animation) { Animation = animation; if (animation != null) animation.Run (); }
		public void ClearAnimation () { Animation = null; }
		public ViewPropertyAnimator Animate () { return new ViewPropertyAnimator (this); }

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;

		public void SetOnClickListener (IOnClickListener l) { clickListener = l; Clickable = true; }
		public void SetOnLongClickListener (IOnLongClickListener l) { longClickListener = l; LongClickable = true; }
		public void SetOnTouchListener (IOnTouchListener l) { touchListener = l; }

		/// <summary>Builds the view's context menu, for the fragment that registered it.</summary>
		internal Action<IContextMenu> CreateContextMenu { get; set; }

		/// <summary>A tap: the click listener and Click handlers run, as the phone runs them.</summary>
		public virtual bool PerformClick ()
		{
			bool handled = false;
			if (clickListener != null) { clickListener.OnClick (this); handled = true; }
			var h = Click;
			if (h != null) { h (this, EventArgs.Empty); handled = true; }
			return handled;
		}

		public bool PerformLongClick ()
		{
			if (longClickListener != null && longClickListener.OnLongClick (this))
				return true;
			var h = LongClick;
			if (h == null)
				return false;
			var e = new LongClickEventArgs (true);
			h (this, e);
			return e.Handled;
		}

		public virtual bool OnTouchEvent (MotionEvent e) { return false; }
		public virtual Android.Views.InputMethods.IInputConnection OnCreateInputConnection (Android.Views.InputMethods.EditorInfo outAttrs) { return null; }
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (touchListener != null && touchListener.OnTouch (this, e))
				return true;
			var h = Touch;
			if (h != null) {
				var args = new TouchEventArgs (true, e);
				h (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		public virtual View FindViewWithId (int id, string name)
		{
			return Id == id || (name != null && IdName == name) ? this : null;
		}

		public View FindViewById (int id) { return FindViewWithId (id, LayoutInflater.IdName (id)); }
		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }

		public static View Inflate (Context context, int resource, ViewGroup root) { return LayoutInflater.From (context).Inflate (resource, root); }

		public override string ToString () { return GetType ().Name + (IdName == null ? "" : "#" + IdName); }

		[Register ("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
		public interface IOnClickListener : IJavaObject { void OnClick (View v); }
		public interface IOnLongClickListener : IJavaObject { bool OnLongClick (View v); }
		public interface IOnTouchListener : IJavaObject { bool OnTouch (View v, MotionEvent e); }
		public interface IOnFocusChangeListener : IJavaObject { void OnFocusChange (View v, bool hasFocus); }
		public interface IOnLayoutChangeListener : IJavaObject { void OnLayoutChange (View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom); }

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public static class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) { return (size & 0x3fffffff) | (int) mode; }
			public static int GetSize (int measureSpec) { return measureSpec & 0x3fffffff; }
			public static MeasureSpecMode GetMode (int measureSpec) { return (MeasureSpecMode) (measureSpec & unchecked ((int) 0xc0000000)); }
		}
	}

	public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked ((int) 0x80000000) }

	[Flags]
	public enum StatusBarVisibility { Visible = 0, Hidden = 1 }

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context) { }
		protected ViewGroup (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount { get { return children.Count; } }
		/// <summary>The layout params a child of this kind of group gets from a layout file.</summary>
		internal virtual LayoutParams NewLayoutParams (int width, int height) { return new MarginLayoutParams (width, height); }
		public View GetChildAt (int index) { return index >= 0 && index < children.Count ? children [index] : null; }

		public virtual void AddView (View child) { AddView (child, -1); }
		public virtual void AddView (View child, ViewGroup.LayoutParams lp) { AddView (child, -1, lp); }
		public virtual void AddView (View child, int index, ViewGroup.LayoutParams lp) { child.LayoutParameters = lp; AddView (child, index); }
		public virtual void AddView (View child, int index)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent.");
			child.Parent = this;
			if (child.LayoutParameters == null)
				child.LayoutParameters = NewLayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
		}

		public virtual void RemoveView (View view) { if (children.Remove (view)) view.Parent = null; }
		public virtual void RemoveViewAt (int index) { RemoveView (children [index]); }
		public virtual void RemoveAllViews () { foreach (var c in children) c.Parent = null; children.Clear (); }

		public override View FindViewWithId (int id, string name)
		{
			if (base.FindViewWithId (id, name) != null)
				return this;
			foreach (var c in children.ToArray ()) {
				var found = c.FindViewWithId (id, name);
				if (found != null)
					return found;
			}
			return null;
		}

		public static int GetChildMeasureSpec (int spec, int padding, int childDimension)
		{
			return childDimension >= 0 ? MeasureSpec.MakeMeasureSpec (childDimension, MeasureSpecMode.Exactly) : MeasureSpec.MakeMeasureSpec (Math.Max (0, MeasureSpec.GetSize (spec) - padding), MeasureSpec.GetMode (spec));
		}

		[Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		[Register ("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}

	[Register ("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
	public sealed class ViewTreeObserver : Java.Lang.Object
	{
		public event EventHandler GlobalLayout;
		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener) { GlobalLayout += (s, e) => listener.OnGlobalLayout (); }
		public void RemoveGlobalOnLayoutListener (IOnGlobalLayoutListener listener) { }
		public void AddOnPreDrawListener (IOnPreDrawListener listener) { }
		public void RemoveOnPreDrawListener (IOnPreDrawListener listener) { }
		public interface IOnGlobalLayoutListener : IJavaObject { void OnGlobalLayout (); }
		public interface IOnPreDrawListener : IJavaObject { bool OnPreDraw (); }
		public bool IsAlive { get { return true; } }
	}

	[Register ("android/view/ViewPropertyAnimator", DoNotGenerateAcw = true)]
	public class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		Action end;
		bool ended;
		/// <summary>The animation starts by itself on the next frame, as on a phone, if Start is not called.</summary>
		internal ViewPropertyAnimator (View view) { this.view = view; view.Post (End); }
		public ViewPropertyAnimator Alpha (float value) { view.Alpha = value; return this; }
		public ViewPropertyAnimator TranslationX (float value) { view.TranslationX = value; return this; }
		public ViewPropertyAnimator TranslationY (float value) { view.TranslationY = value; return this; }
		public ViewPropertyAnimator ScaleX (float value) { view.ScaleX = value; return this; }
		public ViewPropertyAnimator ScaleY (float value) { view.ScaleY = value; return this; }
		public ViewPropertyAnimator SetDuration (long duration) { return this; }
		public ViewPropertyAnimator SetInterpolator (Android.Animation.ITimeInterpolator value) { return this; }
		public ViewPropertyAnimator SetListener (Android.Animation.Animator.IAnimatorListener listener) { end = () => { if (listener != null) listener.OnAnimationEnd (null); }; return this; }
		/// <summary>Animations end at once here: the values are set, then the end action runs.</summary>
		public void Start () { view.Post (End); }
		void End () { if (ended || end == null) return; ended = true; end (); }
	}

	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly string[] widgetNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

		LayoutInflater (Context context) { Context = context; }
		public Context Context { get; }
		public static LayoutInflater From (Context context) { return new LayoutInflater (context); }

		public View Inflate (int resource, ViewGroup root) { return Inflate (resource, root, root != null); }

		/// <summary>Builds the views of layout/&lt;name&gt;.xml, as the project that declares the id holds it.</summary>
		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var entry = ResourceTable.Find (resource);
			var doc = ResourceTable.Open (entry.Assembly, "layout/" + entry.Name + ".xml");
			if (doc == null)
				throw new Resources.NotFoundException ("layout/" + entry.Name);
			if (doc.Root.Name.LocalName == "merge") {
				foreach (var e in doc.Root.Elements ())
					Build (e, root, entry.Assembly);
				return root;
			}
			var view = Build (doc.Root, null, entry.Assembly);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		View Build (XElement e, ViewGroup parent, Assembly assembly)
		{
			if (e.Name.LocalName == "include") {
				var name = Attr (e, "layout").Split ('/').Last ();
				var doc = ResourceTable.Open (assembly, "layout/" + name + ".xml");
				var included = Build (doc.Root, parent, assembly);
				var id = Attr (e, "id");
				if (id != null)
					SetId (included, id, assembly);
				return included;
			}
			if (e.Name.LocalName == "fragment") {
				// A <fragment> joins the activity's fragments; the activity resumes it with itself.
				var fragment = (Android.Support.V4.App.Fragment) Activator.CreateInstance (Android.App.Application.FindType (Attr (e, "name")));
				fragment.Tag = Attr (e, "tag");
				((Android.Support.V4.App.FragmentActivity) Context).SupportFragmentManager.Add (fragment, parent, false);
				return fragment.View;
			}
			var view = Create (e);
			var idAttr = Attr (e, "id");
			if (idAttr != null)
				SetId (view, idAttr, assembly);
			var background = Attr (e, "background");
			if (background != null && background.StartsWith ("@drawable/", StringComparison.Ordinal))
				view.Background = Context.Resources.GetDrawable (ResourceTable.IdOf ("Drawable", background.Substring (10)));
			var visibility = Attr (e, "visibility");
			if (visibility == "gone")
				view.Visibility = ViewStates.Gone;
			else if (visibility == "invisible")
				view.Visibility = ViewStates.Invisible;
			if (view is Android.Widget.TextView text) {
				var t = Attr (e, "text");
				if (t != null)
					text.Text = ResourceTable.Text (Context.Resources, t);
				var hint = Attr (e, "hint");
				if (hint != null)
					text.Hint = ResourceTable.Text (Context.Resources, hint);
			}
			if (parent != null) {
				view.LayoutParameters = parent.NewLayoutParams (Size (Attr (e, "layout_width")), Size (Attr (e, "layout_height")));
				parent.AddView (view);
			}
			if (view is ViewGroup group)
				foreach (var c in e.Elements ())
					Build (c, group, assembly);
			return view;
		}

		static void SetId (View view, string value, Assembly assembly)
		{
			var name = value.Substring (value.IndexOf ('/') + 1);
			if (value.StartsWith ("@android:", StringComparison.Ordinal))
				name = string.Concat (name.Split ('_').Select (p => char.ToUpperInvariant (p [0]) + p.Substring (1)));
			view.IdName = name;
			view.Id = ResourceTable.IdOf ("Id", name);
		}

		static int Size (string value)
		{
			if (value == null || value == "wrap_content")
				return ViewGroup.LayoutParams.WrapContent;
			if (value == "match_parent" || value == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			int n;
			return int.TryParse (new string (value.TakeWhile (char.IsDigit).ToArray ()), out n) ? n : ViewGroup.LayoutParams.WrapContent;
		}

		static string Attr (XElement e, string name)
		{
			var a = e.Attributes ().FirstOrDefault (x => x.Name.LocalName == name);
			return a == null ? null : a.Value;
		}

		View Create (XElement e)
		{
			var tag = e.Name.LocalName == "view" ? Attr (e, "class") : e.Name.LocalName;
			var type = FindViewType (tag);
			if (type == null)
				throw new InflateException ("Binary XML file: Error inflating class " + tag);
			var attrs = new AttributeSet (e);
			var ctor = type.GetConstructor (new[] { typeof (Context), typeof (Android.Util.IAttributeSet) });
			return (View) (ctor != null ? ctor.Invoke (new object[] { Context, attrs }) : Activator.CreateInstance (type, Context));
		}

		internal static Type FindViewType (string tag)
		{
			if (!tag.Contains ('.'))
				return widgetNamespaces.Select (ns => typeof (View).Assembly.GetType (ns + tag)).FirstOrDefault (t => t != null);
			var csharp = string.Join (".", tag.Split ('.').Select (p => char.ToUpperInvariant (p [0]) + p.Substring (1)));
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies ()) {
				var t = a.GetType (tag) ?? a.GetType (csharp);
				if (t != null)
					return t;
			}
			return null;
		}

		/// <summary>The name of an id, as any project's Resource.Id declares it.</summary>
		internal static string IdName (int id)
		{
			try {
				var e = ResourceTable.Find (id);
				return e.Kind == "Id" ? e.Name : null;
			} catch (Resources.NotFoundException) {
				return null;
			}
		}

		sealed class AttributeSet : Java.Lang.Object, Android.Util.IAttributeSet
		{
			readonly XAttribute[] attributes;
			public AttributeSet (XElement e) { attributes = e.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToArray (); }
			public int AttributeCount { get { return attributes.Length; } }
			public string GetAttributeName (int index) { return attributes [index].Name.LocalName; }
			public string GetAttributeValue (int index) { return attributes [index].Value; }
			public string GetAttributeValue (string namespaceUri, string name) { var a = attributes.FirstOrDefault (x => x.Name.LocalName == name); return a == null ? null : a.Value; }
		}
	}

	[Register ("android/view/InflateException", DoNotGenerateAcw = true)]
	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }
	}

	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, Mask = 255 }

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed class MotionEvent : Java.Lang.Object
	{
		float x, y;
		public MotionEventActions Action { get; private set; }
		public float GetX () { return x; }
		public float GetY () { return y; }
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) { return new MotionEvent { Action = action, x = x, y = y }; }
	}

	[Flags]
	public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillVertical = 112, FillHorizontal = 7, Fill = 119 }
}

namespace Android.Views.Animations
{
	[Register ("android/view/animation/Animation", DoNotGenerateAcw = true)]
	public abstract class Animation : Java.Lang.Object
	{
		protected Animation () { }
		protected Animation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public long Duration { get; set; }
		public bool FillAfter { get; set; }
		public IInterpolator Interpolator { get; set; }
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;
		public event EventHandler<AnimationStartEventArgs> AnimationStart;
		/// <summary>Animations end as soon as they start here.</summary>
		internal void Run ()
		{
			var s = AnimationStart;
			if (s != null) s (this, new AnimationStartEventArgs (this));
			var e = AnimationEnd;
			if (e != null) e (this, new AnimationEndEventArgs (this));
		}
	}

	public class AnimationEndEventArgs : EventArgs { public AnimationEndEventArgs (Animation a) { Animation = a; } public Animation Animation { get; } }
	public class AnimationStartEventArgs : EventArgs { public AnimationStartEventArgs (Animation a) { Animation = a; } public Animation Animation { get; } }

	public interface IInterpolator : Android.Animation.ITimeInterpolator { }
}

namespace Android.Animation
{
	public interface ITimeInterpolator : IJavaObject
	{
		float GetInterpolation (float input);
	}
}

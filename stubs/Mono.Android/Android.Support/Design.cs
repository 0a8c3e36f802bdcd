// Stand-in for the Android host: the support design library, the search view, popups and the
// view animations (android.support.design.*, android.widget, android.view.animation).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Android.Support.Design.Widget
{
	[Register ("android/support/design/widget/BottomSheetBehavior", DoNotGenerateAcw = true)]
	public class BottomSheetBehavior : Java.Lang.Object
	{
		public const int StateDragging = 1, StateSettling = 2, StateExpanded = 3, StateCollapsed = 4, StateHidden = 5;
		static readonly Dictionary<Android.Views.View, BottomSheetBehavior> behaviors = new Dictionary<Android.Views.View, BottomSheetBehavior> ();
		readonly Android.Views.View sheet;
		BottomSheetCallback callback;
		int state = StateCollapsed;

		BottomSheetBehavior (Android.Views.View sheet) { this.sheet = sheet; }

		public static BottomSheetBehavior From (Android.Views.View view)
		{
			lock (behaviors) {
				BottomSheetBehavior b;
				if (!behaviors.TryGetValue (view, out b))
					behaviors [view] = b = new BottomSheetBehavior (view);
				return b;
			}
		}

		public int PeekHeight { get; set; }
		public void SetBottomSheetCallback (BottomSheetCallback callback) { this.callback = callback; }

		/// <summary>The sheet moves to the new state at once; the callback hears of it.</summary>
		public int State {
			get { return state; }
			set {
				if (state == value)
					return;
				state = value;
				sheet.Visibility = value == StateHidden ? ViewStates.Gone : ViewStates.Visible;
				if (callback != null)
					callback.OnStateChanged (sheet, value);
			}
		}

		[Register ("android/support/design/widget/BottomSheetBehavior$BottomSheetCallback", DoNotGenerateAcw = true)]
		public abstract class BottomSheetCallback : Java.Lang.Object
		{
			public abstract void OnSlide (Android.Views.View bottomSheet, float slideOffset);
			public abstract void OnStateChanged (Android.Views.View bottomSheet, int newState);
		}
	}

	[Register ("android/support/design/widget/TabLayout", DoNotGenerateAcw = true)]
	public class TabLayout : HorizontalScrollView
	{
		readonly List<Tab> tabs = new List<Tab> ();
		public TabLayout (Context context) : base (context) { }
		public TabLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public Tab GetTabAt (int index) { return index < tabs.Count ? tabs [index] : null; }

		[Register ("android/support/design/widget/TabLayout$Tab", DoNotGenerateAcw = true)]
		public sealed class Tab : Java.Lang.Object
		{
			public string Text { get; set; }
			public Android.Views.View CustomView { get; private set; }
			public Tab SetCustomView (Android.Views.View view) { CustomView = view; return this; }
		}
	}

	[Register ("android/support/design/widget/AppBarLayout", DoNotGenerateAcw = true)]
	public class AppBarLayout : LinearLayout
	{
		public AppBarLayout (Context context) : base (context) { }
		public AppBarLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	[Register ("android/support/design/widget/CoordinatorLayout", DoNotGenerateAcw = true)]
	public class CoordinatorLayout : FrameLayout
	{
		public CoordinatorLayout (Context context) : base (context) { }
		public CoordinatorLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	[Register ("android/support/design/widget/CollapsingToolbarLayout", DoNotGenerateAcw = true)]
	public class CollapsingToolbarLayout : FrameLayout
	{
		public CollapsingToolbarLayout (Context context) : base (context) { }
		public CollapsingToolbarLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public string Title { get; private set; }
		public void SetTitle (string title) { Title = title; }
		public void SetContentScrimColor (Android.Graphics.Color color) { }
	}

	[Register ("android/support/design/widget/BottomSheetDialogFragment", DoNotGenerateAcw = true)]
	public class BottomSheetDialogFragment : Android.Support.V4.App.DialogFragment { }
}

namespace Android.Widget
{
	[Register ("android/widget/HorizontalScrollView", DoNotGenerateAcw = true)]
	public class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context) : base (context) { }
		public HorizontalScrollView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	[Register ("android/widget/PopupWindow", DoNotGenerateAcw = true)]
	public class PopupWindow : Java.Lang.Object
	{
		public PopupWindow (Context context) { }
		public Android.Views.View ContentView { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public bool Touchable { get; set; }
		public bool Focusable { get; set; }
		public bool OutsideTouchable { get; set; }
		public int AnimationStyle { get; set; }
		public bool IsShowing { get; private set; }
		public event EventHandler DismissEvent;
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable background) { }
		public void ShowAtLocation (Android.Views.View parent, GravityFlags gravity, int x, int y) { IsShowing = true; }
		public void Update (int x, int y, int width, int height) { }
		public void Update (int x, int y, int width, int height, bool force) { }
	}
}

namespace Android.Support.V7.Widget
{
	[Register ("android/support/v7/widget/SearchView", DoNotGenerateAcw = true)]
	public class SearchView : LinearLayout
	{
		IOnQueryTextListener listener;
		public SearchView (Context context) : base (context) { }
		public SearchView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public string QueryHint { get; set; }
		public string Query { get; private set; } = "";
		public bool Iconified { get; set; } = true;
		public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
		public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
		public void SetIconifiedByDefault (bool iconified) { Iconified = iconified; }
		public void SetOnQueryTextListener (IOnQueryTextListener listener) { this.listener = listener; }
		public void SetOnQueryTextFocusChangeListener (Android.Views.View.IOnFocusChangeListener listener) { }

		/// <summary>Typing into the search field: the listener hears the new text; submit also sends it.</summary>
		public void SetQuery (string query, bool submit)
		{
			Query = query ?? "";
			if (listener != null)
				listener.OnQueryTextChange (Query);
			var h = QueryTextChange;
			if (h != null) h (this, new QueryTextChangeEventArgs (true, Query));
			if (!submit)
				return;
			if (listener != null)
				listener.OnQueryTextSubmit (Query);
			var s = QueryTextSubmit;
			if (s != null) s (this, new QueryTextSubmitEventArgs (true, Query));
		}

		public interface IOnQueryTextListener : IJavaObject
		{
			bool OnQueryTextChange (string newText);
			bool OnQueryTextSubmit (string query);
		}

		public class QueryTextChangeEventArgs : EventArgs
		{
			public QueryTextChangeEventArgs (bool handled, string newText) { Handled = handled; NewText = newText; }
			public bool Handled { get; set; }
			public string NewText { get; }
		}

		public class QueryTextSubmitEventArgs : EventArgs
		{
			public QueryTextSubmitEventArgs (bool handled, string query) { Handled = handled; Query = query; }
			public bool Handled { get; set; }
			public string Query { get; }
		}
	}
}

namespace Android.Support.V4.Widget
{
	[Register ("android/support/v4/widget/SwipeRefreshLayout", DoNotGenerateAcw = true)]
	public class SwipeRefreshLayout : ViewGroup
	{
		public SwipeRefreshLayout (Context context) : base (context) { }
		public SwipeRefreshLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public bool Refreshing { get; set; }
		public event EventHandler Refresh;
		public void SetColorScheme (params int[] colors) { }

		// A finger drawn down over it asks for a refresh, which shows until the app sets Refreshing off.
		float downY;
		public override bool OnTouchEvent (Android.Views.MotionEvent e)
		{
			if (e.Action == Android.Views.MotionEventActions.Down)
				downY = e.GetY ();
			else if (e.Action == Android.Views.MotionEventActions.Up && e.GetY () > downY && !Refreshing) {
				Refreshing = true;
				var h = Refresh;
				if (h != null) h (this, EventArgs.Empty);
			}
			return true;
		}
	}
}

namespace Android.Views.Animations
{
	[Register ("android/view/animation/AlphaAnimation", DoNotGenerateAcw = true)]
	public class AlphaAnimation : Animation { public AlphaAnimation (float fromAlpha, float toAlpha) { } }

	[Register ("android/view/animation/TranslateAnimation", DoNotGenerateAcw = true)]
	public class TranslateAnimation : Animation { public TranslateAnimation (float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { } }

	[Register ("android/view/animation/RotateAnimation", DoNotGenerateAcw = true)]
	public class RotateAnimation : Animation { public RotateAnimation (float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { } }

	public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }

	[Register ("android/view/animation/BaseInterpolator", DoNotGenerateAcw = true)]
	public abstract class BaseInterpolator : Java.Lang.Object, IInterpolator
	{
		public abstract float GetInterpolation (float input);
	}

	[Register ("android/view/animation/DecelerateInterpolator", DoNotGenerateAcw = true)]
	public class DecelerateInterpolator : BaseInterpolator { public override float GetInterpolation (float input) { return 1f - (1f - input) * (1f - input); } }

	[Register ("android/view/animation/AccelerateDecelerateInterpolator", DoNotGenerateAcw = true)]
	public class AccelerateDecelerateInterpolator : BaseInterpolator { public override float GetInterpolation (float input) { return (float) (Math.Cos ((input + 1) * Math.PI) / 2.0 + 0.5); } }

	[Register ("android/view/animation/BounceInterpolator", DoNotGenerateAcw = true)]
	public class BounceInterpolator : BaseInterpolator { public override float GetInterpolation (float input) { return input; } }

	public static class AnimationUtils
	{
		public static long CurrentAnimationTimeMillis () { return Environment.TickCount; }

		/// <summary>An animation resource: read to check it exists; it plays at once, as every animation here.</summary>
		public static Animation LoadAnimation (Context context, int id)
		{
			var entry = Android.Content.Res.ResourceTable.Find (id);
			if (Android.Content.Res.ResourceTable.Open (entry.Assembly, "anim/" + entry.Name + ".xml") == null)
				throw new Android.Content.Res.Resources.NotFoundException ("anim/" + entry.Name);
			return new AlphaAnimation (1, 1);
		}
	}
}

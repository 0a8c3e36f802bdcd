// Stand-in for the Android host: the support library's fragments, pagers and compat helpers
// (android.support.v4.*). Fragments run through their lifecycle when a transaction or a pager
// attaches them, as on a phone.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
	[Register ("android/support/v4/app/Fragment", DoNotGenerateAcw = true)]
	public partial class Fragment : Java.Lang.Object
	{
		FragmentManager childFragmentManager;

		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentActivity Activity { get; private set; }
		public Context Context { get { return Activity; } }
		public Android.Content.Res.Resources Resources { get { return Activity.Resources; } }
		public Bundle Arguments { get; set; }
		public Android.Views.View View { get; private set; }
		public bool IsRemoving { get; private set; }
		public bool IsResumed { get; private set; }
		public bool HasOptionsMenu { get; set; }
		public virtual bool UserVisibleHint { get; set; } = true;
		public string Tag { get; internal set; }
		public FragmentManager FragmentManager { get { return Activity == null ? null : Activity.SupportFragmentManager; } }
		public FragmentManager ChildFragmentManager { get { return childFragmentManager ?? (childFragmentManager = new FragmentManager (Activity)); } }
		public string GetString (int resId) { return Activity.GetString (resId); }
		public string GetString (int resId, params Java.Lang.Object[] formatArgs) { return Activity.GetString (resId, formatArgs); }
		public void StartActivity (Intent intent) { Activity.StartActivity (intent); }
		public void StartActivityForResult (Intent intent, int requestCode) { Activity.StartActivityForResult (intent, requestCode, this); }
		public void RegisterForContextMenu (Android.Views.View view) { view.LongClickable = true; view.CreateContextMenu = menu => OnCreateContextMenu (menu, view, null); }

		public virtual void OnAttach (Context context) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
		public virtual void OnViewCreated (Android.Views.View view, Bundle savedInstanceState) { }
		public virtual void OnActivityCreated (Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
		public virtual void OnDetach () { }
		public virtual void OnSaveInstanceState (Bundle outState) { }
		public virtual void OnActivityResult (int requestCode, int resultCode, Intent data) { }
		public virtual void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater) { }
		public virtual bool OnOptionsItemSelected (IMenuItem item) { return false; }
		public virtual void OnCreateContextMenu (IContextMenu menu, Android.Views.View v, IContextMenuContextMenuInfo menuInfo) { }
		public virtual bool OnContextItemSelected (IMenuItem item) { return false; }

		/// <summary>Runs the fragment from attach to resumed (to started, when its activity resumes it later); its view goes into the container.</summary>
		internal void Attach (FragmentActivity activity, ViewGroup container, bool resume = true)
		{
			Activity = activity;
			IsRemoving = false;
			viewDestroyed = false;
			OnAttach (activity);
			OnCreate (null);
			View = OnCreateView (LayoutInflater.From (activity), container, null);
			if (View != null) {
				OnViewCreated (View, null);
				if (container != null) {
					if (View.Parent is ViewGroup old)
						old.RemoveView (View);
					container.AddView (View);
				}
			}
			OnActivityCreated (null);
			OnStart ();
			if (!resume)
				return;
			IsResumed = true;
			OnResume ();
		}

		internal void Detach ()
		{
			IsRemoving = true;
			DestroyView ();
			OnDestroy ();
			OnDetach ();
			Activity = null;
		}

		bool viewDestroyed;

		/// <summary>Down to a fragment without its view, which keeps its activity (a page a pager dropped).</summary>
		internal void DestroyView ()
		{
			if (viewDestroyed)
				return;
			viewDestroyed = true;
			OnPause ();
			IsResumed = false;
			OnStop ();
			OnDestroyView ();
			if (View != null && View.Parent is ViewGroup p)
				p.RemoveView (View);
			View = null;
		}

		internal void Pause () { if (IsResumed) { OnPause (); IsResumed = false; } }
		internal void Resume () { if (!IsResumed && Activity != null) { IsResumed = true; OnResume (); } }
	}

	[Register ("android/support/v4/app/DialogFragment", DoNotGenerateAcw = true)]
	public class DialogFragment : Fragment
	{
		public Android.App.Dialog Dialog { get; private set; }
		public virtual Android.App.Dialog OnCreateDialog (Bundle savedInstanceState) { return new Android.App.Dialog (Activity); }
		public void Show (FragmentManager manager, string tag)
		{
			Tag = tag;
			Attach (manager.Activity, null);
			Dialog = OnCreateDialog (null);
			if (View != null)
				Dialog.SetContentView (View);
			Dialog.Show ();
		}
		public void Dismiss () { if (Dialog != null) Dialog.Dismiss (); Detach (); }
	}

	[Register ("android/support/v4/app/FragmentActivity", DoNotGenerateAcw = true)]
	public class FragmentActivity : Android.App.Activity
	{
		FragmentManager fragments;
		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public FragmentManager SupportFragmentManager { get { return fragments ?? (fragments = new FragmentManager (this)); } }

		internal void StartActivityForResult (Intent intent, int requestCode, Fragment from)
		{
			SupportFragmentManager.ResultTarget = from;
			StartActivityForResult (intent, requestCode);
		}

		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent data)
		{
			var target = SupportFragmentManager.ResultTarget;
			SupportFragmentManager.ResultTarget = null;
			if (target != null)
				target.OnActivityResult (requestCode, (int) resultCode, data);
		}

		protected override void OnPause () { foreach (var f in SupportFragmentManager.Fragments) f.Pause (); }
		protected override void OnResume () { foreach (var f in SupportFragmentManager.Fragments) f.Resume (); }
		// Its fragments end with it, and no longer have an activity.
		protected override void OnDestroy () { SupportFragmentManager.RemoveAll (); }

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			foreach (var f in SupportFragmentManager.Fragments.Where (f => f.HasOptionsMenu))
				f.OnCreateOptionsMenu (menu, MenuInflater);
			return true;
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			return SupportFragmentManager.Fragments.Where (f => f.HasOptionsMenu).Any (f => f.OnOptionsItemSelected (item));
		}

		public override bool OnContextItemSelected (IMenuItem item)
		{
			return SupportFragmentManager.Fragments.Where (f => f.UserVisibleHint).Any (f => f.OnContextItemSelected (item));
		}
	}

	[Register ("android/support/v4/app/FragmentManager", DoNotGenerateAcw = true)]
	public class FragmentManager : Java.Lang.Object
	{
		readonly List<Fragment> added = new List<Fragment> ();
		internal FragmentManager (FragmentActivity activity) { Activity = activity; }
		internal FragmentActivity Activity { get; }
		internal Fragment ResultTarget { get; set; }
		public IList<Fragment> Fragments { get { return added.ToList (); } }
		public FragmentTransaction BeginTransaction () { return new FragmentTransaction (this); }

		internal void Add (Fragment f, ViewGroup container, bool resume = true) { added.Add (f); f.Attach (Activity, container, resume && Activity.IsResumedStandIn); }
		internal void Remove (Fragment f) { if (added.Remove (f) | detached.Remove (f)) f.Detach (); }
		internal void RemoveAll () { foreach (var f in added.Concat (detached).ToList ()) Remove (f); }

		// A page a pager dropped loses its view and keeps its activity until it is removed or the activity ends.
		readonly List<Fragment> detached = new List<Fragment> ();
		internal void Detach (Fragment f) { if (added.Remove (f)) { f.DestroyView (); detached.Add (f); } }
	}

	[Register ("android/support/v4/app/FragmentTransaction", DoNotGenerateAcw = true)]
	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<Action> ops = new List<Action> ();
		internal FragmentTransaction (FragmentManager manager) { this.manager = manager; }

		ViewGroup Container (int id) { return id == 0 ? null : manager.Activity.FindViewById (id) as ViewGroup; }
		public FragmentTransaction Add (int containerViewId, Fragment fragment) { return Add (containerViewId, fragment, null); }
		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) { ops.Add (() => { fragment.Tag = tag; manager.Add (fragment, Container (containerViewId)); }); return this; }
		public FragmentTransaction Add (Fragment fragment, string tag) { return Add (0, fragment, tag); }
		public FragmentTransaction Remove (Fragment fragment) { ops.Add (() => manager.Remove (fragment)); return this; }
		public int Commit () { foreach (var op in ops) op (); return 0; }
	}

	[Register ("android/support/v4/app/FragmentPagerAdapter", DoNotGenerateAcw = true)]
	public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager manager;
		protected FragmentPagerAdapter (FragmentManager fm) { manager = fm; }
		protected FragmentPagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract Fragment GetItem (int position);
		public virtual long GetItemId (int position) { return position; }

		readonly Dictionary<int, Fragment> held = new Dictionary<int, Fragment> ();

		/// <summary>The fragment already held for the position, or a new one from GetItem.</summary>
		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			if (held.TryGetValue (position, out var existing))
				return existing;
			var fragment = GetItem (position);
			manager.Add (fragment, container);
			held [position] = fragment;
			return fragment;
		}

		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) { held.Remove (position); Drop (manager, (Fragment) @object); }
		// A page the pager drops is detached: it keeps its activity.
		internal virtual void Drop (FragmentManager fm, Fragment fragment) { fm.Detach (fragment); }
		public override bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object) { return ((Fragment) @object).View == view; }
	}

	[Register ("android/support/v4/app/FragmentStatePagerAdapter", DoNotGenerateAcw = true)]
	public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter
	{
		protected FragmentStatePagerAdapter (FragmentManager fm) : base (fm) { }
		protected FragmentStatePagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		// Its dropped pages are removed.
		internal override void Drop (FragmentManager fm, Fragment fragment) { fm.Remove (fragment); }
	}

	public static class ActivityCompat
	{
		public static bool ShouldShowRequestPermissionRationale (Android.App.Activity activity, string permission) { return false; }
		public static void RequestPermissions (Android.App.Activity activity, string[] permissions, int requestCode) { activity.RequestPermissions (permissions, requestCode); }
	}
}

namespace Android.Support.V4.Content
{
	public static class ContextCompat
	{
		/// <summary>The device stand-in grants every permission.</summary>
		public static Android.Content.PM.Permission CheckSelfPermission (Context context, string permission) { return Android.Content.PM.Permission.Granted; }
		public static Android.Graphics.Drawables.Drawable GetDrawable (Context context, int id) { return context.Resources.GetDrawable (id); }
		public static int GetColor (Context context, int id) { return context.Resources.GetColor (id).ToArgb (); }
	}
}

namespace Android.Support.V4.View
{
	[Register ("android/support/v4/view/PagerAdapter", DoNotGenerateAcw = true)]
	public abstract partial class PagerAdapter : Java.Lang.Object
	{
		public const int PositionUnchanged = -1, PositionNone = -2;
		internal event EventHandler Changed;
		protected PagerAdapter () { }
		protected PagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract int Count { get; }
		public abstract bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object);
		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position) { return null; }
		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) { DestroyItem ((Android.Views.View) container, position, @object); }
		public virtual void DestroyItem (Android.Views.View container, int position, Java.Lang.Object @object) { }
		public virtual int GetItemPosition (Java.Lang.Object @object) { return PositionUnchanged; }
		public virtual Java.Lang.ICharSequence GetPageTitleFormatted (int position) { return null; }
		public virtual void NotifyDataSetChanged () { var h = Changed; if (h != null) h (this, EventArgs.Empty); }
	}

	/// <summary>All pages are instantiated at once into the pager; only the current one is visible.</summary>
	[Register ("android/support/v4/view/ViewPager", DoNotGenerateAcw = true)]
	public partial class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		readonly List<Java.Lang.Object> pages = new List<Java.Lang.Object> ();
		int current;

		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected ViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int OffscreenPageLimit { get; set; } = 1;
		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public PagerAdapter Adapter {
			get { return adapter; }
			set {
				if (adapter != null) {
					adapter.Changed -= Reload;
					for (int i = 0; i < pages.Count; i++)
						adapter.DestroyItem (this, i, pages [i]);
					pages.Clear ();
				}
				adapter = value;
				current = 0;
				if (adapter != null) {
					adapter.Changed += Reload;
					Reload (this, EventArgs.Empty);
				}
			}
		}

		void Reload (object sender, EventArgs e)
		{
			// A page the adapter no longer places (PositionNone) is destroyed, and made again
			// where its position is still counted.
			for (int i = pages.Count - 1; i >= 0; i--) {
				if (adapter.GetItemPosition (pages [i]) != PagerAdapter.PositionNone)
					continue;
				adapter.DestroyItem (this, i, pages [i]);
				if (i < adapter.Count)
					pages [i] = adapter.InstantiateItem (this, i);
				else
					pages.RemoveAt (i);
			}
			for (int i = pages.Count; i < adapter.Count; i++)
				pages.Add (adapter.InstantiateItem (this, i));
			ShowCurrent ();
		}

		public int CurrentItem { get { return current; } set { SetCurrentItem (value, false); } }

		public virtual void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || item < 0 || item >= adapter.Count)
				return;
			bool changed = item != current;
			current = item;
			ShowCurrent ();
			var h = PageSelected;
			if (changed && h != null)
				h (this, new PageSelectedEventArgs (item));
		}

		void ShowCurrent ()
		{
			for (int c = 0; c < ChildCount; c++) {
				var child = GetChildAt (c);
				child.Visibility = adapter != null && current < pages.Count && adapter.IsViewFromObject (child, pages [current]) ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		public virtual bool OnInterceptTouchEvent (MotionEvent ev) { return false; }
		protected virtual bool CanScroll (Android.Views.View v, bool checkV, int dx, int x, int y) { return false; }

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position) { Position = position; }
			public int Position { get; }
		}
	}

	public static class MenuItemCompat
	{
		public static Android.Views.View GetActionView (IMenuItem item) { return item.ActionView; }
		static readonly System.Runtime.CompilerServices.ConditionalWeakTable<IMenuItem, IOnActionExpandListener> expandListeners = new System.Runtime.CompilerServices.ConditionalWeakTable<IMenuItem, IOnActionExpandListener> ();
		public static IMenuItem SetOnActionExpandListener (IMenuItem item, IOnActionExpandListener listener) { expandListeners.AddOrUpdate (item, listener); return item; }
		// A collapsing item tells the listener set for it.
		internal static void Collapsed (IMenuItem item) { if (expandListeners.TryGetValue (item, out var listener)) listener.OnMenuItemActionCollapse (item); }
		public interface IOnActionExpandListener : IJavaObject { bool OnMenuItemActionExpand (IMenuItem item); bool OnMenuItemActionCollapse (IMenuItem item); }
	}

	public static class ViewCompat
	{
		public static void PostInvalidateOnAnimation (Android.Views.View view) { }
	}
}

// Stand-in for the Android host: the support library's app compat activity, action bar, dialogs
// and recycler view (android.support.v7.*). A recycler view binds one holder per item, so every
// item's view is on screen.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V7.App
{
	public static partial class AppCompatDelegate
	{
		public const int ModeNightNo = 1, ModeNightYes = 2, ModeNightAuto = 0, ModeNightFollowSystem = -1;
		public static int DefaultNightMode { get; set; } = ModeNightFollowSystem;
	}

	[Register ("android/support/v7/app/ActionBar", DoNotGenerateAcw = true)]
	public class ActionBar : Java.Lang.Object
	{
		string title;
		/// <summary>The activity's title until one is set here.</summary>
		public string Title { get { return title ?? (Context as Android.App.Activity)?.Title; } set { title = value; } }
		public bool ShowsTitle { get; private set; } = true;
		public string Subtitle { get; set; }
		public bool IsShowing { get; private set; } = true;
		public Android.Views.View CustomView { get; private set; }
		public bool DisplayHomeAsUp { get; private set; }
		public void Show () { IsShowing = true; }
		public void Hide () { IsShowing = false; }
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) { DisplayHomeAsUp = showHomeAsUp; }
		public void SetDisplayShowTitleEnabled (bool showTitle) { ShowsTitle = showTitle; }
		public void SetDisplayShowCustomEnabled (bool showCustom) { }
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable d) { }
		public void SetCustomView (Android.Views.View view) { CustomView = view; }
		public void SetCustomView (int resId) { CustomView = Android.Views.LayoutInflater.From (Context).Inflate (resId, null); }
		internal Android.Content.Context Context;
	}

	[Register ("android/support/v7/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
	{
		ActionBar actionBar;
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ActionBar SupportActionBar { get { return actionBar ?? (actionBar = new ActionBar { Context = this }); } }
		public void SupportInvalidateOptionsMenu () { InvalidateOptionsMenu (); }

		/// <summary>Views are looked up in the content, then in the action bar's custom view.</summary>
		public override Android.Views.View FindViewById (int id)
		{
			return base.FindViewById (id) ?? (actionBar == null || actionBar.CustomView == null ? null : actionBar.CustomView.FindViewById (id));
		}
	}

	[Register ("android/support/v7/app/AppCompatDialog", DoNotGenerateAcw = true)]
	public class AppCompatDialog : Android.App.Dialog
	{
		public AppCompatDialog (Context context) : base (context) { }
		public AppCompatDialog (Context context, int theme) : base (context) { }
		protected AppCompatDialog (Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener) : base (context, cancelable, cancelListener) { }
		protected AppCompatDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/support/v7/app/AlertDialog", DoNotGenerateAcw = true)]
	public class AlertDialog : Android.App.AlertDialog
	{
		protected AlertDialog (Context context) : base (context) { }

		[Register ("android/support/v7/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
		public new class Builder : Java.Lang.Object
		{
			readonly Android.App.AlertDialog.Builder builder;
			public Builder (Context context) { builder = new Android.App.AlertDialog.Builder (new AlertDialog (context)); }
			public Builder SetTitle (string title) { builder.SetTitle (title); return this; }
			public Builder SetTitle (int titleId) { builder.SetTitle (titleId); return this; }
			public Builder SetMessage (string message) { builder.SetMessage (message); return this; }
			public Builder SetMessage (int messageId) { builder.SetMessage (messageId); return this; }
			public Builder SetView (Android.Views.View view) { builder.SetView (view); return this; }
			public Builder SetCancelable (bool cancelable) { builder.SetCancelable (cancelable); return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { builder.SetPositiveButton (text, handler); return this; }
			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) { builder.SetPositiveButton (textId, handler); return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { builder.SetNegativeButton (text, handler); return this; }
			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) { builder.SetNegativeButton (textId, handler); return this; }
			public Builder SetNeutralButton (int textId, EventHandler<DialogClickEventArgs> handler) { builder.SetNeutralButton (textId, handler); return this; }
			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler) { builder.SetItems (items, handler); return this; }
			public AlertDialog Create () { return (AlertDialog) builder.Create (); }
			public AlertDialog Show () { return (AlertDialog) builder.Show (); }
		}
	}
}

namespace Android.Support.V7.Widget
{
	[Register ("android/support/v7/widget/RecyclerView", DoNotGenerateAcw = true)]
	public class RecyclerView : ViewGroup
	{
		public const int ScrollStateIdle = 0, ScrollStateDragging = 1, ScrollStateSettling = 2, NoPosition = -1;

		Adapter adapter;
		LayoutManager layout;
		readonly List<ViewHolder> holders = new List<ViewHolder> ();
		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener> ();

		public RecyclerView (Context context) : base (context) { }
		public RecyclerView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool HasFixedSize { get; set; }
		public Adapter GetAdapter () { return adapter; }
		public LayoutManager GetLayoutManager () { return layout; }
		public void SetLayoutManager (LayoutManager layout) { this.layout = layout; if (layout != null) layout.Recycler = this; }
		public void AddItemDecoration (ItemDecoration decor) { }
		public void AddOnScrollListener (OnScrollListener listener) { scrollListeners.Add (listener); }
		public void RemoveOnScrollListener (OnScrollListener listener) { scrollListeners.Remove (listener); }
		public void ClearOnScrollListeners () { scrollListeners.Clear (); }
		public void SetOnScrollListener (OnScrollListener listener) { scrollListeners.Clear (); if (listener != null) scrollListeners.Add (listener); }
		public void ScrollToPosition (int position) { }
		public ViewHolder FindViewHolderForAdapterPosition (int position) { return holders.FirstOrDefault (h => h.AdapterPosition == position); }

		public void SetAdapter (Adapter adapter)
		{
			if (this.adapter != null)
				this.adapter.Changed -= Rebind;
			this.adapter = adapter;
			if (adapter != null)
				adapter.Changed += Rebind;
			Rebind (this, EventArgs.Empty);
		}

		/// <summary>Creates and binds a holder for every item, in order.</summary>
		void Rebind (object sender, EventArgs e)
		{
			RemoveAllViews ();
			holders.Clear ();
			if (adapter == null)
				return;
			for (int i = 0; i < adapter.ItemCount; i++) {
				var type = adapter.GetItemViewType (i);
				var holder = adapter.OnCreateViewHolder (this, type);
				holder.ItemViewType = type;
				holder.AdapterPosition = i;
				adapter.OnBindViewHolder (holder, i);
				holders.Add (holder);
				if (holder.ItemView.Parent is ViewGroup p)
					p.RemoveView (holder.ItemView);
				AddView (holder.ItemView);
			}
		}

		[Register ("android/support/v7/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
		public abstract class Adapter : Java.Lang.Object
		{
			internal event EventHandler Changed;
			protected Adapter () { }
			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);
			public virtual int GetItemViewType (int position) { return 0; }
			public virtual long GetItemId (int position) { return NoPosition; }
			void Notify () { var h = Changed; if (h != null) h (this, EventArgs.Empty); }
			public void NotifyDataSetChanged () { Notify (); }
			public void NotifyItemChanged (int position) { Notify (); }
			public void NotifyItemRangeInserted (int positionStart, int itemCount) { Notify (); }
		}

		[Register ("android/support/v7/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (Android.Views.View itemView) { ItemView = itemView; }
			protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public Android.Views.View ItemView { get; }
			public int ItemViewType { get; internal set; }
			public int AdapterPosition { get; internal set; } = NoPosition;
		}

		[Register ("android/support/v7/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
		public abstract class LayoutManager : Java.Lang.Object
		{
			internal RecyclerView Recycler;
			protected LayoutManager () { }
			protected LayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public int ItemCount { get { return Recycler == null || Recycler.adapter == null ? 0 : Recycler.adapter.ItemCount; } }
			public int Width { get { return Recycler == null ? 0 : Recycler.Width; } }
			public virtual bool SupportsPredictiveItemAnimations () { return false; }
		}

		[Register ("android/support/v7/widget/RecyclerView$ItemDecoration", DoNotGenerateAcw = true)]
		public abstract class ItemDecoration : Java.Lang.Object { }

		[Register ("android/support/v7/widget/RecyclerView$OnScrollListener", DoNotGenerateAcw = true)]
		public abstract class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrolled (RecyclerView recyclerView, int dx, int dy) { }
			public virtual void OnScrollStateChanged (RecyclerView recyclerView, int newState) { }
		}
	}

	[Register ("android/support/v7/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
	public class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Horizontal = 0, Vertical = 1;
		public LinearLayoutManager (Context context) { }
		public int Orientation { get; set; } = Vertical;
		public bool ReverseLayout { get; set; }
		public bool StackFromEnd { get; set; }
		public int FindFirstVisibleItemPosition () { return ItemCount == 0 ? RecyclerView.NoPosition : 0; }
		public int FindLastVisibleItemPosition () { return ItemCount - 1; }
	}

	[Register ("android/support/v7/widget/GridLayoutManager", DoNotGenerateAcw = true)]
	public class GridLayoutManager : LinearLayoutManager
	{
		public GridLayoutManager (Context context, int spanCount) : base (context) { SpanCount = spanCount; }
		public int SpanCount { get; set; }
		public SpanSizeLookup SpanSizeLookupValue { get; private set; }
		public void SetSpanSizeLookup (SpanSizeLookup spanSizeLookup) { SpanSizeLookupValue = spanSizeLookup; }

		[Register ("android/support/v7/widget/GridLayoutManager$SpanSizeLookup", DoNotGenerateAcw = true)]
		public abstract class SpanSizeLookup : Java.Lang.Object
		{
			public abstract int GetSpanSize (int position);
		}
	}

	[Register ("android/support/v7/widget/DividerItemDecoration", DoNotGenerateAcw = true)]
	public class DividerItemDecoration : RecyclerView.ItemDecoration
	{
		public const int Horizontal = 0, Vertical = 1;
		public DividerItemDecoration (Context context, int orientation) { }
	}

	[Register ("android/support/v7/widget/Toolbar", DoNotGenerateAcw = true)]
	public partial class Toolbar : ViewGroup
	{
		public Toolbar (Context context) : base (context) { }
		public Toolbar (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public int PopupTheme { get; set; }
		public void SetNavigationIcon (int resId) { }
		public void SetNavigationOnClickListener (Android.Views.View.IOnClickListener listener) { }
	}

	[Register ("android/support/v7/widget/SwitchCompat", DoNotGenerateAcw = true)]
	public class SwitchCompat : Android.Widget.CompoundButton
	{
		public SwitchCompat (Context context) : base (context) { }
		public SwitchCompat (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	[Register ("android/support/v7/widget/AppCompatEditText", DoNotGenerateAcw = true)]
	public partial class AppCompatEditText : Android.Widget.EditText
	{
		public AppCompatEditText (Context context) : base (context) { }
		public AppCompatEditText (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected AppCompatEditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

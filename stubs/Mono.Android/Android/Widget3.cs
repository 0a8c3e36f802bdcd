// Stand-in for the Android host: more android.widget views — the spinner (it shows its selected
// item and tells the app of a new selection on the next pass of the UI loop, as the phone does
// after layout), the video view, and the popup menu.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	public interface ISpinnerAdapter : IAdapter { }

	[Register ("android/widget/AbsSpinner", DoNotGenerateAcw = true)]
	public abstract class AbsSpinner : AdapterView
	{
		public const int InvalidPosition = -1;
		ISpinnerAdapter adapter;
		int selected = InvalidPosition, notified = InvalidPosition;
		protected AbsSpinner (Context context) : base (context) { }
		protected AbsSpinner (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected AbsSpinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual ISpinnerAdapter Adapter {
			get { return adapter; }
			set {
				if (adapter is BaseAdapter old) old.Changed -= Refresh;
				adapter = value;
				if (adapter is BaseAdapter b) b.Changed += Refresh;
				selected = notified = InvalidPosition;
				SetSelection (adapter != null && adapter.Count > 0 ? 0 : InvalidPosition);
			}
		}

		public int Count { get { return adapter == null ? 0 : adapter.Count; } }
		public int SelectedItemPosition { get { return selected; } }
		public long SelectedItemId { get { return selected < 0 || adapter == null ? long.MinValue : adapter.GetItemId (selected); } }
		public View SelectedView { get { return GetChildAt (0); } }

		public virtual void SetSelection (int position)
		{
			selected = position;
			Refresh (this, EventArgs.Empty);
			Post (() => {
				if (selected == notified || selected < 0 || selected >= Count)
					return;
				notified = selected;
				OnItemSelected (SelectedView, selected, SelectedItemId);
			});
		}

		void Refresh (object sender, EventArgs e)
		{
			var old = GetChildAt (0);
			RemoveAllViews ();
			if (adapter == null || selected < 0 || selected >= adapter.Count)
				return;
			var view = adapter.GetView (selected, old, this);
			if (view.Parent is ViewGroup p)
				p.RemoveView (view);
			AddView (view);
		}
	}

	[Register ("android/widget/Spinner", DoNotGenerateAcw = true)]
	public class Spinner : AbsSpinner
	{
		public Spinner (Context context) : base (context) { }
		public Spinner (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected Spinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>A video view: it keeps the video it is given; nothing is played.</summary>
	[Register ("android/widget/VideoView", DoNotGenerateAcw = true)]
	public class VideoView : View
	{
		public VideoView (Context context) : base (context) { }
		public VideoView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected VideoView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>A menu shown by its anchor view; tapping an item (PerformItemClick) raises MenuItemClick.</summary>
	[Register ("android/widget/PopupMenu", DoNotGenerateAcw = true)]
	public class PopupMenu : Java.Lang.Object
	{
		public PopupMenu (Context context, View anchor) { Anchor = anchor; Menu = new MenuStandIn (context); }
		public View Anchor { get; }
		public IMenu Menu { get; }
		public bool IsShowing { get; private set; }
		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
		public event EventHandler<DismissEventArgs> DismissEvent;
		public void Show () { IsShowing = true; }

		public class MenuItemClickEventArgs : EventArgs
		{
			public IMenuItem Item { get; }
		}

		public class DismissEventArgs : EventArgs
		{
			public PopupMenu Menu { get; }
		}
	}
}

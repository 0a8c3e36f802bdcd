// Stand-in for the Android host: options and context menus, filled from the projects' menu files,
// and the window an activity shows its content in.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
	public interface IMenu : IJavaObject
	{
		IMenuItem Add (string title);
		IMenuItem Add (int groupId, int itemId, int order, string title);
		IMenuItem Add (int groupId, int itemId, int order, int titleRes);
		IMenuItem FindItem (int id);
		IMenuItem GetItem (int index);
		int Size ();
		void Clear ();
		void RemoveItem (int id);
	}

	public interface IContextMenu : IMenu
	{
		IContextMenu SetHeaderTitle (string title);
		IContextMenu SetHeaderTitle (int titleRes);
	}

	public interface IContextMenuContextMenuInfo : IJavaObject { }

	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		int GroupId { get; }
		string TitleFormatted { get; }
		bool IsVisible { get; }
		bool IsChecked { get; }
		View ActionView { get; }
		IMenuItemOnMenuItemClickListener ClickListener { get; }
		IMenuItem SetVisible (bool visible);
		IMenuItem SetEnabled (bool enabled);
		IMenuItem SetChecked (bool isChecked);
		IMenuItem SetTitle (string title);
		IMenuItem SetIcon (int iconRes);
		IMenuItem SetIcon (Drawable icon);
		IMenuItem SetShowAsActionFlags (ShowAsAction actionEnum);
		void SetShowAsAction (ShowAsAction actionEnum);
		IMenuItem SetActionView (View view);
		IMenuItem SetOnMenuItemClickListener (IMenuItemOnMenuItemClickListener listener);
		bool ExpandActionView ();
		bool CollapseActionView ();
	}

	public interface IMenuItemOnMenuItemClickListener : IJavaObject { bool OnMenuItemClick (IMenuItem item); }
	public interface IMenuItemOnActionExpandListener : IJavaObject { bool OnMenuItemActionExpand (IMenuItem item); bool OnMenuItemActionCollapse (IMenuItem item); }

	[Flags]
	public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4, CollapseActionView = 8 }

	public static class Menu
	{
		public const int None = 0, First = 1;
	}

	/// <summary>A menu's items, in order; the host reads them and taps one by its id.</summary>
	sealed class MenuStandIn : Java.Lang.Object, IContextMenu
	{
		readonly Context context;
		readonly List<IMenuItem> items = new List<IMenuItem> ();
		public MenuStandIn (Context context) { this.context = context; }
		public string HeaderTitle { get; private set; }

		public IMenuItem Add (string title) { return Add (0, 0, 0, title); }
		public IMenuItem Add (int groupId, int itemId, int order, string title) { var item = new Item (groupId, itemId, title); items.Add (item); return item; }
		public IMenuItem Add (int groupId, int itemId, int order, int titleRes) { return Add (groupId, itemId, order, context.GetString (titleRes)); }
		public IMenuItem FindItem (int id) { return items.FirstOrDefault (i => i.ItemId == id); }
		public IMenuItem GetItem (int index) { return items [index]; }
		public int Size () { return items.Count; }
		public void Clear () { items.Clear (); }
		public void RemoveItem (int id) { items.RemoveAll (i => i.ItemId == id); }
		public IContextMenu SetHeaderTitle (string title) { HeaderTitle = title; return this; }
		public IContextMenu SetHeaderTitle (int titleRes) { return SetHeaderTitle (context.GetString (titleRes)); }

		sealed class Item : Java.Lang.Object, IMenuItem
		{
			public Item (int groupId, int itemId, string title) { GroupId = groupId; ItemId = itemId; TitleFormatted = title; }
			public int ItemId { get; }
			public int GroupId { get; }
			public string TitleFormatted { get; private set; }
			public bool IsVisible { get; private set; } = true;
			public bool IsEnabled { get; private set; } = true;
			public bool IsChecked { get; private set; }
			public View ActionView { get; private set; }
			public IMenuItemOnMenuItemClickListener ClickListener { get; private set; }
			public IMenuItem SetVisible (bool visible) { IsVisible = visible; return this; }
			public IMenuItem SetEnabled (bool enabled) { IsEnabled = enabled; return this; }
			public IMenuItem SetChecked (bool isChecked) { IsChecked = isChecked; return this; }
			public IMenuItem SetTitle (string title) { TitleFormatted = title; return this; }
			public IMenuItem SetIcon (int iconRes) { return this; }
			public IMenuItem SetIcon (Drawable icon) { return this; }
			public IMenuItem SetShowAsActionFlags (ShowAsAction actionEnum) { return this; }
			public void SetShowAsAction (ShowAsAction actionEnum) { }
			public IMenuItem SetActionView (View view) { ActionView = view; return this; }
			public IMenuItem SetOnMenuItemClickListener (IMenuItemOnMenuItemClickListener listener) { ClickListener = listener; return this; }
			public bool ExpandActionView () { return ActionView != null; }
			public bool CollapseActionView ()
			{
				if (ActionView == null)
					return false;
				Android.Support.V4.View.MenuItemCompat.Collapsed (this);
				return true;
			}
			public override string ToString () { return TitleFormatted; }
		}
	}

	[Register ("android/view/MenuInflater", DoNotGenerateAcw = true)]
	public class MenuInflater : Java.Lang.Object
	{
		readonly Context context;
		public MenuInflater (Context context) { this.context = context; }

		/// <summary>Adds the items of menu/&lt;name&gt;.xml, with their ids, titles and action views.</summary>
		public void Inflate (int menuRes, IMenu menu)
		{
			var entry = ResourceTable.Find (menuRes);
			var doc = ResourceTable.Open (entry.Assembly, "menu/" + entry.Name + ".xml");
			if (doc == null)
				throw new Resources.NotFoundException ("menu/" + entry.Name);
			foreach (var e in doc.Root.Descendants ().Where (x => x.Name.LocalName == "item")) {
				var id = e.Attributes ().FirstOrDefault (a => a.Name.LocalName == "id");
				var title = e.Attributes ().FirstOrDefault (a => a.Name.LocalName == "title");
				var text = title == null ? "" : ResourceTable.Text (context.Resources, title.Value);
				var item = menu.Add (0, id == null ? 0 : ResourceTable.IdOf ("Id", id.Value.Substring (id.Value.IndexOf ('/') + 1)), 0, text);
				var actionViewClass = e.Attributes ().FirstOrDefault (a => a.Name.LocalName == "actionViewClass");
				if (actionViewClass != null)
					item.SetActionView ((View) Activator.CreateInstance (LayoutInflater.FindViewType (actionViewClass.Value), context));
			}
		}
	}

	[Flags]
	public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, DrawsSystemBarBackgrounds = unchecked ((int) 0x80000000), TranslucentStatus = 67108864, Secure = 8192 }
	public enum WindowFeatures { NoTitle = 1, ActionBarOverlay = 9 }

	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public class Window : Java.Lang.Object
	{
		readonly Context context;
		/// <summary>The decor view is also the content frame (android.R.id.content) that holds the content view.</summary>
		internal Window (Context context) { this.context = context; DecorView = new Android.Widget.FrameLayout (context) { Id = Android.Resource.Id.Content }; }
		public View DecorView { get; }
		public WindowManagerFlags Flags { get; private set; }
		public int StatusBarColor { get; private set; }
		public void AddFlags (WindowManagerFlags flags) { Flags |= flags; }
		public bool RequestFeature (WindowFeatures featureId) { return true; }
		public void SetStatusBarColor (Android.Graphics.Color color) { StatusBarColor = color; }
		public void SetLayout (int width, int height) { }
	}

	public interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	public enum SurfaceOrientation { Rotation0 = 0, Rotation90 = 1, Rotation180 = 2, Rotation270 = 3 }

	[Register ("android/view/Display", DoNotGenerateAcw = true)]
	public class Display : Java.Lang.Object
	{
		public SurfaceOrientation Rotation { get { return SurfaceOrientation.Rotation0; } }
		public int Width { get { return 1080; } }
		public int Height { get { return 1920; } }
		public void GetMetrics (Android.Util.DisplayMetrics outMetrics) { }
		public void GetSize (Android.Graphics.Point outSize) { outSize.X = 1080; outSize.Y = 1920; }
	}

	sealed class WindowManagerStandIn : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display ();
	}
}

namespace Android.Graphics
{
	[Register ("android/graphics/Point", DoNotGenerateAcw = true)]
	public class Point : Java.Lang.Object
	{
		public Point () { }
		public int X { get; set; }
		public int Y { get; set; }
	}
}

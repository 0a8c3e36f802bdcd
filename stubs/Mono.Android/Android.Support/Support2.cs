// Stand-in for the Android host: more of the Android support libraries — notifications (built into
// the platform's Notification and posted through the device's NotificationManager), the list popup,
// BuildCompat, keyboard content (v13 input method), the item touch helper and the v7 preference manager.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Support.V4.App
{
	[Register ("android/support/v4/app/NotificationCompat", DoNotGenerateAcw = true)]
	public class NotificationCompat : Java.Lang.Object
	{

		[Register ("android/support/v4/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly Android.App.Notification notification = new Android.App.Notification ();
			public Builder (Context context, string channelId) { Context = context; ChannelId = channelId; }
			public Context Context { get; }
			public string ChannelId { get; }
			public string Ticker { get; private set; }
			public int SmallIcon { get; private set; }
			public int Color { get; private set; }
			public int Priority { get; private set; }
			public string Category { get; private set; }
			public int Defaults { get; private set; }
			public int LightArgb { get; private set; }
			public Style Style { get; private set; }
			public Builder SetContentTitle (string title) { notification.Title = title; return this; }
			public Builder SetContentText (string text) { notification.Text = text; return this; }
			public Builder SetContentIntent (Android.App.PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Builder SetTicker (string tickerText) { Ticker = tickerText; return this; }
			public Builder SetSmallIcon (int icon) { SmallIcon = icon; return this; }
			public Builder SetColor (int argb) { Color = argb; return this; }
			public Builder SetPriority (int pri) { Priority = pri; return this; }
			public Builder SetCategory (string category) { Category = category; return this; }
			public Builder SetOnlyAlertOnce (bool onlyAlertOnce) { notification.OnlyAlertOnce = onlyAlertOnce; return this; }
			public Builder SetDefaults (int defaults) { Defaults = defaults; return this; }
			public Builder SetLights (int argb, int onMs, int offMs) { LightArgb = argb; return this; }
			public Builder SetStyle (Style style) { Style = style; return this; }
			public Builder Extend (IExtender extender) { return extender.Extend (this); }
			/// <summary>The notification: a big-text style's title and text stand for the expanded view.</summary>
			public Android.App.Notification Build ()
			{
				if (Style is BigTextStyle big) {
					notification.Title = big.BigContentTitle ?? notification.Title;
					notification.Text = big.Text ?? notification.Text;
				}
				return notification;
			}
		}

		[Register ("android/support/v4/app/NotificationCompat$Style", DoNotGenerateAcw = true)]
		public abstract class Style : Java.Lang.Object { }

		[Register ("android/support/v4/app/NotificationCompat$BigTextStyle", DoNotGenerateAcw = true)]
		public class BigTextStyle : Style
		{
			public string BigContentTitle { get; private set; }
			public string Text { get; private set; }
			public BigTextStyle SetBigContentTitle (string title) { BigContentTitle = title; return this; }
			public BigTextStyle BigText (string cs) { Text = cs; return this; }
		}

		[Register ("android/support/v4/app/NotificationCompat$Extender", "", "Android.Support.V4.App.NotificationCompat/IExtenderInvoker")]
		public interface IExtender : IJavaObject { Builder Extend (Builder builder); }

		/// <summary>What a watch shows; the stand-in has no watch, so it only keeps it.</summary>
		[Register ("android/support/v4/app/NotificationCompat$WearableExtender", DoNotGenerateAcw = true)]
		public sealed class WearableExtender : Java.Lang.Object, IExtender
		{
			public Android.Graphics.Bitmap Background { get; private set; }
			public WearableExtender SetBackground (Android.Graphics.Bitmap background) { Background = background; return this; }
			public Builder Extend (Builder builder) { return builder; }
		}
	}

	[Register ("android/support/v4/app/NotificationManagerCompat", DoNotGenerateAcw = true)]
	public sealed class NotificationManagerCompat : Java.Lang.Object
	{
		readonly Android.App.NotificationManager manager;
		NotificationManagerCompat (Android.App.NotificationManager manager) { this.manager = manager; }
		public static NotificationManagerCompat From (Context context) { return new NotificationManagerCompat ((Android.App.NotificationManager) context.GetSystemService (Context.NotificationService)); }
		public void Notify (int id, Android.App.Notification notification) { manager.Notify (id, notification); }
		public void Cancel (int id) { manager.Cancel (id); }
	}
}

namespace Android.Support.V4.OS
{
	public static class BuildCompat
	{
		public static bool IsAtLeastNMR1 { get { return Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.NMr1; } }
	}
}

namespace Android.Views.InputMethods
{
	public partial class EditorInfo
	{
		public string[] ContentMimeTypes { get; set; }
	}
}

namespace Android.Support.V13.View.Inputmethod
{
	public static class EditorInfoCompat
	{
		public static void SetContentMimeTypes (Android.Views.InputMethods.EditorInfo editorInfo, string[] contentMimeTypes) { editorInfo.ContentMimeTypes = contentMimeTypes; }
	}

	/// <summary>Content a keyboard commits (an image or GIF), with the temporary read grant the keyboard may give.</summary>
	[Register ("android/support/v13/view/inputmethod/InputContentInfoCompat", DoNotGenerateAcw = true)]
	public sealed class InputContentInfoCompat : Java.Lang.Object
	{
		public Android.Net.Uri ContentUri { get; }
		public ClipDescription Description { get; }
		public bool HasPermission { get; private set; }
		public void RequestPermission () { HasPermission = true; }
		public void ReleasePermission () { HasPermission = false; }
	}

	public static class InputConnectionCompat
	{
		public const int InputContentGrantReadUriPermission = 1;

		[Register ("android/support/v13/view/inputmethod/InputConnectionCompat$OnCommitContentListener", "", "Android.Support.V13.View.Inputmethod.InputConnectionCompat/IOnCommitContentListenerInvoker")]
		public interface IOnCommitContentListener : IJavaObject { bool OnCommitContent (InputContentInfoCompat inputContentInfo, int flags, Android.OS.Bundle opts); }

		public static Android.Views.InputMethods.IInputConnection CreateWrapper (Android.Views.InputMethods.IInputConnection inputConnection, Android.Views.InputMethods.EditorInfo editorInfo, IOnCommitContentListener onCommitContentListener)
		{
			if (inputConnection == null) throw new Java.Lang.IllegalArgumentException ("inputConnection must be non-null");
			return new Wrapper (inputConnection, editorInfo, onCommitContentListener);
		}

		sealed class Wrapper : Java.Lang.Object, Android.Views.InputMethods.IInputConnection
		{
			public Wrapper (Android.Views.InputMethods.IInputConnection target, Android.Views.InputMethods.EditorInfo editorInfo, IOnCommitContentListener listener) { Target = target; EditorInfo = editorInfo; Listener = listener; }
			public Android.Views.InputMethods.IInputConnection Target { get; }
			public Android.Views.InputMethods.EditorInfo EditorInfo { get; }
			public IOnCommitContentListener Listener { get; }
		}
	}
}

namespace Android.Support.V7.Widget
{
	/// <summary>A list shown under its anchor view. Show fills ListView from the adapter; tapping
	/// one of its items (ListView.PerformItemClick) reaches the item click listener.</summary>
	[Register ("android/support/v7/widget/ListPopupWindow", DoNotGenerateAcw = true)]
	public class ListPopupWindow : Java.Lang.Object
	{
		readonly Context context;
		Android.Widget.IListAdapter adapter;
		Android.Widget.AdapterView.IOnItemClickListener itemClickListener;
		public ListPopupWindow (Context context) { this.context = context; }
		public Android.Views.View AnchorView { get; set; }
		public int Width { get; set; } = Android.Views.ViewGroup.LayoutParams.WrapContent;
		public int Height { get; set; } = Android.Views.ViewGroup.LayoutParams.WrapContent;
		public int HorizontalOffset { get; set; }
		public int VerticalOffset { get; set; }
		public bool Modal { get; set; }
		public bool IsShowing { get; private set; }
		public Android.Widget.ListView ListView { get; private set; }
		public event EventHandler DismissEvent;
		public void SetAdapter (Android.Widget.IListAdapter adapter) { this.adapter = adapter; if (ListView != null) ListView.Adapter = adapter; }
		public void SetOnItemClickListener (Android.Widget.AdapterView.IOnItemClickListener clickListener) { itemClickListener = clickListener; }
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable d) { }
		// The list shows over the screen as a dialog does, and goes with a tap outside it (back).
		Android.App.Dialog shown;
		public void Show ()
		{
			if (ListView == null) {
				ListView = new Android.Widget.ListView (context);
				ListView.ItemClick += (s, e) => { if (itemClickListener != null) itemClickListener.OnItemClick (e.Parent, e.View, e.Position, e.Id); };
				shown = new Android.App.Dialog (context);
				shown.SetContentView (ListView);
				shown.DismissEvent += (s, e) => Dismiss ();
			}
			ListView.Adapter = adapter;
			IsShowing = true;
			shown.Show ();
		}
		public void Dismiss () { if (!IsShowing) return; IsShowing = false; shown.Dismiss (); var h = DismissEvent; if (h != null) h (this, EventArgs.Empty); }
	}
}

namespace Android.Support.V7.Widget.Helper
{
	/// <summary>Swipe and drag support for a recycler view; the stand-in has no touch gestures, so it only attaches.</summary>
	[Register ("android/support/v7/widget/helper/ItemTouchHelper", DoNotGenerateAcw = true)]
	public class ItemTouchHelper : RecyclerView.ItemDecoration
	{

		[Register ("android/support/v7/widget/helper/ItemTouchHelper$Callback", DoNotGenerateAcw = true)]
		public abstract class Callback : Java.Lang.Object { }
	}
}

namespace Android.Support.V7.Preferences
{
	[Register ("android/support/v7/preference/PreferenceManager", DoNotGenerateAcw = true)]
	public class PreferenceManager : Java.Lang.Object
	{
		PreferenceManager () { }
		/// <summary>The same file as the platform's default preferences.</summary>
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) { return Android.Preferences.PreferenceManager.GetDefaultSharedPreferences (context); }
	}
}

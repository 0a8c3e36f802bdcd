// Stand-in for the Android host: more members of text views, web settings, the network and the
// toolbar that the app calls; they keep the state they are given.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
	public partial class TextView
	{
		public Android.Text.Util.MatchOptions AutoLinkMask { get; set; }
		public bool TextIsSelectable { get; private set; }
		public bool AllCaps { get; private set; }
		public Android.Graphics.Color LinkTextColor { get; private set; }
		/// <summary>The text as an editable: edits to it change the view's text.</summary>
		public Android.Text.IEditable EditableText { get { return new Editable (this); } }
		public void SetTextIsSelectable (bool selectable) { TextIsSelectable = selectable; }
		public void SetAllCaps (bool allCaps) { AllCaps = allCaps; }
		public void SetLinkTextColor (Android.Graphics.Color color) { LinkTextColor = color; }

		internal sealed class Editable : Android.Text.SpannableStringBuilder, Android.Text.IEditable
		{
			readonly TextView view;
			public Editable (TextView view) : base (view.Text ?? "") { this.view = view; }
			public new Android.Text.SpannableStringBuilder Insert (int where, string text) { base.Insert (where, text); view.Text = ToString (); return this; }
			Android.Text.IEditable Android.Text.IEditable.Insert (int where, Java.Lang.ICharSequence text) { return Insert (where, text == null ? "" : text.ToString ()); }
			Android.Text.IEditable Android.Text.IEditable.Replace (int st, int en, Java.Lang.ICharSequence text) { Replace (st, en, text); view.Text = ToString (); return this; }
		}
	}
}

namespace Android.Webkit
{
	public enum CacheModes { Default = -1, NoCache = 2, CacheElseNetwork = 1, CacheOnly = 3 }

	public partial class WebSettings
	{
		public CacheModes CacheMode { get; set; } = CacheModes.Default;
		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 8.0)";
		public ZoomDensity DefaultZoom { get; set; } = ZoomDensity.Medium;

		[Register ("android/webkit/WebSettings$ZoomDensity", DoNotGenerateAcw = true)]
		public sealed class ZoomDensity : Java.Lang.Enum
		{
			ZoomDensity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static ZoomDensity Far { get; } = new ZoomDensity ();
			public static ZoomDensity Medium { get; } = new ZoomDensity ();
			public static ZoomDensity Close { get; } = new ZoomDensity ();
		}
	}
}

namespace Android.Net
{
	public partial class NetworkInfo
	{
		/// <summary>The stand-in device is at home unless the host's network broadcast says it roams.</summary>
		public bool IsRoaming { get; internal set; }
	}
}

namespace Android.Support.V7.Widget
{
	public partial class Toolbar
	{
		Android.Views.IMenu menu;
		public Android.Views.IMenu Menu { get { return menu ?? (menu = new Android.Views.MenuStandIn (Context)); } }
	}
}

namespace Java.Lang
{
	public static partial class JavaSystem
	{
		/// <summary>Ends the app's process; the host records it rather than stopping.</summary>
		public static void Exit (int status) { Host.Record ("exit: " + status); }
	}
}

// Stand-in for the Android host: dialogs. A shown dialog is kept on screen (Dialog.Showing) until
// it is dismissed, so the host can read it and press its buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		static readonly List<Dialog> showing = new List<Dialog> ();

		public Dialog (Context context) { Context = context; }
		protected Dialog (Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener) : this (context) { Cancelable = cancelable; }
		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>The dialogs on screen, the top one last.</summary>
		public static IList<Dialog> Showing { get { lock (showing) return showing.ToArray (); } }

		public Context Context { get; }
		public Android.Views.Window Window { get { return window ?? (window = new Android.Views.Window (Context)); } }
		Android.Views.Window window;
		public bool Cancelable { get; private set; } = true;
		public string Title { get; private set; }
		public View ContentView { get; private set; }

		public event EventHandler CancelEvent;
		public event EventHandler DismissEvent;
		public event EventHandler ShowEvent;

		public void SetTitle (string title) { Title = title; }
		public void SetTitle (int titleId) { Title = Context.GetString (titleId); }
		public void SetCancelable (bool flag) { Cancelable = flag; }
		public void SetCanceledOnTouchOutside (bool cancel) { }
		public void SetContentView (View view) { ContentView = view; }
		public void SetContentView (int layoutResID) { ContentView = LayoutInflater.From (Context).Inflate (layoutResID, null); }
		public T FindViewById<T> (int id) where T : View { return ContentView == null ? null : ContentView.FindViewById<T> (id); }

		public virtual void Show ()
		{
			lock (showing)
				if (!showing.Contains (this))
					showing.Add (this);
			var h = ShowEvent;
			if (h != null) h (this, EventArgs.Empty);
		}

		public void Hide () { }

		public virtual void Dismiss ()
		{
			bool was;
			lock (showing)
				was = showing.Remove (this);
			var h = DismissEvent;
			if (was && h != null) h (this, EventArgs.Empty);
		}

		public void Cancel ()
		{
			var h = CancelEvent;
			if (h != null) h (this, EventArgs.Empty);
			Dismiss ();
		}
	}

	[Register ("android/app/ProgressDialog", DoNotGenerateAcw = true)]
	public partial class ProgressDialog : AlertDialog
	{
		public ProgressDialog (Context context) : base (context) { }
		public bool Indeterminate { get; set; }
	}

	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public class AlertDialog : Dialog
	{
		internal readonly Dictionary<DialogButtonType, Tuple<string, EventHandler<DialogClickEventArgs>>> Buttons = new Dictionary<DialogButtonType, Tuple<string, EventHandler<DialogClickEventArgs>>> ();
		/// <summary>The list the dialog shows, when it was given one.</summary>
		public string[] Items { get; internal set; }
		internal EventHandler<DialogClickEventArgs> ItemsHandler;

		protected internal AlertDialog (Context context) : base (context) { }

		public string Message { get; private set; }
		public void SetMessage (string message) { Message = message; }
		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler) { Buttons [(DialogButtonType) whichButton] = Tuple.Create (text, handler); }

		/// <summary>Presses one of the dialog's buttons, or taps one of its list items, as a user would.</summary>
		public void Press (DialogButtonType button)
		{
			Tuple<string, EventHandler<DialogClickEventArgs>> b;
			if (Buttons.TryGetValue (button, out b) && b.Item2 != null)
				b.Item2 (this, new DialogClickEventArgs ((int) button));
			Dismiss ();
		}

		public void PressItem (int which)
		{
			if (ItemsHandler != null)
				ItemsHandler (this, new DialogClickEventArgs (which));
			Dismiss ();
		}

		[Register ("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;
			public Builder (Context context) { dialog = new AlertDialog (context); }
			/// <summary>Fills the given dialog: the support library's builder hands in its own kind.</summary>
			internal Builder (AlertDialog dialog) { this.dialog = dialog; }
			string Text (int id) { return dialog.Context.GetString (id); }
			public Builder SetTitle (string title) { dialog.SetTitle (title); return this; }
			public Builder SetTitle (int titleId) { dialog.SetTitle (titleId); return this; }
			public Builder SetMessage (string message) { dialog.SetMessage (message); return this; }
			public Builder SetMessage (int messageId) { dialog.SetMessage (Text (messageId)); return this; }
			public Builder SetView (View view) { dialog.SetContentView (view); return this; }
			public Builder SetCancelable (bool cancelable) { dialog.SetCancelable (cancelable); return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton ((int) DialogButtonType.Positive, text, handler); return this; }
			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton (Text (textId), handler); }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton ((int) DialogButtonType.Negative, text, handler); return this; }
			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) { return SetNegativeButton (Text (textId), handler); }
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton ((int) DialogButtonType.Neutral, text, handler); return this; }
			public Builder SetNeutralButton (int textId, EventHandler<DialogClickEventArgs> handler) { return SetNeutralButton (Text (textId), handler); }
			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler) { dialog.Items = items; dialog.ItemsHandler = handler; return this; }
			public AlertDialog Create () { return dialog; }
			public AlertDialog Show () { dialog.Show (); return dialog; }
		}
	}

	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }
}

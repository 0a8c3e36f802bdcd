// Stand-in for the Android host: android.content, as plain managed classes that keep their state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0, Append = 32768 }

	[Flags]
	public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x4000000, SingleTop = 0x20000000, NoHistory = 0x40000000, ClearTask = 0x8000, GrantReadUriPermission = 1, NoAnimation = 0x10000, ReorderToFront = 0x20000, ExcludeFromRecents = 0x800000, MultipleTask = 0x8000000 }

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm", ClipboardService = "clipboard", ConnectivityService = "connectivity",
			InputMethodService = "input_method", LayoutInflaterService = "layout_inflater", NotificationService = "notification",
			PowerService = "power", TelephonyService = "phone", VibratorService = "vibrator",
			WifiService = "wifi", WindowService = "window", AudioService = "audio", DownloadService = "download";

		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Context ApplicationContext { get { return Android.App.Application.Context; } }
		public virtual Android.Content.Res.Resources Resources { get { return Android.Content.Res.Resources.System; } }
		public virtual string PackageName { get { return Android.App.Application.PackageNameOf (this); } }
		public virtual ContentResolver ContentResolver { get { return ContentResolver.Instance; } }

		public string GetString (int resId) { return Resources.GetString (resId); }
		public string GetString (int resId, params Java.Lang.Object[] formatArgs) { return Resources.GetString (resId, formatArgs); }

		public virtual Java.Lang.Object GetSystemService (string name) { return SystemServices.Get (this, name); }

		public virtual void StartActivity (Intent intent) { Android.App.Activity.Start (this, intent, -1); }
		public void StartActivity (Type type) { StartActivity (new Intent (this, type)); }

		public virtual void SendBroadcast (Intent intent) { BroadcastReceiver.Deliver (this, intent); }
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) { BroadcastReceiver.Register (receiver, filter); return null; }
		public virtual void UnregisterReceiver (BroadcastReceiver receiver) { BroadcastReceiver.Unregister (receiver); }

		public virtual ComponentName StartService (Intent service) { return Android.App.Service.Start (this, service); }

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) { return SharedPreferences.Open (name); }

		public virtual Java.IO.File FilesDir { get { return Dir ("files"); } }
		public Android.Content.Res.AssetManager Assets { get { return Android.Content.Res.AssetManager.Instance; } }
		public virtual Java.IO.File CacheDir { get { return Dir ("cache"); } }
		public virtual Java.IO.File GetFileStreamPath (string name) { return new Java.IO.File (Path.Combine (FilesDir.Path, name)); }

		internal static Java.IO.File Dir (string name, bool shared = false)
		{
			var path = Path.Combine (shared ? Host.DataDirectory : Host.AppDirectory, name);
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls) { PackageName = pkg; ClassName = cls; }
		public ComponentName (Context pkg, Type cls) : this (pkg == null ? null : pkg.PackageName, cls.FullName) { }
		public string PackageName { get; }
		public string ClassName { get; }
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN", ActionView = "android.intent.action.VIEW",
			ActionSend = "android.intent.action.SEND", ActionSendto = "android.intent.action.SENDTO",
			ActionSendMultiple = "android.intent.action.SEND_MULTIPLE", ActionGetContent = "android.intent.action.GET_CONTENT",
			ActionPick = "android.intent.action.PICK", ActionCall = "android.intent.action.CALL",
			ActionScreenOn = "android.intent.action.SCREEN_ON", ActionScreenOff = "android.intent.action.SCREEN_OFF",
			ActionAirplaneModeChanged = "android.intent.action.AIRPLANE_MODE", ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED",
			ActionBootCompleted = "android.intent.action.BOOT_COMPLETED", ActionDial = "android.intent.action.DIAL",
			CategoryDefault = "android.intent.category.DEFAULT", CategoryLauncher = "android.intent.category.LAUNCHER",
			CategoryBrowsable = "android.intent.category.BROWSABLE", CategoryOpenable = "android.intent.category.OPENABLE",
			ExtraStream = "android.intent.extra.STREAM", ExtraText = "android.intent.extra.TEXT",
			ExtraEmail = "android.intent.extra.EMAIL", ExtraSubject = "android.intent.extra.SUBJECT",
			ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE", ExtraTitle = "android.intent.extra.TITLE";

		readonly List<string> categories = new List<string> ();

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { Component = new ComponentName (packageContext, type); }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public string Scheme { get { return Data == null ? null : Data.Scheme; } }
		public ComponentName Component { get; set; }
		public ActivityFlags Flags { get; set; }
		public ICollection<string> Categories { get { return categories; } }
		public ClipData ClipData { get; set; }
		/// <summary>The extras; null until one is put, as on a phone.</summary>
		public Android.OS.Bundle Extras { get; private set; }

		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; Type = null; return this; }
		public Intent SetType (string type) { Type = type; Data = null; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent SetClass (Context packageContext, Type cls) { Component = new ComponentName (packageContext, cls); return this; }
		public Intent SetClassName (string packageName, string className) { Component = new ComponentName (packageName, className); return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent AddCategory (string category) { categories.Add (category); return this; }

		Android.OS.Bundle Put () { return Extras ?? (Extras = new Android.OS.Bundle ()); }
		public Intent PutExtra (string name, string value) { Put ().Put (name, value); return this; }
		public Intent PutExtra (string name, bool value) { Put ().Put (name, value); return this; }
		public Intent PutExtra (string name, int value) { Put ().Put (name, value); return this; }
		public Intent PutExtra (string name, double value) { Put ().Put (name, value); return this; }
		public Intent PutExtra (string name, byte[] value) { Put ().Put (name, value); return this; }
		public Intent PutExtra (string name, string[] value) { Put ().Put (name, value); return this; }
		public Intent PutExtra (string name, Android.OS.IParcelable value) { Put ().Put (name, value); return this; }
		public Intent PutExtra (string name, Android.OS.Bundle value) { Put ().Put (name, value); return this; }
		public Intent PutParcelableArrayListExtra (string name, IList<Android.OS.IParcelable> value) { Put ().Put (name, value); return this; }
		public Intent PutExtras (Android.OS.Bundle extras) { Put ().PutAll (extras); return this; }
		public void RemoveExtra (string name) { if (Extras != null) Extras.Remove (name); }
		public bool HasExtra (string name) { return Extras != null && Extras.ContainsKey (name); }

		public string GetStringExtra (string name) { return Extras == null ? null : Extras.GetString (name); }
		public bool GetBooleanExtra (string name, bool defaultValue) { return Extras == null ? defaultValue : Extras.GetBoolean (name, defaultValue); }
		public int GetIntExtra (string name, int defaultValue) { return Extras == null ? defaultValue : Extras.GetInt (name, defaultValue); }
		public double GetDoubleExtra (string name, double defaultValue) { return Extras == null ? defaultValue : Extras.GetDouble (name, defaultValue); }
		public byte[] GetByteArrayExtra (string name) { return Extras == null ? null : Extras.GetByteArray (name); }
		public Java.Lang.Object GetParcelableExtra (string name) { return Extras == null ? null : Extras.GetParcelable (name); }
		public IList<Android.OS.IParcelable> GetParcelableArrayListExtra (string name) { return Extras == null ? null : Extras.Value (name) as IList<Android.OS.IParcelable>; }

		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent ("android.intent.action.CHOOSER");
			chooser.PutExtra ("android.intent.extra.INTENT", target.Extras);
			chooser.Put ().Put ("android.intent.extra.INTENT", target);
			chooser.PutExtra (ExtraTitle, title);
			return chooser;
		}

		public override string ToString () { return "Intent { act=" + Action + (Data == null ? "" : " dat=" + Data) + (Component == null ? "" : " cmp=" + Component.ClassName) + " }"; }
	}

	[Register ("android/content/IntentFilter", DoNotGenerateAcw = true)]
	public class IntentFilter : Java.Lang.Object
	{
		readonly List<string> actions = new List<string> ();
		public IntentFilter () { }
		public IntentFilter (string action) { AddAction (action); }
		public int Priority { get; set; }
		public void AddAction (string action) { actions.Add (action); }
		public bool HasAction (string action) { return actions.Contains (action); }
	}

	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		static readonly List<Tuple<BroadcastReceiver, IntentFilter>> registered = new List<Tuple<BroadcastReceiver, IntentFilter>> ();

		protected BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract void OnReceive (Context context, Intent intent);

		public Android.App.Result ResultCode { get; set; }
		public bool IsAborted { get; private set; }
		public void InvokeAbortBroadcast () { IsAborted = true; }
		public PendingResult GoAsync () { return new PendingResult (); }

		internal static void Register (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (registered)
				registered.Add (Tuple.Create (receiver, filter));
		}

		internal static void Unregister (BroadcastReceiver receiver)
		{
			lock (registered)
				registered.RemoveAll (r => r.Item1 == receiver);
		}

		/// <summary>Delivers a broadcast to the receivers registered at run time and to those declared
		/// with [BroadcastReceiver] and [IntentFilter] (or named by the intent's component), in order.</summary>
		internal static void Deliver (Context context, Intent intent, Android.App.Result resultCode = Android.App.Result.Ok)
		{
			var receivers = new List<BroadcastReceiver> ();
			if (intent.Component != null) {
				var type = Android.App.Application.FindType (intent.Component.ClassName);
				if (type != null)
					receivers.Add ((BroadcastReceiver) Activator.CreateInstance (type));
			} else {
				lock (registered)
					receivers.AddRange (registered.Where (r => r.Item2.HasAction (intent.Action)).Select (r => r.Item1));
				foreach (var type in Android.App.Application.DeclaredReceivers (intent.Action))
					receivers.Add ((BroadcastReceiver) Activator.CreateInstance (type));
			}
			foreach (var r in receivers) {
				r.ResultCode = resultCode;
				r.OnReceive (context, intent);
				if (r.IsAborted)
					break;
			}
		}

		public class PendingResult : Java.Lang.Object
		{
			public void Finish () { }
		}
	}

	public interface ISharedPreferences : IJavaObject
	{
		ISharedPreferencesEditor Edit ();
		string GetString (string key, string defValue);
		bool GetBoolean (string key, bool defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		bool Contains (string key);
		IDictionary<string, object> All { get; }
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor Remove (string key);
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
	}

	// Preferences persist as shared_prefs/<name>.xml under the app's data folder.
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences> ();
		readonly string path;
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		SharedPreferences (string path)
		{
			this.path = path;
			if (!File.Exists (path))
				return;
			foreach (var e in XDocument.Load (path).Root.Elements ()) {
				var key = (string) e.Attribute ("name");
				var v = (string) e.Attribute ("value");
				switch (e.Name.LocalName) {
				case "boolean": values [key] = bool.Parse (v); break;
				case "int": values [key] = int.Parse (v); break;
				case "long": values [key] = long.Parse (v); break;
				default: values [key] = e.Value; break;
				}
			}
		}

		internal static SharedPreferences Open (string name)
		{
			var path = Path.Combine (Context.Dir ("shared_prefs").Path, name + ".xml");
			lock (open) {
				SharedPreferences p;
				if (!open.TryGetValue (path, out p))
					open [path] = p = new SharedPreferences (path);
				return p;
			}
		}

		T Get<T> (string key, T defValue)
		{
			lock (values) {
				object v;
				return values.TryGetValue (key, out v) && v is T ? (T) v : defValue;
			}
		}

		public string GetString (string key, string defValue) { return Get (key, defValue); }
		public bool GetBoolean (string key, bool defValue) { return Get (key, defValue); }
		public int GetInt (string key, int defValue) { return Get (key, defValue); }
		public long GetLong (string key, long defValue) { return Get (key, defValue); }
		public bool Contains (string key) { lock (values) return values.ContainsKey (key); }
		public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object> (values); } }
		public ISharedPreferencesEditor Edit () { return new Editor (this); }

		void Save ()
		{
			XElement root;
			lock (values)
				root = new XElement ("map", values.Select (kv =>
					kv.Value is string ? new XElement ("string", new XAttribute ("name", kv.Key), kv.Value)
					: new XElement (kv.Value is bool ? "boolean" : kv.Value is int ? "int" : "long",
						new XAttribute ("name", kv.Key), new XAttribute ("value", kv.Value.ToString ().ToLowerInvariant ()))));
			new XDocument (root).Save (path);
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();
			bool clear;

			public Editor (SharedPreferences prefs) { this.prefs = prefs; }

			ISharedPreferencesEditor Put (string key, object value) { changes [key] = value; return this; }
			public ISharedPreferencesEditor PutString (string key, string value) { return Put (key, value); }
			public ISharedPreferencesEditor PutBoolean (string key, bool value) { return Put (key, value); }
			public ISharedPreferencesEditor PutInt (string key, int value) { return Put (key, value); }
			public ISharedPreferencesEditor PutLong (string key, long value) { return Put (key, value); }
			public ISharedPreferencesEditor Remove (string key) { return Put (key, null); }
			public ISharedPreferencesEditor Clear () { clear = true; return this; }

			public bool Commit ()
			{
				lock (prefs.values) {
					if (clear)
						prefs.values.Clear ();
					foreach (var kv in changes)
						if (kv.Value == null)
							prefs.values.Remove (kv.Key);
						else
							prefs.values [kv.Key] = kv.Value;
				}
				prefs.Save ();
				return true;
			}

			public void Apply () { Commit (); }
		}
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public partial class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new ContentResolver ();

		public ContentResolver () { }
		protected ContentResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Opens a content: uri of a provider the app declares (through its OpenFile), a contact's photo, or a file: or content: uri whose path is a file on this machine.</summary>
		public Stream OpenInputStream (Android.Net.Uri uri) { return File.OpenRead (FileOf (uri, "r")); }
		public Stream OpenOutputStream (Android.Net.Uri uri) { return File.Create (FileOf (uri, "w")); }

		static string FileOf (Android.Net.Uri uri, string mode)
		{
			var provider = uri.Scheme == "content" ? ContentProvider.Declared (uri.SchemeSpecificPart.TrimStart ('/').Split ('/') [0]) : null;
			return provider != null ? provider.OpenFile (uri, mode).FileDescriptor.Path : Host.PhotoOf (uri) ?? uri.Path;
		}
		public string GetType (Android.Net.Uri uri) { if (uri.ToString ().StartsWith ("content://mms-sms/", StringComparison.Ordinal)) return "vnd.android-dir/mms-sms"; var ext = Path.GetExtension (uri.Path ?? ""); return Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension (ext.TrimStart ('.')); }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ContentProviderAttribute : Attribute
	{
		public ContentProviderAttribute (string[] authorities) { Authorities = authorities; }
		public string[] Authorities { get; }
		public bool Exported { get; set; }
		public bool GrantUriPermissions { get; set; }
	}

	/// <summary>A provider the app declares with [ContentProvider]: the device creates it when a uri of its authority is first opened.</summary>
	[Register ("android/content/ContentProvider", DoNotGenerateAcw = true)]
	public abstract class ContentProvider : Java.Lang.Object
	{
		static readonly Dictionary<string, ContentProvider> created = new Dictionary<string, ContentProvider> ();

		public Context Context { get; private set; }
		public abstract bool OnCreate ();
		public virtual Android.OS.ParcelFileDescriptor OpenFile (Android.Net.Uri uri, string mode) { throw new Java.IO.FileNotFoundException (uri.ToString ()); }

		internal static ContentProvider Declared (string authority)
		{
			lock (created) {
				ContentProvider provider;
				if (!created.TryGetValue (authority, out provider)) {
					var type = Android.App.Application.AppTypes ().FirstOrDefault (t => t.GetCustomAttributes (typeof (ContentProviderAttribute), false).Cast<ContentProviderAttribute> ().Any (a => a.Authorities.Contains (authority)));
					if (type != null) {
						provider = (ContentProvider) Activator.CreateInstance (type);
						provider.Context = Android.App.Application.Context;
						provider.OnCreate ();
					}
					created [authority] = provider;
				}
				return provider;
			}
		}
	}

	[Register ("android/content/ClipData", DoNotGenerateAcw = true)]
	public sealed partial class ClipData : Java.Lang.Object
	{
		readonly List<Item> items = new List<Item> ();
		public ClipData (string label, string[] mimeTypes, Item item) { Label = label; Description = new ClipDescription (label, mimeTypes); items.Add (item); }
		public string Label { get; }
		public ClipDescription Description { get; }
		/// <summary>The first item's text.</summary>
		public string Text { get { return items [0].Text; } }
		public int ItemCount { get { return items.Count; } }
		public Item GetItemAt (int index) { return items [index]; }
		public void AddItem (Item item) { items.Add (item); }
		public static ClipData NewPlainText (string label, string text) { return new ClipData (label, new[] { ClipDescription.MimetypeTextPlain }, new Item (text)); }

		[Register ("android/content/ClipData$Item", DoNotGenerateAcw = true)]
		public class Item : Java.Lang.Object
		{
			public Item (string text) { Text = text; }
			public Item (Android.Net.Uri uri) { Uri = uri; }
			public string Text { get; }
			public Java.Lang.ICharSequence TextFormatted { get { return Text == null ? null : new Java.Lang.String (Text); } }
			public Android.Net.Uri Uri { get; }
		}
	}

	[Register ("android/content/ClipDescription", DoNotGenerateAcw = true)]
	public class ClipDescription : Java.Lang.Object
	{
		public const string MimetypeTextPlain = "text/plain", MimetypeTextUrilist = "text/uri-list";
		readonly string[] mimeTypes;
		public ClipDescription (string label, string[] mimeTypes) { Label = label; this.mimeTypes = mimeTypes ?? new string [0]; }
		public string Label { get; }
		/// <summary>True if one of the clip's types matches; either side may end in "/*".</summary>
		public bool HasMimeType (string mimeType) { return mimeTypes.Any (t => CompareMimeTypes (t, mimeType)); }
		public static bool CompareMimeTypes (string concreteType, string desiredType)
		{
			Func<string, string> major = t => t.Split ('/') [0];
			return concreteType == desiredType || desiredType == "*/*" || (desiredType.EndsWith ("/*", StringComparison.Ordinal) && major (desiredType) == major (concreteType)) || (concreteType.EndsWith ("/*", StringComparison.Ordinal) && major (desiredType) == major (concreteType));
		}
	}

	[Register ("android/content/ClipboardManager", DoNotGenerateAcw = true)]
	public partial class ClipboardManager : Java.Lang.Object
	{
		ClipData primaryClip;
		public ClipData PrimaryClip {
			get { return primaryClip; }
			set { primaryClip = value; Host.Record ("clipboard: " + (value == null ? "" : value.Text)); }
		}
		public bool HasPrimaryClip { get { return primaryClip != null; } }
		public ClipDescription PrimaryClipDescription { get { return primaryClip == null ? null : primaryClip.Description; } }
	}

	public interface IDialogInterface : IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	public interface IDialogInterfaceOnClickListener : IJavaObject
	{
		void OnClick (IDialogInterface dialog, int which);
	}

	public interface IDialogInterfaceOnCancelListener : IJavaObject
	{
		void OnCancel (IDialogInterface dialog);
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Content
{
	/// <summary>The device's system services, one of each, as GetSystemService hands them out.</summary>
	static class SystemServices
	{
		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();

		internal static Java.Lang.Object Get (Context context, string name)
		{
			if (name == Context.LayoutInflaterService)
				return Android.Views.LayoutInflater.From (context);
			lock (services) {
				Java.Lang.Object service;
				if (!services.TryGetValue (name, out service))
					services [name] = service = Create (name);
				return service;
			}
		}

		static Java.Lang.Object Create (string name)
		{
			switch (name) {
			case Context.AlarmService: return new Android.App.AlarmManager ();
			case Context.ClipboardService: return new ClipboardManager ();
			case Context.NotificationService: return new Android.App.NotificationManager ();
			case Context.PowerService: return new Android.OS.PowerManager ();
			case Context.VibratorService: return new Android.OS.Vibrator ();
			case Context.WindowService: return new Android.Views.WindowManagerStandIn ();
			case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager ();
			case Context.ConnectivityService: return new Android.Net.ConnectivityManager ();
			case Context.TelephonyService: return new Android.Telephony.TelephonyManager ();
			case Context.WifiService: return new Android.Net.Wifi.WifiManager ();
			default: return null;
			}
		}
	}
}

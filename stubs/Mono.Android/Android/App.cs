// Stand-in for the Android host: android.app — the application, activities and services with the
// lifecycle a phone runs them through, the manifest attributes, dialogs, notifications and alarms.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool Exported { get; set; }
		public bool NoHistory { get; set; }
		public string ParentActivity { get; set; }
		public Type ParentActivityType { get; set; }
		public string TaskAffinity { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Views.SoftInput WindowSoftInputMode { get; set; }
		public bool ExcludeFromRecents { get; set; }
		public bool AlwaysRetainTaskState { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool AllowBackup { get; set; }
		public bool LargeHeap { get; set; }
		public bool Debuggable { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
		public string Permission { get; set; }
		public string Process { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
		public string Permission { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string[] DataSchemes { get; set; }
		public string DataHost { get; set; }
		public string DataMimeType { get; set; }
		public string[] DataMimeTypes { get; set; }
		public string DataPath { get; set; }
		public string DataPathPrefix { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public int Priority { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute (string name) { Name = name; }
		public string Name { get; }
		public string Value { get; set; }
		public string Resource { get; set; }
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		static Application current;

		// The phone's runtime knows the code pages (Latin-2, Shift_JIS, Big5) a text may come in,
		// and every class the app's package holds (the host's references), loaded yet or not.
		static Application ()
		{
			System.Text.Encoding.RegisterProvider (System.Text.CodePagesEncodingProvider.Instance);
			foreach (var name in System.Reflection.Assembly.GetEntryAssembly ()?.GetReferencedAssemblies () ?? new System.Reflection.AssemblyName [0])
				System.Reflection.Assembly.Load (name);
		}

		public Application () { current = this; Kept (); }
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { current = this; Kept (); }

		// The phone still holds what it kept for the app's earlier processes, with their pending
		// intents, before the app asks for one again: the notifications it shows and the sends the
		// radio has yet to report on.
		static void Kept ()
		{
			NotificationManager.LoadShown ();
			Android.Telephony.SmsManager.LoadOutbox ();
		}

		/// <summary>The running application: the one the host created last.</summary>
		public static Context Context { get { return current; } }
		public static System.Threading.SynchronizationContext SynchronizationContext { get; } = new UiSynchronizationContext ();

		public virtual void OnCreate () { }
		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) { Activity.LifecycleCallbacks.Add (callback); }

		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}

		/// <summary>The package: the application class's namespace, lower case.</summary>
		internal static string PackageNameOf (Context context)
		{
			var type = (current ?? context).GetType ();
			return (type.Namespace ?? type.Name).ToLowerInvariant ();
		}

		internal static IEnumerable<Type> AppTypes ()
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies ()) {
				if (a.IsDynamic || a.GetName ().Name.StartsWith ("System", StringComparison.Ordinal) || a.GetName ().Name.StartsWith ("Microsoft", StringComparison.Ordinal))
					continue;
				Type[] types;
				try { types = a.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
				foreach (var t in types)
					yield return t;
			}
		}

		/// <summary>Finds a component class by its full name, as an intent's component names it.</summary>
		internal static Type FindType (string className)
		{
			return className == null ? null : AppTypes ().FirstOrDefault (t => t.FullName == className || t.FullName.Replace ('+', '.') == className);
		}

		/// <summary>The [BroadcastReceiver] classes whose [IntentFilter] names the action.</summary>
		internal static IEnumerable<Type> DeclaredReceivers (string action)
		{
			return AppTypes ().Where (t => typeof (BroadcastReceiver).IsAssignableFrom (t) && !t.IsAbstract
				&& t.GetCustomAttribute<BroadcastReceiverAttribute> () != null
				&& t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Actions.Contains (action)))
				.OrderByDescending (t => t.GetCustomAttributes<IntentFilterAttribute> ().Max (f => f.Priority));
		}

		/// <summary>The [Activity] classes whose [IntentFilter] names the intent's action and takes
		/// its data (scheme and MIME type), as the phone matches them.</summary>
		internal static Type DeclaredActivity (Intent intent)
		{
			return AppTypes ().FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && !t.IsAbstract
				&& t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Actions.Contains (intent.Action) && TakesData (f, intent)));
		}

		static bool TakesData (IntentFilterAttribute f, Intent intent)
		{
			var schemes = (f.DataSchemes ?? new string [0]).Concat (f.DataScheme == null ? new string [0] : new [] { f.DataScheme }).ToArray ();
			var types = (f.DataMimeTypes ?? new string [0]).Concat (f.DataMimeType == null ? new string [0] : new [] { f.DataMimeType }).ToArray ();
			var scheme = intent.Scheme;
			// A content: uri without a type has its provider's, as the phone resolves it.
			var type = intent.Type ?? (scheme == "content" ? Application.Context.ContentResolver.GetType (intent.Data) : null);
			bool schemeTaken = schemes.Length > 0 ? schemes.Contains (scheme) : scheme == null || (types.Length > 0 && (scheme == "content" || scheme == "file"));
			bool typeTaken = types.Length > 0
				? type != null && types.Any (m => m == "*/*" || m == type || (m.EndsWith ("/*", StringComparison.Ordinal) && type.StartsWith (m.Substring (0, m.Length - 1), StringComparison.Ordinal)))
				: type == null;
			return schemeTaken && typeTaken;
		}

		sealed class UiSynchronizationContext : System.Threading.SynchronizationContext
		{
			public override void Post (System.Threading.SendOrPostCallback d, object state) { new Handler (Looper.MainLooper).Post (() => d (state)); }
			public override void Send (System.Threading.SendOrPostCallback d, object state) { d (state); }
		}
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : Android.Views.ContextThemeWrapper
	{
		internal static readonly List<Application.IActivityLifecycleCallbacks> LifecycleCallbacks = new List<Application.IActivityLifecycleCallbacks> ();
		static readonly List<Activity> stack = new List<Activity> ();

		Activity caller;
		int requestCode = -1;
		Result resultCode = Result.Canceled;
		Intent resultData;

		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>The activities on screen, the top one last.</summary>
		public static IList<Activity> Stack { get { lock (stack) return stack.ToArray (); } }

		public Intent Intent { get; set; }
		public bool IsFinishing { get; private set; }
		public bool IsDestroyed { get; private set; }
		public virtual Activity Parent { get { return null; } }
		public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }

		public override Context ApplicationContext { get { return Application.Context ?? this; } }

		Android.Views.Window window;
		Android.Views.MenuStandIn optionsMenu;
		/// <summary>The view the activity shows: its content view, inside its window.</summary>
		public Android.Views.Window Window { get { return window ?? (window = new Android.Views.Window (this)); } }
		public Android.Views.View ContentView { get; private set; }
		public virtual Android.Views.LayoutInflater LayoutInflater { get { return Android.Views.LayoutInflater.From (this); } }
		public virtual Android.Views.MenuInflater MenuInflater { get { return new Android.Views.MenuInflater (this); } }
		public Android.Views.IWindowManager WindowManager { get { return (Android.Views.IWindowManager) GetSystemService (WindowService); } }
		string title;
		/// <summary>The activity's label (its [Activity] Label) until one is set.</summary>
		public string Title {
			get { return Android.Content.Res.ResourceTable.Text (Resources, title ?? GetType ().GetCustomAttribute<ActivityAttribute> ()?.Label); }
			set { title = value; }
		}

		public virtual void SetContentView (int layoutResID) { SetContentView (LayoutInflater.Inflate (layoutResID, null)); }
		public virtual void SetContentView (Android.Views.View view)
		{
			var decor = (Android.Views.ViewGroup) Window.DecorView;
			decor.RemoveAllViews ();
			decor.AddView (view);
			ContentView = view;
		}

		public virtual Android.Views.View FindViewById (int id) { return Window.DecorView.FindViewById (id); }
		public T FindViewById<T> (int id) where T : Android.Views.View { return FindViewById (id) as T; }

		/// <summary>The options menu, built from OnCreateOptionsMenu the first time it is asked for.</summary>
		public Android.Views.IMenu OptionsMenu {
			get {
				if (optionsMenu == null) {
					optionsMenu = new Android.Views.MenuStandIn (this);
					OnCreateOptionsMenu (optionsMenu);
					OnPrepareOptionsMenu (optionsMenu);
				}
				return optionsMenu;
			}
		}

		public virtual void InvalidateOptionsMenu () { optionsMenu = null; }
		public virtual bool OnCreateOptionsMenu (Android.Views.IMenu menu) { return true; }
		public virtual bool OnPrepareOptionsMenu (Android.Views.IMenu menu) { return true; }
		public virtual bool OnOptionsItemSelected (Android.Views.IMenuItem item) { return false; }
		public virtual void OnCreateContextMenu (Android.Views.IContextMenu menu, Android.Views.View v, Android.Views.IContextMenuContextMenuInfo menuInfo) { }
		public virtual bool OnContextItemSelected (Android.Views.IMenuItem item) { return false; }
		public void OpenContextMenu (Android.Views.View view)
		{
			var menu = new Android.Views.MenuStandIn (this);
			if (view.CreateContextMenu != null)
				view.CreateContextMenu (menu);
			else
				OnCreateContextMenu (menu, view, null);
			ContextMenu = menu;
		}

		public void CloseContextMenu () { ContextMenu = null; }

		/// <summary>The context menu that OpenContextMenu last built, for the host to tap.</summary>
		public Android.Views.IContextMenu ContextMenu { get; internal set; }

		public void OverridePendingTransition (int enterAnim, int exitAnim) { }
		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
		public void RequestPermissions (string[] permissions, int requestCode)
		{
			var granted = permissions.Select (p => Android.Content.PM.Permission.Granted).ToArray ();
			new Handler (Looper.MainLooper).Post (() => OnRequestPermissionsResult (requestCode, permissions, granted));
		}

		public void RunOnUiThread (Action action)
		{
			if (Looper.IsUiThread)
				action ();
			else
				new Handler (Looper.MainLooper).Post (action);
		}

		public virtual void StartActivityForResult (Intent intent, int requestCode) { Start (this, intent, requestCode); }
		public override void StartActivity (Intent intent) { Start (this, intent, -1); }
		public void StartActivityForResult (Type type, int requestCode) { StartActivityForResult (new Intent (this, type), requestCode); }

		public void SetResult (Result resultCode) { this.resultCode = resultCode; }
		public void SetResult (Result resultCode, Intent data) { this.resultCode = resultCode; resultData = data; }

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			// As on a phone, it closes once the code that finished it has returned.
			new Handler (Looper.MainLooper).Post (Close);
		}

		void Close ()
		{
			bool wasTop;
			lock (stack)
				wasTop = stack.LastOrDefault () == this;
			if (wasTop) {
				Pause ();
			}
			Stop ();
			OnDestroy ();
			Each (c => c.OnActivityDestroyed (this));
			IsDestroyed = true;
			Activity below;
			lock (stack) {
				stack.Remove (this);
				below = stack.LastOrDefault ();
			}
			// The caller hears the result as it next comes back (at once, when it is the screen below).
			if (caller != null && requestCode >= 0 && !caller.IsFinishing)
				caller.pendingResults.Add (Tuple.Create (requestCode, resultCode, resultData));
			if (wasTop && below != null && !below.IsFinishing)
				below.ComeBack ();
		}

		/// <summary>The screen leaves the front, its app's lifecycle listeners told.</summary>
		void Pause ()
		{
			IsResumedStandIn = false;
			OnPause ();
			Each (c => c.OnActivityPaused (this));
		}

		/// <summary>The screen is no longer seen, its app's lifecycle listeners told.</summary>
		void Stop ()
		{
			OnStop ();
			Each (c => c.OnActivityStopped (this));
		}

		/// <summary>Between its resume and its pause: fragments added meanwhile are resumed at once.</summary>
		internal bool IsResumedStandIn;
		/// <summary>What reached the screen while others covered it: the results of those that
		/// closed, then an intent brought to it, heard in that order as it comes back.</summary>
		readonly List<Tuple<int, Result, Intent>> pendingResults = new List<Tuple<int, Result, Intent>> ();
		Intent pendingNewIntent;

		/// <summary>A stopped screen comes back to the front: restarted and resumed, its app's
		/// lifecycle listeners told.</summary>
		void ComeBack ()
		{
			foreach (var r in pendingResults.ToList ()) {
				pendingResults.Remove (r);
				DispatchActivityResult (r.Item1, r.Item2, r.Item3);
			}
			if (pendingNewIntent != null) {
				var i = pendingNewIntent;
				pendingNewIntent = null;
				OnNewIntent (i);
			}
			// A screen it started meanwhile covers it: it stays stopped until that one closes.
			if (Stack.LastOrDefault () != this)
				return;
			OnRestart ();
			OnStart ();
			Each (c => c.OnActivityStarted (this));
			IsResumedStandIn = true;
			OnResume ();
			Each (c => c.OnActivityResumed (this));
		}

		public virtual void OnBackPressed () { Finish (); }

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPostResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnWindowFocusChanged (bool hasFocus) { }

		static void Each (Action<Application.IActivityLifecycleCallbacks> call)
		{
			foreach (var c in LifecycleCallbacks.ToArray ())
				call (c);
		}

		/// <summary>Whether the app's screens are behind the phone's home screen, until a start brings them back.</summary>
		public static bool AtHome { get; private set; }

		/// <summary>The phone's Home button: the top screen leaves the front and is no longer seen; it
		/// stays as it is, with those under it.</summary>
		public static void Home ()
		{
			var top = Stack.LastOrDefault ();
			if (top == null || AtHome)
				return;
			AtHome = true;
			top.Pause ();
			top.Stop ();
		}

		static Tuple<Activity, int, Intent> outside;

		/// <summary>What the app last asked another app's screen for, until that answers.</summary>
		public static Intent OutsideRequest { get { return outside == null ? null : outside.Item3; } }

		/// <summary>Another app's screen (a picker, the camera) answers what the app last asked it for.</summary>
		public static void AnswerOutside (Result resultCode, Intent data)
		{
			var asked = outside;
			outside = null;
			if (asked == null)
				return;
			// The phone's "default SMS app" screen, accepted, makes the app the default.
			if (resultCode == Result.Ok && asked.Item3.Action == Android.Provider.Telephony.Sms.Intents.ActionChangeDefault)
				Host.DefaultSmsPackage = null;
			asked.Item1.DispatchActivityResult (asked.Item2, resultCode, data);
			asked.Item1.ComeBack ();
		}

		/// <summary>Starts the activity an intent names (by component, else by a declared
		/// [IntentFilter] action) and runs it to resumed, as the phone does.</summary>
		internal static Activity Start (Context from, Intent intent, int requestCode)
		{
			// A start from another thread reaches the screen through the main thread, as on a phone.
			var ui = Android.OS.Looper.MainLooper.Thread;
			if (ui != null && ui != System.Threading.Thread.CurrentThread) {
				new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => Start (from, intent, requestCode));
				return null;
			}
			var type = intent.Component != null ? Application.FindType (intent.Component.ClassName) : Application.DeclaredActivity (intent);
			if (type == null) {
				Host.Record ("no activity for " + intent);
				if (requestCode >= 0 && from is Activity asking) {
					// The other app's screen covers the asking one until it answers.
					outside = Tuple.Create (asking, requestCode, intent);
					asking.Pause ();
					asking.Stop ();
				}
				return null;
			}
			// A start while the app is behind the home screen brings its screens back: the launcher's
			// (a new task of the first screen's kind) shows the top one as it was, another opens on it.
			bool stopped = AtHome;
			AtHome = false;
			if (stopped && (intent.Flags & ActivityFlags.NewTask) != 0 && Stack.FirstOrDefault ()?.GetType () == type) {
				var back = Stack.Last ();
				back.ComeBack ();
				return back;
			}
			// CLEAR_TOP to a single-top activity already running: it hears the intent in OnNewIntent
			// and those above it close, the top one last, which resumes it.
			Activity running;
			lock (stack)
				running = stack.LastOrDefault (a => a.GetType () == type && !a.IsFinishing);
			if (running != null && (intent.Flags & ActivityFlags.ClearTop) != 0 && ((intent.Flags & ActivityFlags.SingleTop) != 0
				|| type.GetCustomAttribute<ActivityAttribute> ()?.LaunchMode == Android.Content.PM.LaunchMode.SingleTop)) {
				var above = Stack.SkipWhile (a => a != running).Skip (1).ToList ();
				if (above.Count == 0 && !stopped) {
					running.Pause ();
					running.OnNewIntent (intent);
				} else
					// Stopped under them (or behind the home screen): the results of those closed reach
					// it first, then the intent, as it comes back.
					running.pendingNewIntent = intent;
				foreach (var a in above)
					a.Finish ();
				if (above.Count == 0 && stopped)
					running.ComeBack ();
				else if (above.Count == 0) {
					running.IsResumedStandIn = true;
					running.OnResume ();
					Each (c => c.OnActivityResumed (running));
				}
				return running;
			}
			var activity = (Activity) Activator.CreateInstance (type);
			activity.Intent = intent;
			activity.caller = from as Activity;
			activity.requestCode = requestCode;
			Activity top;
			lock (stack)
				top = stack.LastOrDefault ();
			if (top != null && !stopped) {
				top.Pause ();
			}
			lock (stack)
				stack.Add (activity);
			activity.OnCreate (null);
			Each (c => c.OnActivityCreated (activity, null));
			if (activity.IsFinishing)
				return activity;
			activity.OnStart ();
			Each (c => c.OnActivityStarted (activity));
			activity.IsResumedStandIn = true;
			activity.OnResume ();
			activity.OnPostResume ();
			Each (c => c.OnActivityResumed (activity));
			if (top != null && !stopped) {
				top.Stop ();
			}
			return activity;
		}
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : ContextWrapper
	{
		static readonly Dictionary<Type, Service> running = new Dictionary<Type, Service> ();

		protected Service () { }
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract IBinder OnBind (Intent intent);
		public virtual void OnCreate () { }
		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) { return StartCommandResult.Sticky; }
		public virtual void OnDestroy () { }
		public void StartForeground (int id, Notification notification) { Host.Record ("foreground service: " + GetType ().Name); }
		public void StopForeground (bool removeNotification) { }

		/// <summary>Creates the service the intent names if it is not running, then runs OnStartCommand.</summary>
		internal static ComponentName Start (Context from, Intent intent)
		{
			var type = intent.Component == null ? null : Application.FindType (intent.Component.ClassName);
			if (type == null)
				return null;
			Service service;
			bool created = false;
			lock (running)
				if (!running.TryGetValue (type, out service)) {
					running [type] = service = (Service) Activator.CreateInstance (type);
					created = true;
				}
			if (created)
				service.OnCreate ();
			service.OnStartCommand (intent, 0, 1);
			return intent.Component;
		}

		internal static bool Stop (Intent intent)
		{
			var type = intent.Component == null ? null : Application.FindType (intent.Component.ClassName);
			return type != null && Stop (type);
		}

		static bool Stop (Type type)
		{
			Service service;
			lock (running) {
				if (!running.TryGetValue (type, out service))
					return false;
				running.Remove (type);
			}
			service.OnDestroy ();
			return true;
		}
	}

	public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }
	[Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }
}

namespace Android.OS
{
	public interface IBinder : IJavaObject { }
}

namespace Android.Views
{
	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper () { }
		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int ThemeResId { get; private set; }
		public virtual void SetTheme (int resId) { ThemeResId = resId; }
	}
}

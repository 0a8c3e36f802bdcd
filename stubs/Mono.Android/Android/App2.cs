// Stand-in for the Android host: the platform's own fragments (android.app.Fragment and
// DialogFragment, shown through the activity's FragmentManager), task stacks, and the small
// android.app / android.os / android.content services the app asks for.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public partial class Activity
	{
		FragmentManager fragmentManager;
		internal Fragment ResultFragment;
		public FragmentManager FragmentManager { get { return fragmentManager ?? (fragmentManager = new FragmentManager (this)); } }

		/// <summary>Hands a result to the platform fragment that asked for it, else to the activity.</summary>
		internal void DispatchActivityResult (int requestCode, Result resultCode, Intent data)
		{
			var target = ResultFragment;
			ResultFragment = null;
			if (target != null)
				target.OnActivityResult (requestCode, resultCode, data);
			else
				OnActivityResult (requestCode, resultCode, data);
		}
	}

	[Register ("android/app/Fragment", DoNotGenerateAcw = true)]
	public class Fragment : Java.Lang.Object
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Activity Activity { get; internal set; }
		public Context Context { get { return Activity; } }
		public Android.Content.Res.Resources Resources { get { return Activity.Resources; } }
		public string Tag { get; internal set; }
		public FragmentManager FragmentManager { get { return Activity == null ? null : Activity.FragmentManager; } }
		public void StartActivityForResult (Intent intent, int requestCode) { Activity.ResultFragment = this; Activity.StartActivityForResult (intent, requestCode); }
		public virtual void OnAttach (Context context) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroy () { }
		public virtual void OnDetach () { }
		public virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
	}

	[Register ("android/app/DialogFragment", DoNotGenerateAcw = true)]
	public class DialogFragment : Fragment
	{
		public Dialog Dialog { get; private set; }
		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) { return new Dialog (Activity); }

		/// <summary>Attaches the fragment, creates its dialog and shows it.</summary>
		public void Show (FragmentManager manager, string tag)
		{
			Tag = tag;
			Activity = manager.Activity;
			manager.Added.Add (this);
			OnAttach (Activity);
			OnCreate (null);
			Dialog = OnCreateDialog (null);
			OnStart ();
			Dialog.Show ();
			OnResume ();
		}

		public void Dismiss ()
		{
			if (Dialog != null) Dialog.Dismiss ();
			OnPause ();
			OnStop ();
			OnDestroy ();
			OnDetach ();
			if (Activity != null) Activity.FragmentManager.Added.Remove (this);
			Activity = null;
		}
	}

	[Register ("android/app/FragmentManager", DoNotGenerateAcw = true)]
	public class FragmentManager : Java.Lang.Object
	{
		internal readonly List<Fragment> Added = new List<Fragment> ();
		internal FragmentManager (Activity activity) { Activity = activity; }
		internal Activity Activity { get; }
	}

	/// <summary>Starts its intents in order, each above the last, in place of the task's activities.</summary>
	[Register ("android/app/TaskStackBuilder", DoNotGenerateAcw = true)]
	public sealed class TaskStackBuilder : Java.Lang.Object
	{
		readonly Context context;
		readonly List<Intent> intents = new List<Intent> ();
		TaskStackBuilder (Context context) { this.context = context; }
		public static TaskStackBuilder Create (Context context) { return new TaskStackBuilder (context); }
		public TaskStackBuilder AddNextIntent (Intent nextIntent) { intents.Add (nextIntent); return this; }
		public void StartActivities ()
		{
			var task = Activity.Stack;
			foreach (var i in intents)
				context.StartActivity (i);
			foreach (var a in task.Reverse ())
				a.Finish ();
		}
	}
}

namespace Android.OS
{
	public static partial class Process
	{
		/// <summary>The app's uid under user 0, the device's one user.</summary>
		public static int MyUid () { return 10000; }
	}

	[Flags]
	public enum ParcelFileMode
	{
		ReadOnly = 0x10000000,
		WriteOnly = 0x20000000,
		ReadWrite = 0x30000000,
	}

	[Register ("android/os/StrictMode", DoNotGenerateAcw = true)]
	public sealed partial class StrictMode : Java.Lang.Object { }

	/// <summary>An open file.</summary>
	[Register ("android/os/ParcelFileDescriptor", DoNotGenerateAcw = true)]
	public class ParcelFileDescriptor : Java.Lang.Object
	{
		internal ParcelFileDescriptor (string path) { FileDescriptor = new Java.IO.FileDescriptor { Path = path }; }
		public static ParcelFileDescriptor Open (Java.IO.File file, ParcelFileMode mode) { return new ParcelFileDescriptor (file.Path); }
		public Java.IO.FileDescriptor FileDescriptor { get; }
		public void Close () { }
	}
}

namespace Android.Accounts
{
	[Register ("android/accounts/Account", DoNotGenerateAcw = true)]
	public class Account : Java.Lang.Object
	{
		public string Name { get; }
		public string Type { get; }
	}
}

namespace Android.Content
{
	[Register ("android/content/IntentSender", DoNotGenerateAcw = true)]
	public class IntentSender : Java.Lang.Object
	{
		[Register ("android/content/IntentSender$SendIntentException", DoNotGenerateAcw = true)]
		public class SendIntentException : Android.Util.AndroidException
		{
			public SendIntentException () { }
		}
	}
}

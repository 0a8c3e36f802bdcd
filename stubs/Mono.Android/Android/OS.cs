// Stand-in for the Android host: android.os — bundles, the UI loop, build and storage facts,
// power and vibration — as plain managed classes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
	public interface IParcelable : IJavaObject { }

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object, IParcelable
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle () { }

		internal void Put (string key, object value) { lock (values) values [key] = value; }
		internal object Value (string key) { lock (values) { object v; return values.TryGetValue (key, out v) ? v : null; } }
		T Get<T> (string key, T defaultValue) { var v = Value (key); return v is T ? (T) v : defaultValue; }

		/// <summary>A value as a Java object: strings as java.lang.String, arrays as Java arrays.</summary>
		public Java.Lang.Object Get (string key)
		{
			var v = Value (key);
			if (v == null || v is Java.Lang.Object)
				return (Java.Lang.Object) v;
			if (v is string s)
				return new Java.Lang.String (s);
			if (v is Array a)
				return new Java.Lang.Object (JNIEnv.NewValue (a));
			if (v is bool b)
				return new Java.Lang.Boolean (b);
			if (v is int i)
				return new Java.Lang.Integer (i);
			return null;
		}

		public void PutAll (Bundle b) { lock (b.values) foreach (var kv in b.values) Put (kv.Key, kv.Value); }
		public bool ContainsKey (string key) { lock (values) return values.ContainsKey (key); }
		public void Remove (string key) { lock (values) values.Remove (key); }
		public bool IsEmpty { get { lock (values) return values.Count == 0; } }
		public ICollection<string> KeySet () { lock (values) return values.Keys.ToList (); }

		public void PutString (string key, string value) { Put (key, value); }
		public void PutBoolean (string key, bool value) { Put (key, value); }
		public void PutInt (string key, int value) { Put (key, value); }
		public void PutLong (string key, long value) { Put (key, value); }
		public void PutByteArray (string key, byte[] value) { Put (key, value); }
		/// <summary>An array of PDUs, as the radio puts them into an SMS broadcast.</summary>
		public void PutByteArrays (string key, byte[][] value) { Put (key, value); }

		public string GetString (string key) { return Value (key) as string; }
		public string GetString (string key, string defaultValue) { return Value (key) as string ?? defaultValue; }
		public bool GetBoolean (string key) { return Get (key, false); }
		public bool GetBoolean (string key, bool defaultValue) { return Get (key, defaultValue); }
		public int GetInt (string key) { return Get (key, 0); }
		public int GetInt (string key, int defaultValue) { return Get (key, defaultValue); }
		public double GetDouble (string key, double defaultValue) { return Get (key, defaultValue); }
		public byte[] GetByteArray (string key) { return Value (key) as byte[]; }
		public Java.Lang.Object GetParcelable (string key) { return Value (key) as Java.Lang.Object; }
	}

	/// <summary>The app's one UI loop. Posted actions run, in order, when the host drains the loop
	/// (Looper.RunPending); the thread that drains it is the UI thread.</summary>
	[Register ("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed class Looper : Java.Lang.Object
	{
		static readonly Looper main = new Looper ();
		readonly List<Tuple<DateTime, long, Action>> queue = new List<Tuple<DateTime, long, Action>> ();
		long sequence;
		[ThreadStatic] static bool isUiThread;

		public static Looper MainLooper { get { return main; } }
		public static Looper MyLooper () { return isUiThread ? main : null; }
		public Thread Thread { get; private set; }
		internal static bool IsUiThread { get { return isUiThread; } }

		internal void Post (Action action, long delayMillis)
		{
			lock (queue)
				queue.Add (Tuple.Create (DateTime.UtcNow.AddMilliseconds (delayMillis), Interlocked.Increment (ref sequence), action));
		}

		internal void Remove (Action action)
		{
			lock (queue)
				queue.RemoveAll (t => t.Item3 == action);
		}

		/// <summary>Runs every action that is due, including those they post, on the calling thread;
		/// returns how many ran.</summary>
		public static int RunPending ()
		{
			isUiThread = true;
			main.Thread = Thread.CurrentThread;
			int ran = 0;
			for (;;) {
				Tuple<DateTime, long, Action> next;
				lock (main.queue) {
					next = main.queue.Where (t => t.Item1 <= DateTime.UtcNow).OrderBy (t => t.Item1).ThenBy (t => t.Item2).FirstOrDefault ();
					if (next == null)
						return ran;
					main.queue.Remove (next);
				}
				next.Item3 ();
				ran++;
			}
		}
	}

	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public partial class Handler : Java.Lang.Object
	{
		readonly Looper looper;
		// As on a phone, a handler made without a looper takes the calling thread's, and a thread
		// with none (any but the UI thread here) can't have one.
		public Handler () : this (Looper.MyLooper () ?? throw new Java.Lang.RuntimeException ("Can't create handler inside thread that has not called Looper.prepare()")) { }
		public Handler (Looper looper) { this.looper = looper ?? Looper.MainLooper; }
		public Looper Looper { get { return looper; } }
		public bool Post (Action action) { looper.Post (action, 0); return true; }
		public bool PostDelayed (Action action, long delayMillis) { looper.Post (action, delayMillis); return true; }
		public void RemoveCallbacks (Action action) { looper.Remove (action); }
	}

	public enum BuildVersionCodes { JellyBean = 16, JellyBeanMr1 = 17, JellyBeanMr2 = 18, Kitkat = 19, Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28 }

	public static class Build
	{
		public const string Manufacturer = "stand-in", Model = "stand-in", Device = "stand-in", Brand = "stand-in";

		public static class VERSION
		{
			/// <summary>The Android version the stand-in answers as (Oreo).</summary>
			public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.O; } }
			public const string Release = "8.0";
		}
	}

	public static class Environment
	{
		public const string MediaMounted = "mounted";
		public static readonly string DirectoryPictures = "Pictures", DirectoryMovies = "Movies", DirectoryMusic = "Music", DirectoryDownloads = "Download";

		/// <summary>The device's shared storage: "storage" in the data folder, outside the app's own.</summary>
		public static Java.IO.File ExternalStorageDirectory { get { return Android.Content.Context.Dir ("storage", true); } }
		public static string ExternalStorageState { get { return MediaMounted; } }

		public static Java.IO.File GetExternalStoragePublicDirectory (string type)
		{
			var path = System.IO.Path.Combine (ExternalStorageDirectory.Path, type);
			System.IO.Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}

	[Register ("android/os/PowerManager", DoNotGenerateAcw = true)]
	public sealed class PowerManager : Java.Lang.Object
	{
		public bool IsScreenOn { get; set; } = true;
		public WakeLock NewWakeLock (WakeLockFlags levelAndFlags, string tag) { return new WakeLock (tag); }

		[Register ("android/os/PowerManager$WakeLock", DoNotGenerateAcw = true)]
		public sealed class WakeLock : Java.Lang.Object
		{
			readonly string tag;
			int held;
			internal WakeLock (string tag) { this.tag = tag; }
			public void Acquire () { held++; Host.Record ("wake lock acquired: " + tag); }
			public void Acquire (long timeout) { Acquire (); }
			public void Release () { if (held > 0) held--; Host.Record ("wake lock released: " + tag); }
		}
	}

	[Flags]
	public enum WakeLockFlags { Partial = 1, ScreenDim = 6, ScreenBright = 10, Full = 26, AcquireCausesWakeup = 0x10000000, OnAfterRelease = 0x20000000 }

	[Register ("android/os/Vibrator", DoNotGenerateAcw = true)]
	public class Vibrator : Java.Lang.Object
	{
		public void Vibrate (long milliseconds) { Host.Record ("vibrate: " + milliseconds + " ms"); }
		public void Vibrate (long[] pattern, int repeat) { Host.Record ("vibrate: " + string.Join (",", pattern)); }
	}

	public static partial class Process
	{
		public static int MyPid () { return System.Diagnostics.Process.GetCurrentProcess ().Id; }
		public static void KillProcess (int pid) { Host.Record ("process killed: " + pid); }
	}

	[Register ("android/os/StatFs", DoNotGenerateAcw = true)]
	public class StatFs : Java.Lang.Object
	{
		public string Path { get; }
	}
}

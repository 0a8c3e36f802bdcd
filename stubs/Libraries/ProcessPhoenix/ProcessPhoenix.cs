// Stand-in for ProcessPhoenix (com.jakewharton.processphoenix, as a C# port with its Java method names, in the global namespace where the callers find it): a rebirth asks the device to end the process, which the device stand-in records.
using Android.Content;

public static class ProcessPhoenix
{
	/// <summary>Only the short-lived process that restarts the app is a phoenix process; the app's own process never is.</summary>
	public static bool isPhoenixProcess (Context context) { return false; }

	/// <summary>On a phone the app's process is killed and its launcher activity starts again in a new one.</summary>
	public static void triggerRebirth (Context context)
	{
		// It asks the context for the app's package first.
		if (context == null)
			throw new Java.Lang.NullPointerException ();
		Android.OS.Process.KillProcess (Android.OS.Process.MyPid ());
	}
}

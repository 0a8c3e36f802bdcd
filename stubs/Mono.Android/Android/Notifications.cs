// Stand-in for the Android host: notifications, pending intents and alarms. The device records
// what it was asked to show or schedule; a pending intent can be sent, as the phone would.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public class Notification : Java.Lang.Object
	{
		public string Title { get; set; }
		public string Text { get; set; }
		public Android.Net.Uri Sound { get; set; }
		public long[] Vibrate { get; set; }
		public Android.Media.Stream AudioStreamType { get; set; }
		public PendingIntent ContentIntent { get; set; }
		public bool OnlyAlertOnce { get; set; }
	}

	public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

	[Register ("android/app/NotificationChannel", DoNotGenerateAcw = true)]
	public sealed class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public int LightColor { get; set; }
		public bool ShouldShowLights { get; private set; }
		public bool ShouldVibrate { get; private set; }
		public long[] VibrationPattern { get; private set; }
		public Android.Net.Uri Sound { get; private set; }
		public void EnableLights (bool lights) { ShouldShowLights = lights; }
		public void EnableVibration (bool vibration) { ShouldVibrate = vibration; }
		public void SetVibrationPattern (long[] pattern) { VibrationPattern = pattern; }
		public void SetSound (Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes) { Sound = sound; }
	}

	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public class NotificationManager : Java.Lang.Object
	{
		// The phone keeps an app's channels across its starts: here in a file in its data folder.
		static Dictionary<string, NotificationChannel> channels;
		static string ChannelsFile { get { return System.IO.Path.Combine (Host.DataDirectory, "notification_channels"); } }
		static Dictionary<string, NotificationChannel> Channels {
			get {
				if (channels == null) {
					channels = new Dictionary<string, NotificationChannel> ();
					if (System.IO.File.Exists (ChannelsFile))
						foreach (var line in System.IO.File.ReadAllLines (ChannelsFile)) {
							var f = line.Split ('\t');
							channels [f [0]] = new NotificationChannel (f [0], f [1], (NotificationImportance) int.Parse (f [2], System.Globalization.CultureInfo.InvariantCulture)) { LightColor = int.Parse (f [3], System.Globalization.CultureInfo.InvariantCulture) };
						}
				}
				return channels;
			}
		}
		static void SaveChannels ()
		{
			var lines = new List<string> ();
			foreach (var c in Channels.Values)
				lines.Add (c.Id + "\t" + c.Name + "\t" + ((int) c.Importance).ToString (System.Globalization.CultureInfo.InvariantCulture) + "\t" + c.LightColor.ToString (System.Globalization.CultureInfo.InvariantCulture));
			System.IO.File.WriteAllLines (ChannelsFile, lines);
		}
		public NotificationChannel GetNotificationChannel (string channelId) { lock (typeof (NotificationManager)) { NotificationChannel c; return Channels.TryGetValue (channelId, out c) ? c : null; } }
		public void CreateNotificationChannel (NotificationChannel channel) { lock (typeof (NotificationManager)) { Channels [channel.Id] = channel; SaveChannels (); } }
		public void DeleteNotificationChannel (string channelId) { lock (typeof (NotificationManager)) { Channels.Remove (channelId); SaveChannels (); } }
		// What the phone shows, the newest last. It keeps them when the app's process ends: here in
		// a file in its data folder, each with its title, text and the intent a tap sends.
		static List<Tuple<int, Notification>> shown;
		static string ShownFile { get { return System.IO.Path.Combine (Host.DataDirectory, "notifications"); } }
		static List<Tuple<int, Notification>> Shown { get { LoadShown (); return shown; } }
		internal static void LoadShown ()
		{
			lock (typeof (NotificationManager)) {
				if (shown != null)
					return;
				shown = new List<Tuple<int, Notification>> ();
				if (System.IO.File.Exists (ShownFile))
					foreach (var line in System.IO.File.ReadAllLines (ShownFile)) {
						var f = line.Split ('\t');
						var notification = new Notification { Title = Uri.UnescapeDataString (f [1]), Text = Uri.UnescapeDataString (f [2]), ContentIntent = PendingIntent.Restore (f [3]) };
						shown.Add (Tuple.Create (int.Parse (f [0], System.Globalization.CultureInfo.InvariantCulture), notification));
					}
			}
		}
		static void SaveShown ()
		{
			System.IO.File.WriteAllLines (ShownFile, Shown.Select (n => n.Item1.ToString (System.Globalization.CultureInfo.InvariantCulture) + "\t"
				+ Uri.EscapeDataString (n.Item2.Title ?? "") + "\t" + Uri.EscapeDataString (n.Item2.Text ?? "") + "\t" + PendingIntent.Save (n.Item2.ContentIntent)));
		}
		// It alerts (sound, vibration) when it is posted, unless it only alerts once and is still shown.
		public void Notify (int id, Notification notification)
		{
			bool alerts;
			lock (typeof (NotificationManager)) { alerts = !notification.OnlyAlertOnce || !Shown.Any (n => n.Item1 == id); Shown.RemoveAll (n => n.Item1 == id); Shown.Add (Tuple.Create (id, notification)); SaveShown (); }
			Host.Record ("notification " + id + ": " + notification.Title + " - " + notification.Text);
			if (alerts)
				Host.Record ("notification " + id + " alerts");
		}
		public void Cancel (int id) { lock (typeof (NotificationManager)) { Shown.RemoveAll (n => n.Item1 == id); SaveShown (); } Host.Record ("notification " + id + " cancelled"); }

		/// <summary>The user taps the newest notification shown: its intent is sent.</summary>
		public static void TapNewest ()
		{
			Notification newest;
			lock (typeof (NotificationManager)) {
				if (Shown.Count == 0)
					throw new InvalidOperationException ("no notification shown");
				newest = Shown [Shown.Count - 1].Item2;
			}
			if (newest.ContentIntent != null)
				newest.ContentIntent.Send (Result.Ok);
		}
	}

	[Flags]
	public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x8000000, Immutable = 0x4000000 }

	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed class PendingIntent : Java.Lang.Object
	{
		// As on a phone, asking again for the pending intent of an intent that matches a live one
		// (same kind, request code, action, data, type, component and categories; extras don't
		// count) gives that one back, with the new extras only when UpdateCurrent asks for them.
		// A one-shot one is gone once sent, and one cancelled or gone sends nothing.
		static readonly List<PendingIntent> live = new List<PendingIntent> ();
		readonly Context context;
		readonly bool broadcast;
		readonly int requestCode;
		readonly bool oneShot;
		PendingIntent (Context context, int requestCode, Intent intent, bool broadcast, bool oneShot) { this.context = context; this.requestCode = requestCode; Intent = intent; this.broadcast = broadcast; this.oneShot = oneShot; }
		public Intent Intent { get; private set; }
		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return Get (context, requestCode, intent, flags, true); }
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) { return Get (context, requestCode, intent, flags, false); }

		static PendingIntent Get (Context context, int requestCode, Intent intent, PendingIntentFlags flags, bool broadcast)
		{
			lock (live) {
				var same = live.Find (p => p.broadcast == broadcast && p.requestCode == requestCode && Matches (p.Intent, intent));
				if (same != null && (flags & PendingIntentFlags.CancelCurrent) != 0)
					live.Remove (same);
				else if (same != null) {
					if ((flags & PendingIntentFlags.UpdateCurrent) != 0)
						same.Intent = intent;
					return same;
				}
				var made = new PendingIntent (context, requestCode, intent, broadcast, (flags & PendingIntentFlags.OneShot) != 0);
				live.Add (made);
				return made;
			}
		}

		static bool Matches (Intent a, Intent b)
		{
			return a.Action == b.Action && a.Data?.ToString () == b.Data?.ToString () && a.Type == b.Type
				&& a.Component?.ClassName == b.Component?.ClassName && a.Categories.Count == b.Categories.Count && !a.Categories.Except (b.Categories).Any ();
		}

		// The phone keeps a pending intent when the app's process ends (a notification's, a send's
		// report): as a line of text, its kind, request code, intent and string extras, from which
		// a later process gets it back.
		internal static string Save (PendingIntent p)
		{
			if (p == null)
				return "";
			var i = p.Intent;
			var f = new List<string> { (p.broadcast ? "broadcast" : "activity") + (p.oneShot ? "-oneshot" : ""), p.requestCode.ToString (System.Globalization.CultureInfo.InvariantCulture), i.Component?.PackageName, i.Component?.ClassName,
				i.Action, i.Data?.ToString (), ((int) i.Flags).ToString (System.Globalization.CultureInfo.InvariantCulture), string.Join (",", i.Categories) };
			foreach (var key in i.Extras?.KeySet () ?? new string [0]) {
				f.Add (key);
				f.Add (i.Extras.GetString (key));
			}
			return string.Join (" ", f.Select (x => Uri.EscapeDataString (x ?? "")));
		}

		internal static PendingIntent Restore (string saved)
		{
			if (saved.Length == 0)
				return null;
			var f = saved.Split (' ').Select (Uri.UnescapeDataString).ToArray ();
			var intent = f [5].Length > 0 ? new Intent (f [4].Length > 0 ? f [4] : null, Android.Net.Uri.Parse (f [5])) : new Intent (f [4].Length > 0 ? f [4] : null);
			if (f [3].Length > 0)
				intent.SetClassName (f [2], f [3]);
			intent.Flags = (ActivityFlags) int.Parse (f [6], System.Globalization.CultureInfo.InvariantCulture);
			foreach (var category in f [7].Split (',').Where (c => c.Length > 0))
				intent.AddCategory (category);
			for (var k = 8; k + 1 < f.Length; k += 2)
				intent.PutExtra (f [k], f [k + 1]);
			return Get (Application.Context, int.Parse (f [1], System.Globalization.CultureInfo.InvariantCulture), intent,
				f [0].EndsWith ("-oneshot", StringComparison.Ordinal) ? PendingIntentFlags.OneShot : PendingIntentFlags.UpdateCurrent, f [0].StartsWith ("broadcast", StringComparison.Ordinal));
		}

		/// <summary>Sends the intent as the phone would when the event it waits for happens.</summary>
		public void Send (Result resultCode)
		{
			// One cancelled (or a one-shot one already sent) sends nothing.
			lock (live)
				if (!(oneShot ? live.Remove (this) : live.Contains (this)))
					return;
			if (broadcast)
				BroadcastReceiver.Deliver (context, Intent, resultCode);
			else
				context.StartActivity (Intent);
		}
	}

	public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }

	/// <summary>An alarm goes off on the UI loop when its time comes, sending its intent; setting
	/// the same pending intent again or cancelling it takes the earlier one back.</summary>
	[Register ("android/app/AlarmManager", DoNotGenerateAcw = true)]
	public class AlarmManager : Java.Lang.Object
	{
		static readonly Dictionary<PendingIntent, Action> alarms = new Dictionary<PendingIntent, Action> ();

		public void Set (AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			Host.Record ("alarm at " + triggerAtMillis + ": " + operation.Intent);
			new Android.OS.Handler (Android.OS.Looper.MainLooper).RemoveCallbacks (Remove (operation));
			Action alarm = null;
			alarm = () => { if (Remove (operation) == alarm) operation.Send (Result.Ok); };
			lock (alarms)
				alarms [operation] = alarm;
			var now = type <= AlarmType.Rtc ? DateTimeOffset.UtcNow.ToUnixTimeMilliseconds () : Android.OS.SystemClock.UptimeMillis ();
			new Android.OS.Handler (Android.OS.Looper.MainLooper).PostDelayed (alarm, Math.Max (0, triggerAtMillis - now));
		}

		public void SetExact (AlarmType type, long triggerAtMillis, PendingIntent operation) { Set (type, triggerAtMillis, operation); }
		public void SetExactAndAllowWhileIdle (AlarmType type, long triggerAtMillis, PendingIntent operation) { Set (type, triggerAtMillis, operation); }

		public void Cancel (PendingIntent operation)
		{
			Host.Record ("alarm cancelled: " + operation.Intent);
			new Android.OS.Handler (Android.OS.Looper.MainLooper).RemoveCallbacks (Remove (operation));
		}

		static Action Remove (PendingIntent operation)
		{
			Action alarm;
			lock (alarms)
				alarms.Remove (operation, out alarm);
			return alarm;
		}
	}
}

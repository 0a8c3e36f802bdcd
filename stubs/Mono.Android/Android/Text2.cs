// Stand-in for the Android host: HTML to text, date formats, static text layout, link masks
// (android.text.*), and java.text / java.util dates, ids and timers, as plain managed classes.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Text
{
	/// <summary>HTML made into text: tags dropped, entities decoded, &lt;br&gt; as a new line.</summary>
	[Register ("android/text/Html", DoNotGenerateAcw = true)]
	public class Html : Java.Lang.Object
	{
		public static ISpanned FromHtml (string source)
		{
			var text = Regex.Replace (source ?? "", @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace (text, "<[^>]*>", "");
			return new SpannableString (System.Net.WebUtility.HtmlDecode (text));
		}
	}

	public partial class Layout
	{
		[Register ("android/text/Layout$Alignment", DoNotGenerateAcw = true)]
		public sealed class Alignment : Java.Lang.Enum
		{
			Alignment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static Alignment AlignNormal { get; } = new Alignment ();
		}

		public float GetLineLeft (int line) { return 0; }
		/// <summary>A line's width: 10 px a character, as the stand-in lays out text.</summary>
		public float GetLineWidth (int line) { var lines = text.Split ('\n'); return line < lines.Length ? lines [line].Length * 10 : 0; }
		public int GetLineBottom (int line) { return (line + 1) * 20; }
		public int Height { get { return LineCount * 20; } }
		public void Draw (Canvas canvas) { }
	}

	[Register ("android/text/StaticLayout", DoNotGenerateAcw = true)]
	public class StaticLayout : Layout
	{
		public StaticLayout (string source, TextPaint paint, int width, Layout.Alignment align, float spacingmult, float spacingadd, bool includepad) : base (source) { }
	}
}

namespace Android.Text.Format
{
	[Register ("android/text/format/DateFormat", DoNotGenerateAcw = true)]
	public class DateFormat : Java.Lang.Object
	{
		/// <summary>The device's clock setting: 12-hour, as a phone in the US shows it.</summary>
		public static bool Is24HourFormat (Context context) { return false; }
		public static Java.Text.DateFormat GetLongDateFormat (Context context) { return new Java.Text.SimpleDateFormat ("MMMM d, yyyy"); }
		public static Java.Text.DateFormat GetDateFormat (Context context) { return new Java.Text.SimpleDateFormat ("M/d/yy"); }
		public static Java.Text.DateFormat GetTimeFormat (Context context) { return new Java.Text.SimpleDateFormat (Is24HourFormat (context) ? "H:mm" : "h:mm tt"); }
	}
}

namespace Android.Text.Util
{
	[Flags]
	public enum MatchOptions { WebUrls = 1, EmailAddresses = 2, PhoneNumbers = 4, MapAddresses = 8, All = 15 }
}

namespace Java.Text
{
	[Register ("java/text/DateFormat", DoNotGenerateAcw = true)]
	public abstract class DateFormat : Java.Lang.Object
	{
		public abstract string Format (Java.Util.Date date);
	}

	/// <summary>Formats with a pattern in .NET's notation, in local time.</summary>
	[Register ("java/text/SimpleDateFormat", DoNotGenerateAcw = true)]
	public class SimpleDateFormat : DateFormat
	{
		readonly string pattern;
		public SimpleDateFormat (string pattern) { this.pattern = pattern; }
		public override string Format (Java.Util.Date date) { return date.ToDateTime ().ToLocalTime ().ToString (pattern, CultureInfo.InvariantCulture); }
	}
}

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object
	{
		public Date () : this (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ()) { }
		public Date (long date) { Time = date; }
		/// <summary>Milliseconds since 1970-01-01 UTC.</summary>
		public long Time { get; set; }
		internal DateTime ToDateTime () { return DateTimeOffset.FromUnixTimeMilliseconds (Time).UtcDateTime; }
		public override string ToString () { return ToDateTime ().ToString ("ddd MMM dd HH:mm:ss 'UTC' yyyy", CultureInfo.InvariantCulture); }
	}

	[Register ("java/util/UUID", DoNotGenerateAcw = true)]
	public sealed class UUID : Java.Lang.Object
	{
		public UUID (long mostSigBits, long leastSigBits) { MostSignificantBits = mostSigBits; LeastSignificantBits = leastSigBits; }
		public long MostSignificantBits { get; }
		public long LeastSignificantBits { get; }
		public override string ToString ()
		{
			string m = MostSignificantBits.ToString ("x16"), l = LeastSignificantBits.ToString ("x16");
			return m.Substring (0, 8) + "-" + m.Substring (8, 4) + "-" + m.Substring (12, 4) + "-" + l.Substring (0, 4) + "-" + l.Substring (4, 12);
		}
	}

	[Register ("java/util/TimerTask", DoNotGenerateAcw = true)]
	public abstract class TimerTask : Java.Lang.Object, Java.Lang.IRunnable
	{
		internal System.Threading.Timer Timer;
		public abstract void Run ();
		public virtual bool Cancel () { var t = Timer; Timer = null; if (t != null) t.Dispose (); return t != null; }
	}

	/// <summary>Runs its tasks on a background thread, as java.util.Timer does.</summary>
	[Register ("java/util/Timer", DoNotGenerateAcw = true)]
	public class Timer : Java.Lang.Object
	{
		readonly System.Collections.Generic.List<TimerTask> tasks = new System.Collections.Generic.List<TimerTask> ();
		public Timer () { }
		public void ScheduleAtFixedRate (TimerTask task, long delay, long period) { Add (task, delay, period); }
		void Add (TimerTask task, long delay, long period)
		{
			lock (tasks) tasks.Add (task);
			task.Timer = new System.Threading.Timer (_ => { if (task.Timer != null) task.Run (); }, null, delay, period);
		}
		public void Cancel () { lock (tasks) { foreach (var t in tasks) t.Cancel (); tasks.Clear (); } }
		public int Purge () { return 0; }
	}
}

namespace Java.Util.Logging
{
	[Register ("java/util/logging/Logger", DoNotGenerateAcw = true)]
	public class Logger : Java.Lang.Object
	{
		Logger (string name) { Name = name; }
		public string Name { get; }
		public void Info (string msg) { Android.Util.Log.Info (Name, msg); }
	}
}

// Stand-in for the Android host: media helpers, system settings, the manifest's permission names,
// java.lang's system and math helpers, and smaller pieces the app's views use.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Runtime;

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION", AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION",
				CallPhone = "android.permission.CALL_PHONE", Camera = "android.permission.CAMERA", ReadContacts = "android.permission.READ_CONTACTS",
				WriteContacts = "android.permission.WRITE_CONTACTS", RecordAudio = "android.permission.RECORD_AUDIO",
				ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE", WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}

namespace Java.Lang
{
	public static partial class JavaSystem
	{
		public static long CurrentTimeMillis () { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds (); }
	}

	public static class Math
	{
		static readonly System.Random random = new System.Random ();
		public static int Round (float a) { return (int) System.Math.Floor (a + 0.5f); }
		public static double Random () { lock (random) return random.NextDouble (); }
	}
}

namespace Android.Media
{
	public enum Orientation { Undefined = 0, Normal = 1, FlipHorizontal = 2, Rotate180 = 3, FlipVertical = 4, Transpose = 5, Rotate90 = 6, Transverse = 7, Rotate270 = 8 }

	/// <summary>Reads a JPEG's orientation tag from its EXIF block; other images are "normal".</summary>
	[Register ("android/media/ExifInterface", DoNotGenerateAcw = true)]
	public class ExifInterface : Java.Lang.Object
	{
		public const string TagOrientation = "Orientation";
		readonly int orientation = (int) Orientation.Normal;

		public ExifInterface (string filename)
		{
			var b = File.ReadAllBytes (filename);
			for (int i = 2; i + 4 < b.Length && b [0] == 0xff && b [1] == 0xd8;) {
				if (b [i] != 0xff)
					break;
				int len = b [i + 2] << 8 | b [i + 3];
				if (b [i + 1] == 0xe1 && i + 10 < b.Length && b [i + 4] == 'E' && b [i + 5] == 'x') {
					int tiff = i + 10;
					bool little = b [tiff] == 'I';
					Func<int, int> u16 = p => little ? b [p] | b [p + 1] << 8 : b [p] << 8 | b [p + 1];
					Func<int, int> u32 = p => little ? u16 (p) | u16 (p + 2) << 16 : u16 (p) << 16 | u16 (p + 2);
					int ifd = tiff + u32 (tiff + 4);
					int count = u16 (ifd);
					for (int e = 0; e < count; e++) {
						int entry = ifd + 2 + e * 12;
						if (u16 (entry) == 0x0112)
							orientation = u16 (entry + 8);
					}
					break;
				}
				i += 2 + len;
			}
		}

		public int GetAttributeInt (string tag, int defaultValue) { return tag == TagOrientation ? orientation : defaultValue; }
	}

	public static class ThumbnailUtils
	{
		/// <summary>Video frames can't be decoded here: no thumbnail, as for a file the phone can't read.</summary>
		public static Android.Graphics.Bitmap CreateVideoThumbnail (string filePath, Android.Provider.ThumbnailKind kind) { return null; }
	}

	public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4, All = 7 }

	[Register ("android/media/Ringtone", DoNotGenerateAcw = true)]
	public class Ringtone : Java.Lang.Object
	{
		readonly Android.Net.Uri uri;
		internal Ringtone (Android.Net.Uri uri) { this.uri = uri; }
		public string GetTitle (Context context) { return uri == null ? "" : uri.LastPathSegment; }
		public void Play () { Host.Record ("ringtone: " + uri); }
		public void Stop () { }
	}

	public static class RingtoneManager
	{
		public const string ActionRingtonePicker = "android.intent.action.RINGTONE_PICKER", ExtraRingtoneType = "android.intent.extra.ringtone.TYPE",
			ExtraRingtoneTitle = "android.intent.extra.ringtone.TITLE", ExtraRingtoneShowSilent = "android.intent.extra.ringtone.SHOW_SILENT",
			ExtraRingtoneShowDefault = "android.intent.extra.ringtone.SHOW_DEFAULT", ExtraRingtonePickedUri = "android.intent.extra.ringtone.PICKED_URI",
			ExtraRingtoneExistingUri = "android.intent.extra.ringtone.EXISTING_URI", ExtraRingtoneDefaultUri = "android.intent.extra.ringtone.DEFAULT_URI";

		public static Android.Net.Uri GetDefaultUri (RingtoneType type) { return Android.Net.Uri.Parse ("content://settings/system/" + (type == RingtoneType.Notification ? "notification_sound" : "ringtone")); }
		public static Ringtone GetRingtone (Context context, Android.Net.Uri ringtoneUri) { return new Ringtone (ringtoneUri); }
	}
}

namespace Android.Provider
{
	public enum ThumbnailKind { MiniKind = 1, FullScreenKind = 2, MicroKind = 3 }

	public static partial class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE", ActionVideoCapture = "android.media.action.VIDEO_CAPTURE", ExtraOutput = "output";
	}

	public sealed partial class Settings : Java.Lang.Object
	{
		public const string ActionChannelNotificationSettings = "android.settings.CHANNEL_NOTIFICATION_SETTINGS", ExtraAppPackage = "android.provider.extra.APP_PACKAGE",
			ExtraChannelId = "android.provider.extra.CHANNEL_ID";

		/// <summary>The device's system settings, as the host sets them (airplane mode off by default).</summary>
		public static class System
		{
			public const string AirplaneModeOn = "airplane_mode_on";
			static readonly Dictionary<string, int> values = new Dictionary<string, int> ();
			public static int GetInt (ContentResolver cr, string name, int def) { lock (values) { int v; return values.TryGetValue (name, out v) ? v : def; } }
			public static bool PutInt (ContentResolver cr, string name, int value) { lock (values) values [name] = value; return true; }
		}
	}
}

namespace Android.Views
{
	[Flags]
	public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, LayoutHideNavigation = 512, LayoutFullscreen = 1024, Immersive = 2048, ImmersiveSticky = 4096 }

	public static class ViewConfiguration
	{
		public static int LongPressTimeout { get { return 500; } }
	}
}

namespace Android.Content.Res
{
	[Register ("android/content/res/Configuration", DoNotGenerateAcw = true)]
	public sealed class Configuration : Java.Lang.Object
	{
		public Orientation Orientation { get; set; } = Orientation.Portrait;
		public Java.Util.Locale Locale { get; set; } = new Java.Util.Locale ("en", "US");
	}
}

namespace Java.Util
{
	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		public Locale (string language, string country) { Language = language; Country = country; }
		public string Language { get; }
		public string Country { get; }
		public static Locale Default { get; } = new Locale ("en", "US");
		public override string ToString () { return Language + "_" + Country; }
	}
}

namespace Android.Graphics
{
	[Register ("android/graphics/ColorMatrixColorFilter", DoNotGenerateAcw = true)]
	public class ColorMatrixColorFilter : ColorFilter
	{
		public ColorMatrixColorFilter (float[] array) { Matrix = array; }
		public float[] Matrix { get; }
	}
}

namespace Android.Text
{
	/// <summary>A text's line layout: one line per text line, lines a fixed 20 px high.</summary>
	[Register ("android/text/Layout", DoNotGenerateAcw = true)]
	public partial class Layout : Java.Lang.Object
	{
		readonly string text;
		internal Layout (string text) { this.text = text ?? ""; }
		int LineStart (int line) { int p = 0; for (int l = 0; l < line; l++) { int n = text.IndexOf ('\n', p); if (n < 0) return text.Length; p = n + 1; } return p; }
		public int LineCount { get { return text.Split ('\n').Length; } }
		public int GetLineForVertical (int vertical) { return Math.Max (0, Math.Min (LineCount - 1, vertical / 20)); }
		public int GetOffsetForHorizontal (int line, float horiz) { int s = LineStart (line), e = line + 1 < LineCount ? LineStart (line + 1) - 1 : text.Length; return Math.Min (e, s + (int) (horiz / 10)); }
	}
}

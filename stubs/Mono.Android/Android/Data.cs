// Stand-in for the Android host: preferences, content providers' cursors, telephony and
// connectivity state of the device, and the few other android.* and java.* namespaces the app names.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		/// <summary>The app's default preferences: "&lt;package&gt;_preferences".</summary>
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) { return context.GetSharedPreferences (context.PackageName + "_preferences", FileCreationMode.Private); }
	}
}

namespace Android.Database
{
	public interface ICursor : IJavaObject
	{
		int Count { get; }
		bool MoveToFirst ();
		bool MoveToNext ();
		int GetColumnIndex (string columnName);
		string GetString (int columnIndex);
		int GetInt (int columnIndex);
		long GetLong (int columnIndex);
		void Close ();
	}

	[Register ("android/database/ContentObserver", DoNotGenerateAcw = true)]
	public abstract partial class ContentObserver : Java.Lang.Object
	{
		protected ContentObserver (Android.OS.Handler handler) { }
		public virtual void OnChange (bool selfChange) { }
	}
}

namespace Android.Content
{
	public static class ContentUris
	{
		public static Android.Net.Uri WithAppendedId (Android.Net.Uri contentUri, long id) { return Android.Net.Uri.WithAppendedPath (contentUri, id.ToString ()); }
	}
}

namespace Android.App
{
	[Register ("android/app/DatePickerDialog", DoNotGenerateAcw = true)]
	public class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog (Context context) : base (context) { }
		public interface IOnDateSetListener : IJavaObject { }
	}
}

namespace Android.Icu.Util
{
	[Register ("android/icu/util/Calendar", DoNotGenerateAcw = true)]
	public abstract class Calendar : Java.Lang.Object { }
}

namespace Java.Security
{
	[Register ("java/security/MessageDigest", DoNotGenerateAcw = true)]
	public abstract class MessageDigest : Java.Lang.Object { }
}

namespace Android.Support.V4.Graphics.Drawable
{
	public static class DrawableCompat { }
}

namespace Android.Net
{
	public enum ConnectivityType { Mobile = 0, Wifi = 1, MobileMms = 2, Bluetooth = 7, Ethernet = 9 }

	[Register ("android/net/NetworkInfo", DoNotGenerateAcw = true)]
	public partial class NetworkInfo : Java.Lang.Object, Android.OS.IParcelable
	{
		internal NetworkInfo (ConnectivityType type) { Type = type; }
		public ConnectivityType Type { get; }
		public bool IsConnected { get; internal set; } = true;
		public bool IsConnectedOrConnecting { get { return IsConnected; } }
	}

	/// <summary>The device's network: connected on Wi-Fi unless the host turns it off.</summary>
	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE", ExtraNetworkInfo = "networkInfo";
		readonly NetworkInfo wifi = new NetworkInfo (ConnectivityType.Wifi);
		readonly NetworkInfo mobile = new NetworkInfo (ConnectivityType.Mobile);
		readonly NetworkInfo mms = new NetworkInfo (ConnectivityType.MobileMms);

		/// <summary>Turns the device's network on or off, as the host's device controls do.</summary>
		public static void SetConnected (bool connected)
		{
			var cm = (ConnectivityManager) Android.App.Application.Context.GetSystemService (Context.ConnectivityService);
			cm.wifi.IsConnected = cm.mobile.IsConnected = connected;
		}

		/// <summary>Takes the device abroad, on its mobile network alone (no Wi-Fi there), or back
		/// home (Wi-Fi comes back with SetConnected).</summary>
		public static void SetRoaming (bool roaming)
		{
			var cm = (ConnectivityManager) Android.App.Application.Context.GetSystemService (Context.ConnectivityService);
			cm.mobile.IsRoaming = roaming;
			if (roaming)
				cm.wifi.IsConnected = false;
		}

		public NetworkInfo ActiveNetworkInfo { get { return wifi.IsConnected ? wifi : mobile.IsConnected ? mobile : null; } }
		public NetworkInfo GetNetworkInfo (ConnectivityType networkType) { return networkType == ConnectivityType.Wifi ? wifi : networkType == ConnectivityType.MobileMms ? mms : mobile; }
		public bool GetMobileDataEnabled () { return mobile.IsConnected; }
	}
}

namespace Android.Telephony
{
	[Register ("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
	public partial class TelephonyManager : Java.Lang.Object
	{
		/// <summary>The stand-in SIM reports no number, as many SIMs do, until a run gives it one
		/// (Host.SimNumber); the phone is registered on the test network (MCC 001, MNC 01), which no
		/// carrier list names, and on none in airplane mode.</summary>
		public string Line1Number { get { return Android.Runtime.Host.SimNumber ?? ""; } }
		public string NetworkOperator { get { return Android.Provider.Settings.System.GetInt (null, Android.Provider.Settings.System.AirplaneModeOn, 0) == 1 ? "" : "00101"; } }
		public string SimSerialNumber { get { return ""; } }
		public string DeviceId { get { return ""; } }
	}
}

namespace Android.Runtime
{
	public static partial class Host
	{
		/// <summary>The number the SIM reports as the phone's own, or null.</summary>
		public static string SimNumber { get; set; }
	}
}

namespace Org.Json
{
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public JSONObject () { }
		public JSONObject Put (string name, string value) { values [name] = value; return this; }
		public string OptString (string name) { object v; return values.TryGetValue (name, out v) && v != null ? v.ToString () : ""; }
	}
}

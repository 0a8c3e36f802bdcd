// Stand-in for the Android host: the radio's state the app watches — data connection, cells and
// signal strength — and the SMS provider's contract names. The stand-in phone is on Wi-Fi with
// its mobile data disconnected and reports no cells, so no signal update ever comes.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Telephony
{
	public enum DataConnectionStatus { Disconnected = 0, Connecting = 1, Connected = 2, Suspended = 3 }
	[Flags] public enum PhoneStateListenerFlags { None = 0, ServiceState = 1, SignalStrength = 2, CallState = 32, DataConnectionState = 64, SignalStrengths = 256 }

	[Register ("android/telephony/PhoneStateListener", DoNotGenerateAcw = true)]
	public class PhoneStateListener : Java.Lang.Object
	{
		// Its events come through the looper of the thread it is made on, as on a phone.
		public PhoneStateListener () { new Android.OS.Handler (); }
		public virtual void OnSignalStrengthsChanged (SignalStrength signalStrength) { }
	}

	[Register ("android/telephony/SignalStrength", DoNotGenerateAcw = true)]
	public class SignalStrength : Java.Lang.Object { }

	[Register ("android/telephony/CellSignalStrength", DoNotGenerateAcw = true)]
	public abstract class CellSignalStrength : Java.Lang.Object
	{
		public abstract int Level { get; }
	}

	[Register ("android/telephony/CellInfo", DoNotGenerateAcw = true)]
	public abstract class CellInfo : Java.Lang.Object
	{
		public bool IsRegistered { get; internal set; }
	}

	sealed class CellSignal : CellSignalStrength
	{
		public override int Level { get { return 0; } }
	}

	[Register ("android/telephony/CellInfoGsm", DoNotGenerateAcw = true)]
	public sealed class CellInfoGsm : CellInfo { public CellSignalStrength CellSignalStrength { get; } = new CellSignal (); }
	[Register ("android/telephony/CellInfoCdma", DoNotGenerateAcw = true)]
	public sealed class CellInfoCdma : CellInfo { public CellSignalStrength CellSignalStrength { get; } = new CellSignal (); }
	[Register ("android/telephony/CellInfoWcdma", DoNotGenerateAcw = true)]
	public sealed class CellInfoWcdma : CellInfo { public CellSignalStrength CellSignalStrength { get; } = new CellSignal (); }
	[Register ("android/telephony/CellInfoLte", DoNotGenerateAcw = true)]
	public sealed class CellInfoLte : CellInfo { public CellSignalStrength CellSignalStrength { get; } = new CellSignal (); }

	public partial class TelephonyManager
	{
		readonly List<Tuple<PhoneStateListener, PhoneStateListenerFlags>> listeners = new List<Tuple<PhoneStateListener, PhoneStateListenerFlags>> ();
		public DataConnectionStatus DataState { get { return DataConnectionStatus.Disconnected; } }
		public IList<CellInfo> AllCellInfo { get { return new List<CellInfo> (); } }
		/// <summary>Keeps the listener (None removes it); no radio event reaches it here.</summary>
		public void Listen (PhoneStateListener listener, PhoneStateListenerFlags events)
		{
			if (listener == null)
				throw new Java.Lang.NullPointerException ();
			lock (listeners) {
				listeners.RemoveAll (l => l.Item1 == listener);
				if (events != PhoneStateListenerFlags.None)
					listeners.Add (Tuple.Create (listener, events));
			}
		}
	}
}

namespace Android.Provider
{
	public static partial class Telephony
	{
		public static partial class Sms
		{
			public static class Intents
			{
				public const string ActionChangeDefault = "android.provider.Telephony.ACTION_CHANGE_DEFAULT", ExtraPackageName = "package";
			}
		}

		public static class Mms { }
	}
}

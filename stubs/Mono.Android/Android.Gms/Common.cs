// Stand-in for the Android host: Google Play services' common pieces (com.google.android.gms.common*,
// gcm). Play services are not on this device: availability reports SERVICE_MISSING, clients never
// connect, results come back failed, and nothing leaves the machine.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Common
{
	[Register ("com/google/android/gms/common/ConnectionResult", DoNotGenerateAcw = true)]
	public sealed class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0, ServiceMissing = 1, ServiceVersionUpdateRequired = 2, ServiceDisabled = 3, NetworkError = 7, ApiUnavailable = 16;
		public ConnectionResult (int statusCode) { ErrorCode = statusCode; }
		public int ErrorCode { get; }
		public bool IsSuccess { get { return ErrorCode == Success; } }
		/// <summary>Nothing can be installed or repaired here, so there is never a resolution.</summary>
		public bool HasResolution { get { return false; } }
		public void StartResolutionForResult (Activity activity, int requestCode) { }
		public override string ToString () { return "ConnectionResult{statusCode=" + (ErrorCode == ServiceMissing ? "SERVICE_MISSING" : ErrorCode.ToString ()) + ", resolution=null}"; }
	}

	[Register ("com/google/android/gms/common/GooglePlayServicesUtil", DoNotGenerateAcw = true)]
	public sealed class GooglePlayServicesUtil : Java.Lang.Object
	{
		public static int IsGooglePlayServicesAvailable (Context context) { return ConnectionResult.ServiceMissing; }
	}

	[Register ("com/google/android/gms/common/GoogleApiAvailability", DoNotGenerateAcw = true)]
	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();
		/// <summary>The dialog a phone without Play services shows.</summary>
		public virtual Dialog GetErrorDialog (Activity activity, int errorCode, int requestCode)
		{
			return new AlertDialog.Builder (activity).SetTitle ("Google Play services").SetMessage ("This app needs Google Play services, which are not on this device.").SetPositiveButton ("OK", null).Create ();
		}
	}

	[Register ("com/google/android/gms/common/AccountPicker", DoNotGenerateAcw = true)]
	public sealed class AccountPicker : Java.Lang.Object
	{
		public const string ActionChooseAccount = "com.google.android.gms.common.account.CHOOSE_ACCOUNT";
		/// <summary>The intent for Play services' account chooser; no activity here answers it.</summary>
		public static Intent NewChooseAccountIntent (Android.Accounts.Account selectedAccount, IList<Android.Accounts.Account> allowableAccounts, string[] allowableAccountTypes, bool alwaysPromptForAccount, string descriptionOverrideText, string addAccountAuthTokenType, string[] addAccountRequiredFeatures, Bundle addAccountOptions)
		{
			var intent = new Intent (ActionChooseAccount);
			intent.PutExtra ("allowableAccountTypes", allowableAccountTypes);
			return intent;
		}
	}

	[Register ("com/google/android/gms/common/GooglePlayServicesNotAvailableException", DoNotGenerateAcw = true)]
	public sealed class GooglePlayServicesNotAvailableException : Java.Lang.Exception
	{
		public GooglePlayServicesNotAvailableException (int errorCode) : base ("Google Play services not available") { ErrorCode = errorCode; }
		public int ErrorCode { get; }
	}
}

namespace Android.Gms.Common.Apis
{
	using Android.Gms.Common;

	public interface IResult : IJavaObject { Statuses Status { get; } }
	public interface IResultCallback : IJavaObject { void OnResult (Java.Lang.Object result); }

	[Register ("com/google/android/gms/common/api/CommonStatusCodes", DoNotGenerateAcw = true)]
	public class CommonStatusCodes : Java.Lang.Object
	{
		public const int Success = 0, ServiceMissing = 1, Interrupted = 14, Canceled = 16, ApiNotConnected = 17;
	}

	[Register ("com/google/android/gms/common/api/Status", DoNotGenerateAcw = true)]
	public sealed class Statuses : Java.Lang.Object, IResult
	{
		public Statuses (int statusCode) { StatusCode = statusCode; }
		public int StatusCode { get; }
		public bool IsSuccess { get { return StatusCode <= CommonStatusCodes.Success; } }
		public bool IsCanceled { get { return StatusCode == CommonStatusCodes.Canceled; } }
		public bool IsInterrupted { get { return StatusCode == CommonStatusCodes.Interrupted; } }
		Statuses IResult.Status { get { return this; } }
		public override string ToString () { return "Status{statusCode=" + (StatusCode == CommonStatusCodes.ApiNotConnected ? "API_NOT_CONNECTED" : StatusCode.ToString ()) + "}"; }
	}

	[Register ("com/google/android/gms/common/api/Api", DoNotGenerateAcw = true)]
	public sealed class Api : Java.Lang.Object
	{
		public Api (string name) { Name = name; }
		public string Name { get; }
	}

	[Register ("com/google/android/gms/common/api/Scope", DoNotGenerateAcw = true)]
	public sealed class Scope : Java.Lang.Object
	{
		public Scope (string scopeUri) { ScopeUri = scopeUri; }
		public string ScopeUri { get; }
	}

	/// <summary>A call's result. Here every call fails (the client never connects), and the failed
	/// result reaches its callback on the UI loop, as Play services delivers results.</summary>
	[Register ("com/google/android/gms/common/api/PendingResult", DoNotGenerateAcw = true)]
	public abstract class PendingResult : Java.Lang.Object
	{
		public abstract void SetResultCallback (IResultCallback callback);
		public abstract Task<Java.Lang.Object> AsAsync ();
		public TaskAwaiter<Java.Lang.Object> GetAwaiter () { return AsAsync ().GetAwaiter (); }

		internal static PendingResult Of (Java.Lang.Object result) { return new Done (result); }

		sealed class Done : PendingResult
		{
			readonly Java.Lang.Object result;
			public Done (Java.Lang.Object result) { this.result = result; }
			public override void SetResultCallback (IResultCallback callback) { new Handler (Looper.MainLooper).Post (() => callback.OnResult (result)); }
			public override Task<Java.Lang.Object> AsAsync () { return Task.FromResult (result); }
		}
	}

	[Register ("com/google/android/gms/common/api/GoogleApiClient", DoNotGenerateAcw = true)]
	public abstract class GoogleApiClient : Java.Lang.Object
	{
		public abstract bool IsConnected { get; }
		public abstract bool IsConnecting { get; }
		public abstract void Connect ();
		public abstract void Disconnect ();

		public interface IConnectionCallbacks : IJavaObject
		{
			void OnConnected (Bundle connectionHint);
			void OnConnectionSuspended (int cause);
		}

		public interface IOnConnectionFailedListener : IJavaObject { void OnConnectionFailed (ConnectionResult result); }

		[Register ("com/google/android/gms/common/api/GoogleApiClient$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			readonly Client client = new Client ();
			public Builder (Context context) { client.Context = context; }
			public Builder AddApi (Api api) { client.Apis.Add (api); return this; }
			public Builder AddScope (Scope scope) { return this; }
			public Builder SetAccountName (string accountName) { client.AccountName = accountName; return this; }
			public Builder AddConnectionCallbacks (IConnectionCallbacks listener) { client.Callbacks.Add (listener); return this; }
			public Builder AddOnConnectionFailedListener (Action<ConnectionResult> handler) { client.Failed.Add (handler); return this; }
			public GoogleApiClient Build () { return client; }
		}

		/// <summary>Connecting fails on the UI loop with SERVICE_MISSING.</summary>
		sealed class Client : GoogleApiClient
		{
			internal Context Context;
			internal string AccountName;
			internal readonly List<Api> Apis = new List<Api> ();
			internal readonly List<IConnectionCallbacks> Callbacks = new List<IConnectionCallbacks> ();
			internal readonly List<Action<ConnectionResult>> Failed = new List<Action<ConnectionResult>> ();
			public override bool IsConnected { get { return false; } }
			public override bool IsConnecting { get { return false; } }
			public override void Connect ()
			{
				Host.Record ("Google Play services connect refused: not available");
				var result = new ConnectionResult (ConnectionResult.ServiceMissing);
				new Handler (Looper.MainLooper).Post (() => { foreach (var f in Failed.ToArray ()) f (result); });
			}
			public override void Disconnect () { }
		}
	}
}

namespace Android.Gms.Gcm
{
	[Register ("com/google/android/gms/gcm/GoogleCloudMessaging", DoNotGenerateAcw = true)]
	public class GoogleCloudMessaging : Java.Lang.Object
	{
		static GoogleCloudMessaging instance;
		public static GoogleCloudMessaging GetInstance (Context context) { return instance ?? (instance = new GoogleCloudMessaging ()); }
		/// <summary>Fails as GCM does on a device without Play services.</summary>
		public virtual string Register (params string[] senderIds) { throw new Java.IO.IOException ("SERVICE_NOT_AVAILABLE"); }
		public virtual void Unregister () { throw new Java.IO.IOException ("SERVICE_NOT_AVAILABLE"); }
	}
}

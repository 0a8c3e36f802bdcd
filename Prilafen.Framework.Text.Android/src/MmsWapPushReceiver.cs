using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Com.Prilafen.Googlemmswrapper;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// Takes the network's notice of a picture message (the WAP push carrying an
	/// M-Notification.ind) and hands it to MmsHandler. Like SmsReceiver it listens for both
	/// WAP_PUSH_RECEIVED and WAP_PUSH_DELIVER and drops the first on newer systems, so a notice is
	/// only handled once.
	/// </summary>
	[BroadcastReceiver(Label = "Prilafen", Enabled = true, Permission = "android.permission.BROADCAST_WAP_PUSH")]
	[IntentFilter(new[] { "android.provider.Telephony.WAP_PUSH_RECEIVED", "android.provider.Telephony.WAP_PUSH_DELIVER" }, DataMimeType = "application/vnd.wap.mms-message", Priority = 2)]
	internal class MmsWapPushReceiver : BroadcastReceiver
	{
		public override async void OnReceive(Context context, Intent intent)
		{
			if (TextMmsHelper.HasDefaultSmsSystem() && intent.Action == "android.provider.Telephony.WAP_PUSH_RECEIVED")
				return;

			if (!TextHelper.IsServiceRegistered(context, MmsHandler.Service))
				return;

			Utils.DebugPrint("Incoming MMS notice");

			var data = intent.GetByteArrayExtra("data");
			if (data == null || data.Length == 0)
				return;

			// The notice is stored before the broadcast is aborted, so it survives even if no
			// service is registered to process it now.
			MmsHandler.SaveIncoming(context, data);
			InvokeAbortBroadcast();

			if (!MmsHandler.IsRegistered())
				return;

			var pendingIntent = GoAsync();
			await Task.Factory.StartNew(() =>
			{
				if (!MmsHandler.IsRegistered())
					return;

				MmsHandler.ProcessIncoming(context);
			});

			pendingIntent.Finish();
		}
	}

	/// <summary>
	/// When the MMS connection asked for with EnableMms comes up, runs the processing pass that
	/// had to wait for it, if anything is waiting to be sent or fetched. When the phone comes back
	/// online, the MMS connection is asked for again (it can't be while the phone is offline).
	/// </summary>
	[BroadcastReceiver(Enabled = true, Label = "EnableMMS Receiver")]
	[IntentFilter(new[] { ConnectivityManager.ConnectivityAction }, Priority = 1000)]
	internal class MmsConnectivityReceiver : BroadcastReceiver
	{
		public override void OnReceive(Context context, Intent intent)
		{
			if (!MmsHandler.IsRegistered())
				return;

			var networkInfo = intent.GetParcelableExtra(ConnectivityManager.ExtraNetworkInfo) as NetworkInfo;
			if (networkInfo == null || !networkInfo.IsConnected)
				return;

			if (!MmsHandler.IsSending() && !MmsHandler.HasReceiving())
				return;

			// The phone's own MMS service needs no MMS connection: any network that comes up will do.
			if (networkInfo.Type != ConnectivityType.MobileMms && (MmsHandler.TextSettings == null
				|| !TextMmsHelper.IsUsingSystemMms(MmsHandler.TextSettings) && MmsNetwork.EnableMms(context) != 0))
				return;

			Utils.DebugPrint("Got the EnableMMS");

			var wakeLock = Platform.AquireWakeLock("MmsConnectivity");
			MmsHandler.Process(context)
				.ContinueWith(x => wakeLock.Dispose());
		}
	}
}

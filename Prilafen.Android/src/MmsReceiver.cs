using Android.App;
using Android.Content;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Android
{
	// Handles incoming MMS

	[BroadcastReceiver(Enabled=true, Label="PrilafenStartupMmsReceiver", Permission = "android.permission.BROADCAST_WAP_PUSH")]
	[IntentFilter(new[] { "android.provider.Telephony.WAP_PUSH_RECEIVED" }, DataMimeType = "application/vnd.wap.mms-message", Priority = 2)]
	public class MmsReceiver : BroadcastReceiver
	{
		public override void OnReceive(Context context, Intent intent)
		{
			// Starts the main service when an MMS push arrives; the pushed message itself is not
			// read here.
			MainService.Start(context);
		}
	}
}

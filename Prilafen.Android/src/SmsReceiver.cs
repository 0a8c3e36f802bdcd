using Android.App;
using Android.Content;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Android
{
    // Handles incoming SMS

	[BroadcastReceiver(Enabled=true, Label="PrilafenStartupSmsReceiver", Permission = "android.permission.BROADCAST_SMS")]
	[IntentFilter(new[] { "android.provider.Telephony.SMS_RECEIVED" }, Priority = 2)]
	public class SmsReceiver : BroadcastReceiver
	{
		public override void OnReceive(Context context, Intent intent)
		{
			// Starts the main service on an incoming SMS; the intent's content is not read here.
			MainService.Start(context);
		}
	}
}

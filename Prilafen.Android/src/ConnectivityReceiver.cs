/*
 * Listens for connectivity-change broadcasts. When there is no connection it raises a static
 * event; otherwise it asks the platform to restart any stopped services. ConnectBackoffTimer holds
 * the time of the last restart, which the restart callback stamps. Broadcasts that arrive less
 * than 10 timestamp units after that time are ignored.
 */
using Android.App;
using Android.Content;
using Android.Net;
using System;
using Prilafen.Framework;

namespace Prilafen.Android
{
    [BroadcastReceiver(Enabled = true, Label = "Connectivity Receiver")]
    [IntentFilter(new[] { "android.net.conn.CONNECTIVITY_CHANGE" }, Priority = 99999)]
    public class ConnectivityReceiver : BroadcastReceiver
    {
        public static event EventHandler InternetLost;

        public static void RaiseInternetLost()
        {
            // Without subscribers there is nothing to notify. Handlers receive a null sender and
            // null event args.
            if (InternetLost == null)
                return;

            InternetLost(null, null);
        }

        public async override void OnReceive(Context context, Intent intent)
        {
            var now = Time.GetNowUnixTimestamp();
            // LastUpdated starts at 0, so the first broadcast always passes this check.
            var diff = now - ConnectBackoffTimer.LastUpdated;
            if (diff < 10)
            {
                return;
            }

            NetworkInfo otherNetworkInfo = (NetworkInfo) intent.GetParcelableExtra(ConnectivityManager.ExtraNetworkInfo);
            if (otherNetworkInfo != null && otherNetworkInfo.Type == ConnectivityType.MobileMms)
            {
                // Buggy on Android 7, gets constantly fired by MMS states
                return;
            }

            ConnectivityManager conn = (ConnectivityManager) context.GetSystemService (Context.ConnectivityService);
            if (conn == null)
            {
                return;
            }

            // Having no active network and having one that is not connected are both reported as
            // lost internet.
            NetworkInfo activeNetworkInfo = conn.ActiveNetworkInfo;
            if (activeNetworkInfo == null)
            {
                RaiseInternetLost();
                return;
            }

            if (!activeNetworkInfo.IsConnected)
            {
                RaiseInternetLost();
                return;
            }

            // The backoff stamp is set only when this callback runs, so the 10-unit window starts
            // once the restart reports back.
            AndroidPlatform.StartServicesThatAreStopped(this, () =>
            {
                ConnectBackoffTimer.LastUpdated = Time.GetNowUnixTimestamp();
            });
        }
    }

    internal static class ConnectBackoffTimer
    {
        public static long LastUpdated;
    }
}

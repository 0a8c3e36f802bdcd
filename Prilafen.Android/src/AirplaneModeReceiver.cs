/*
 * Stops running internet services when airplane mode turns on and restarts them when it turns off,
 * remembering in a static list between broadcasts which ones were stopped. The work runs on a
 * background task while the broadcast is held pending.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    [BroadcastReceiver]
    [IntentFilter(new[] {Intent.ActionAirplaneModeChanged})]
    public class AirPlaneModeReceiver : BroadcastReceiver
    {
        // Only this receiver sets it; it stays null until the first broadcast handled in this
        // process, and that null decides the fallback when airplane mode turns off.
        private static List<Service> _lastStoppedServices;
        
        public override async void OnReceive(Context context, Intent intent)
        {
            // Keeps the broadcast alive after the await hands control back; it must be matched by
            // Finish below.
            BroadcastReceiver.PendingResult pendingIntent = this.GoAsync();
            
            await Task.Factory.StartNew(() =>
            {
                if (AndroidUtils.IsAirplaneModeOn(context))
                {
                    Utils.DebugPrint("Airplane mode enabled. Stopping all non-aborted internet services...");
                                
                    // Services that are already aborted are skipped, so they are not restarted
                    // later.
                    _lastStoppedServices = ServiceManager.RunningNoUnified
                        .Where(service => service.Information.UsesInternet && !ServiceManager.IsAborted(service))
                        .ToList();

                    foreach (Service service in _lastStoppedServices)
                        ServiceManager.AbortNoMercy(service).Wait();
                }
                else
                {
                    Utils.DebugPrint("Airplane mode disabled. Starting all internet services...");
                                
                    if (_lastStoppedServices == null)
                    {
                        Utils.DebugPrint("Last stopped services not in memory. Starting all...");
                                    
                        _lastStoppedServices = ServiceManager.RegisteredNoUnified
                            .Where(service => service.Information.UsesInternet)
                            .ToList();
                    }
                                
                    foreach (Service service in _lastStoppedServices)
                        ServiceManager.Start(service, false, 10);
                }
                    
            });
            
            // This line is reached only after the task completes, so the receiver stays pending
            // through every abort and start call.
            pendingIntent.Finish();
        }
    }
}

/*
 * Exposes a static plugin event that code in this assembly fires through RaisePluginEvent, which
 * does nothing when no handler is subscribed.
 */
using Prilafen.Framework;
using static Prilafen.Framework.Analytics;
namespace Prilafen.Android.Common
{
    public static class CommonAnalytics
    {
        public static event PluginEventHandler PluginEvent;
        internal static void RaisePluginEvent(EventAction eventAction, EventCategory eventCategory, string pluginName)
        {
            PluginEvent?.Invoke(eventAction, eventCategory, pluginName);
        }
    }
}

/*
 * Forwards analytics events raised by the shared framework and the common plugin layer to
 * Microsoft App Center. Initialize starts App Center with its Analytics and Crashes services, then
 * attaches three private handlers to Framework.Analytics.ServiceEvent,
 * Framework.Analytics.CountEvent and CommonAnalytics.PluginEvent. Each handler simply calls the
 * matching public Send method. Those Send methods turn the action and category enums into strings
 * through Framework.Analytics and drop the event with a debug message if any required string is
 * empty. Otherwise they track an event named by the action string, with a small dictionary of
 * string properties. Each method catches its own exceptions and prints them rather than letting
 * them reach the caller.
 */
using Prilafen.Android.Common;
using static Prilafen.Android.Common.Plugin;
using Prilafen.Framework;
using System;
using System.Collections.Generic;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace Prilafen.Android
{
    public static class AndroidAnalytics
    {
        /// <summary>
        /// Prefix put in front of every debug message written by this class.
        /// </summary>
        private const string TAG = "[Analytics] ";
        
        public static void Initialize()
        {
            try
            {
                // App Center is started before any handler is attached, so no event can be
                // forwarded to an SDK that has not been started.
                AppCenter.Start("YOUR_APP_CENTER_SECRET", typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Crashes));
                // Each handler is removed before it is added, so calling Initialize twice still
                // leaves one subscription per event and each raised event is tracked once. In C#,
                // removing a delegate that was never attached does nothing.
                Framework.Analytics.ServiceEvent -= HandleServiceEvent;
                Framework.Analytics.CountEvent -= HandleCountEvent;
                CommonAnalytics.PluginEvent -= HandlePluginEvent;  
                Framework.Analytics.ServiceEvent += HandleServiceEvent;
                Framework.Analytics.CountEvent += HandleCountEvent;
                CommonAnalytics.PluginEvent += HandlePluginEvent;
            }
            catch (Exception error)
            {
                // If AppCenter.Start throws, the subscriptions after it are skipped, and no
                // framework or plugin events are forwarded until Initialize succeeds.
                Utils.DebugPrint(TAG + " exception initializing Microsoft App Center Analytics and Crash SDK's: " + error);
            }
        }
        
        public static void SendScreenName(Framework.Analytics.ScreenName screenName)
        {
            try
            {
                // Resolves the enum to its string form and logs the enum value when that string is
                // empty.
                var screenNameString = Framework.Analytics.GetScreenName(screenName);
                if (string.IsNullOrEmpty(screenNameString))
                {
                    Utils.DebugPrint(TAG + "SendScreenName invalid ScreenName: " + screenName);
                    return;
                }
            }
            catch (Exception error)
            {
                Utils.DebugPrint(TAG + "SendScreenName exception in SendScreenName: " + error);
            }
        }
            
        /// <summary>
        /// Checks the action, then the category, then the plugin name, and returns at the first one
        /// that is empty, so at most one message is logged per call. For example, if the action
        /// maps to "x" and the category to "y" and pluginName is "Scanner", the result is
        /// TrackEvent("x", {event_category: "y", event_plugin_name: "Scanner"}).
        /// </summary>
        public static void SendPluginEvent(Framework.Analytics.EventAction eventAction,
            Framework.Analytics.EventCategory eventCategory, string pluginName)
        {
            try
            {
                var eventActionStr = Framework.Analytics.GetEventAction(eventAction);
                if (string.IsNullOrEmpty(eventActionStr))
                {
                    Utils.DebugPrint(TAG + "SendPluginEvent invalid EventAction: " + eventAction);
                    return;
                }

                var eventCategoryStr = Framework.Analytics.GetEventCategory(eventCategory);
                if (string.IsNullOrEmpty(eventCategoryStr))
                {
                    Utils.DebugPrint(TAG + "SendPluginEvent invalid EventCategory: " + eventCategory);
                    return;
                }

                if (string.IsNullOrEmpty(pluginName))
                {
                    Utils.DebugPrint(TAG + "SendPluginEvent pluginName is empty.");
                    return;
                }

                // The App Center event name is only the action string, and the category goes in as
                // a property. The same action under two categories therefore appears as one event
                // name, split by event_category.
                var eventName = eventActionStr;
                var properties = new Dictionary<string, string>
                {
                    { "event_category", eventCategoryStr },
                    { "event_plugin_name", pluginName }
                };

                Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, properties);
            }
            catch (Exception error)
            {
                Utils.DebugPrint(TAG + "SendPluginEvent exception in SendPluginEvent: " + error);
            }
        }
            
        /// <summary>
        /// Uses the same event_plugin_name key as SendPluginEvent, taking the name from the
        /// QrResult. Initialize does not attach this overload: HandleServiceEvent passes a Service,
        /// so it binds to the overload below, and this one runs only when called directly.
        /// </summary>
        public static void SendServiceEvent(Framework.Analytics.EventAction eventAction,
            Framework.Analytics.EventCategory eventCategory, QrResult plugin)
        {
            try
            {
                var eventActionStr = Framework.Analytics.GetEventAction(eventAction);
                if (string.IsNullOrEmpty(eventActionStr))
                {
                    Utils.DebugPrint(TAG + "SendServiceEvent invalid EventAction: " + eventAction);
                    return;
                }

                var eventCategoryStr = Framework.Analytics.GetEventCategory(eventCategory);
                if (string.IsNullOrEmpty(eventCategoryStr))
                {
                    Utils.DebugPrint(TAG + "SendServiceEvent invalid EventCategory: " + eventCategory);
                    return;
                }

                // The null test comes first, so the || short-circuit stops plugin.Name from being
                // read on a null plugin.
                if (plugin == null || string.IsNullOrEmpty(plugin.Name))
                {
                    Utils.DebugPrint(TAG + "SendServiceEventInvalid Plugin.QRResult: " + plugin);
                    return;
                }

                var eventName = eventActionStr;
                var properties = new Dictionary<string, string>
                {
                    { "event_category", eventCategoryStr },
                    { "event_plugin_name", plugin.Name }
                };

                Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, properties);
            }
            catch (Exception error)
            {
                Utils.DebugPrint(TAG + "SendServiceEvent exception in SendServiceEvent: " + error);
            }
        }
            
        /// <summary>
        /// Needs the service, its Information and a non-empty ServiceName. The checks run left to
        /// right, so each member is read only after its parent is known to be non-null.
        /// </summary>
        public static void SendServiceEvent(Framework.Analytics.EventAction eventAction,
            Framework.Analytics.EventCategory eventCategory, Service service)
        {
            try
            {
                var eventActionStr = Framework.Analytics.GetEventAction(eventAction);
                if (string.IsNullOrEmpty(eventActionStr))
                {
                    Utils.DebugPrint(TAG + "SendServiceEvent invalid EventAction: " + eventAction);
                    return;
                }

                var eventCategoryStr = Framework.Analytics.GetEventCategory(eventCategory);
                if (string.IsNullOrEmpty(eventCategoryStr))
                {
                    Utils.DebugPrint(TAG + "SendServiceEvent invalid EventCategory: " + eventCategory);
                    return;
                }

                if (service == null || service.Information == null || string.IsNullOrEmpty(service.Information.ServiceName))
                {
                    Utils.DebugPrint(TAG + "SendServiceEvent invalid Service: " + service);
                    return;
                }

                var eventName = eventActionStr;
                // This overload reports the name under event_service_name instead of
                // event_plugin_name, so service events and plugin events keep separate properties.
                var properties = new Dictionary<string, string>
                {
                    { "event_category", eventCategoryStr },
                    { "event_service_name", service.Information.ServiceName }
                };

                Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, properties);
            }
            catch (Exception error)
            {
                Utils.DebugPrint(TAG + "SendServiceEvent exception in SendServiceEvent: " + error);
            }
        }
      
        /// <summary>
        /// Unlike the other Send methods, this one does not check its third argument, so zero and
        /// negative counts are tracked as given.
        /// </summary>
        public static void SendCountEvent(Framework.Analytics.EventAction eventAction,
            Framework.Analytics.EventCategory eventCategory, int count)
        {
            try
            {
                var eventActionStr = Framework.Analytics.GetEventAction(eventAction);
                if (string.IsNullOrEmpty(eventActionStr))
                {
                    Utils.DebugPrint(TAG + "SendCountEvent invalid EventAction: " + eventAction);
                    return;
                }

                var eventCategoryStr = Framework.Analytics.GetEventCategory(eventCategory);
                if (string.IsNullOrEmpty(eventCategoryStr))
                {
                    Utils.DebugPrint(TAG + "SendCountEvent invalid EventCategory: " + eventCategory);
                    return;
                }

                var eventName = eventActionStr;
                // App Center properties are strings, so the count is turned into text; a count of
                // 3 is sent as "3" under event_count.
                var properties = new Dictionary<string, string>
                {
                    { "event_category", eventCategoryStr },
                    { "event_count", count.ToString() }
                };

                Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, properties);
            }
            catch (Exception error)
            {
                Utils.DebugPrint(TAG + "SendCountEvent exception in SendCountEvent: " + error);
            }
        }
        
        /// <summary>
        /// Attached to Framework.Analytics.CountEvent in Initialize, so its parameters must stay
        /// compatible with that event's delegate.
        /// </summary>
        private static void HandleCountEvent(Framework.Analytics.EventAction eventAction, Framework.Analytics.EventCategory eventCategory, int count)
        {
            SendCountEvent(eventAction, eventCategory, count);
        }

        /// <summary>
        /// Attached to CommonAnalytics.PluginEvent; an empty pluginName raised by that event is
        /// dropped inside SendPluginEvent.
        /// </summary>
        private static void HandlePluginEvent(Framework.Analytics.EventAction eventAction, Framework.Analytics.EventCategory eventCategory, string pluginName)
        {
            SendPluginEvent(eventAction, eventCategory, pluginName);
        }

        /// <summary>
        /// Attached to Framework.Analytics.ServiceEvent; the Service argument selects the
        /// ServiceName overload of SendServiceEvent.
        /// </summary>
        private static void HandleServiceEvent(Framework.Analytics.EventAction eventAction, Framework.Analytics.EventCategory eventCategory, Service service)
        {
            SendServiceEvent(eventAction, eventCategory, service);
        }
    }
}

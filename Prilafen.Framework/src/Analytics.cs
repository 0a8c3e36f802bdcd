using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// The framework's side of usage analytics: the names of screens and events, and the events
    /// the framework raises for the platform to hand on to its analytics service. Nothing here
    /// sends anything; with no handler an event is dropped.
    /// </summary>
    public static class Analytics
    {
        public enum ScreenName
        {
            ConvoList,
            ConversationScreen,
            NewMessage,
            SendMessage,
            GroupDetail,
            AddressableDetail,
            AddService,
            SettingsServices,
            SettingsNotifications,
            SettingsGeneral,
            SettingsConversations,
            SettingsInformation,
            SettingsBackup,
        }

        public enum EventAction
        {
            Installed,
            Added,
            Remove,
        }

        public enum EventCategory
        {
            Network,
            Outbound,
            Settings,
            Other,
        }

        /// <summary>
        /// Something happened to a plugin, e.g. it was installed or removed.
        /// </summary>
        public delegate void PluginEventHandler(EventAction eventAction, EventCategory eventCategory, string pluginName);

        public delegate void ServiceEventHandler(EventAction eventAction, EventCategory eventCategory, Service service);

        public delegate void CountEventHandler(EventAction eventAction, EventCategory eventCategory, int count);

        /// <summary>
        /// Something happened to a service, e.g. it was added.
        /// </summary>
        public static event ServiceEventHandler ServiceEvent;

        /// <summary>
        /// Something happened count times.
        /// </summary>
        public static event CountEventHandler CountEvent;

        /// <summary>
        /// The name a screen is reported by, e.g. "Conversation Screen"; null for a value that
        /// names no screen.
        /// </summary>
        public static string GetScreenName(ScreenName screenName)
        {
            switch (screenName)
            {
                case ScreenName.ConvoList:
                    return "Convo List";
                case ScreenName.ConversationScreen:
                    return "Conversation Screen";
                case ScreenName.NewMessage:
                    return "New Message";
                case ScreenName.SendMessage:
                    return "Send Message";
                case ScreenName.GroupDetail:
                    return "Group Detail";
                case ScreenName.AddressableDetail:
                    return "Addressable Detail";
                case ScreenName.AddService:
                    return "Add Service";
                case ScreenName.SettingsServices:
                    return "Settings Services";
                case ScreenName.SettingsNotifications:
                    return "Settings Notifications";
                case ScreenName.SettingsGeneral:
                    return "Settings General";
                case ScreenName.SettingsConversations:
                    return "Settings Conversations";
                case ScreenName.SettingsInformation:
                    return "Settings Information";
                case ScreenName.SettingsBackup:
                    return "Settings Backup";
                default:
                    return null;
            }
        }

        /// <summary>
        /// The name an event's action is reported by; null for a value that names no action.
        /// </summary>
        public static string GetEventAction(EventAction eventAction)
        {
            switch (eventAction)
            {
                case EventAction.Installed:
                    return "Installed";
                case EventAction.Added:
                    return "Added";
                case EventAction.Remove:
                    return "Remove";
                default:
                    return null;
            }
        }

        /// <summary>
        /// The name an event's category is reported by; null for a value that names no category.
        /// </summary>
        public static string GetEventCategory(EventCategory eventCategory)
        {
            switch (eventCategory)
            {
                case EventCategory.Network:
                    return "Network";
                case EventCategory.Outbound:
                    return "Outbound";
                case EventCategory.Settings:
                    return "Settings";
                case EventCategory.Other:
                    return "Other";
                default:
                    return null;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// What happens to services, for the UI to follow. Handlers get a null sender and the service;
    /// they may be called on any thread.
    /// </summary>
    public static class ServiceEvents
    {
        private static readonly List<Action<ComposeBubbleGroup, BubbleGroup>> _composeFinished = new List<Action<ComposeBubbleGroup, BubbleGroup>>();

        public static event EventHandler<Service> Started;

        public static event EventHandler<Service> UnRegistered;

        /// <summary>
        /// The service can't start until the user fills in its settings.
        /// </summary>
        public static event EventHandler<Service> ManualSettingsNeeded;

        /// <summary>
        /// The service's settings were read at start, so any earlier need for settings is over.
        /// </summary>
        public static event EventHandler<Service> SettingsLoaded;

        public static event EventHandler<Service> Expired;

        public static event EventHandler<Service> ServiceUserSettingsChanged;

        public static event EventHandler<Service> ContactsUpdated;

        /// <summary>
        /// Registers a handler called when a compose group (a conversation being started) has
        /// become its actual group.
        /// </summary>
        public static void RegisterComposeFinished(Action<ComposeBubbleGroup, BubbleGroup> finished)
        {
            lock (_composeFinished)
            {
                _composeFinished.Add(finished);
            }
        }

        /// <summary>
        /// For the service, when its contacts have changed.
        /// </summary>
        public static void RaiseContactsUpdated(Service service)
        {
            Raise(ContactsUpdated, service, nameof(ContactsUpdated));
        }

        /// <summary>
        /// For whoever changes a service's UserSettings, which are kept from then on.
        /// </summary>
        public static void RaiseServiceUserSettingsChanged(Service service)
        {
            SettingsManager.SaveUserSettings(service);
            Raise(ServiceUserSettingsChanged, service, nameof(ServiceUserSettingsChanged));
        }

        internal static void RaiseStarted(Service service)
        {
            Raise(Started, service, nameof(Started));
        }

        internal static void RaiseUnRegistered(Service service)
        {
            Raise(UnRegistered, service, nameof(UnRegistered));
        }

        internal static void RaiseManualSettingsNeeded(Service service)
        {
            Raise(ManualSettingsNeeded, service, nameof(ManualSettingsNeeded));
        }

        internal static void RaiseSettingsLoaded(Service service)
        {
            Raise(SettingsLoaded, service, nameof(SettingsLoaded));
        }

        internal static void RaiseExpired(Service service)
        {
            Raise(Expired, service, nameof(Expired));
        }

        internal static void RaiseComposeFinished(ComposeBubbleGroup composeGroup, BubbleGroup actualGroup)
        {
            List<Action<ComposeBubbleGroup, BubbleGroup>> handlers;
            lock (_composeFinished)
            {
                handlers = new List<Action<ComposeBubbleGroup, BubbleGroup>>(_composeFinished);
            }

            foreach (var handler in handlers)
            {
                try
                {
                    handler(composeGroup, actualGroup);
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("ComposeFinished handler failed: " + e);
                }
            }
        }

        // Each handler runs on its own, so one that throws doesn't keep the others from running.
        private static void Raise(EventHandler<Service> handlers, Service service, string name)
        {
            if (handlers == null)
                return;

            foreach (EventHandler<Service> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(null, service);
                }
                catch (Exception e)
                {
                    Utils.DebugPrint(name + " handler failed: " + e);
                }
            }
        }
    }
}

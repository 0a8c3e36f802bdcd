using System;
using System.Collections.Generic;
using System.Linq;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// What happens to conversations, for the screens to follow. Handlers may be called on any
    /// thread; one that throws doesn't keep the others from running.
    /// </summary>
    public static class BubbleGroupEvents
    {
        private static readonly List<Action<BubbleGroup[]>> _bubblesUpdated = new List<Action<BubbleGroup[]>>();
        private static readonly List<Action<BubbleGroup[]>> _refreshed = new List<Action<BubbleGroup[]>>();
        private static readonly List<Action<BubbleGroup>> _syncReset = new List<Action<BubbleGroup>>();
        private static readonly List<Action<BubbleGroup>> _unread = new List<Action<BubbleGroup>>();

        /// <summary>
        /// Someone asked to join a party (for services that let admins accept them).
        /// </summary>
        public static event EventHandler OnParticipantRequestToJoinParty;

        /// <summary>
        /// The messages of these groups changed: one came in, was sent, or changed its status.
        /// </summary>
        public static void RegisterBubblesUpdated(Action<BubbleGroup[]> updated)
        {
            Register(_bubblesUpdated, updated);
        }

        /// <summary>
        /// The conversation list changed: groups were added or removed, or their last message
        /// changed.
        /// </summary>
        public static void RegisterRefreshed(Action<BubbleGroup[]> refreshed)
        {
            Register(_refreshed, refreshed);
        }

        /// <summary>
        /// The group's history should be synced again with its service.
        /// </summary>
        public static void RegisterSyncReset(Action<BubbleGroup> reset)
        {
            Register(_syncReset, reset);
        }

        /// <summary>
        /// A message came into a conversation that isn't on screen, which is now unread (its
        /// unified group when it has one).
        /// </summary>
        public static void RegisterUnread(Action<BubbleGroup> unread)
        {
            Register(_unread, unread);
        }

        /// <summary>
        /// For services: the message failed to send. Its conversation and the list show it.
        /// </summary>
        public static void RaiseBubbleFailed(VisualBubble bubble, BubbleGroup group)
        {
            Utils.DebugPrint("Bubble " + (bubble == null ? "null" : bubble.ID) + " failed.");
            if (group == null)
                return;

            RaiseBubblesUpdated(group);
            RaiseRefreshed(group);
        }

        /// <summary>
        /// For services: someone asked to join this party. The open conversation shows its
        /// requests.
        /// </summary>
        public static void RaiseParticipantRequestToJoinParty(BubbleGroup group)
        {
            var handlers = OnParticipantRequestToJoinParty;
            if (handlers == null)
                return;

            Raise(handlers.GetInvocationList().Cast<EventHandler>().Select(handler => (Action<BubbleGroup>)(g => handler(g, EventArgs.Empty))).ToList(),
                group, "ParticipantRequestToJoinParty");
        }

        internal static void RaiseBubblesUpdated(params BubbleGroup[] groups)
        {
            Raise(_bubblesUpdated, WithUnified(groups), "BubblesUpdated");
        }

        internal static void RaiseRefreshed(params BubbleGroup[] groups)
        {
            Raise(_refreshed, WithUnified(groups), "Refreshed");
        }

        internal static void RaiseUnread(BubbleGroup group)
        {
            Raise(_unread, group, "Unread");
        }

        internal static void RaiseSyncReset(BubbleGroup group)
        {
            Raise(_syncReset, group, "SyncReset");
        }

        // A change to a joined group is a change to its unified group too.
        private static BubbleGroup[] WithUnified(BubbleGroup[] groups)
        {
            var all = new List<BubbleGroup>();
            foreach (var group in groups)
            {
                if (group == null)
                    continue;
                if (!all.Contains(group))
                    all.Add(group);
                if (group.Unified != null && !all.Contains(group.Unified))
                    all.Add(group.Unified);
            }
            return all.ToArray();
        }

        private static void Register<T>(List<Action<T>> handlers, Action<T> handler)
        {
            if (handler == null)
                return;

            lock (handlers)
            {
                handlers.Add(handler);
            }
        }

        private static void Raise<T>(List<Action<T>> handlers, T argument, string name)
        {
            List<Action<T>> copy;
            lock (handlers)
            {
                copy = new List<Action<T>>(handlers);
            }

            foreach (var handler in copy)
            {
                try
                {
                    handler(argument);
                }
                catch (Exception e)
                {
                    Utils.DebugPrint(name + " handler failed: " + e);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// Makes, joins, loads and deletes conversations, keeping the framework's database in step.
    /// </summary>
    public static class BubbleGroupFactory
    {
        /// <summary>
        /// Pages backwards through a conversation's kept messages (all of them, not only those
        /// held), newest first, e.g. for a gallery of its pictures.
        /// </summary>
        public class Cursor
        {
            /// <summary>
            /// Which messages: of these types (class names such as "ImageBubble"; all when
            /// null) and, when given, those the comparer accepts.
            /// </summary>
            public class Selection
            {
                public string[] BubbleTypes { get; set; }

                public Func<VisualBubble, bool> Comparer { get; set; }
            }

            private const int PageSize = 20;

            private readonly List<BubbleGroup> _groups;
            private readonly Selection _selection;
            private readonly Dictionary<BubbleGroup, VisualBubble> _oldest = new Dictionary<BubbleGroup, VisualBubble>();
            private readonly HashSet<BubbleGroup> _exhausted = new HashSet<BubbleGroup>();
            // Fetched messages older than what a group not yet exhausted may still give.
            private readonly List<VisualBubble> _held = new List<VisualBubble>();

            public Cursor(BubbleGroup group, Selection selection)
            {
                _groups = BubbleGroupManager.GetInner(group).Where(x => !(x is ComposeBubbleGroup)).ToList();
                _selection = selection ?? new Selection();
            }

            /// <summary>
            /// The next older page, or null once all messages were fetched. A page holds only
            /// messages the selection accepts; pages it leaves empty are passed over, so a page is
            /// empty only when no older message is accepted (the first one too, when there are
            /// none).
            /// </summary>
            public Task<List<VisualBubble>> FetchNextAsync()
            {
                return Task.Factory.StartNew(() =>
                {
                    lock (_oldest)
                    {
                        if (_groups.All(x => _exhausted.Contains(x)) && _held.Count == 0)
                            return null;

                        var comparer = _selection.Comparer;
                        List<VisualBubble> accepted;
                        do
                        {
                            var fetched = new List<VisualBubble>(_held);
                            _held.Clear();
                            foreach (var group in _groups.Where(x => !_exhausted.Contains(x)).ToList())
                            {
                                VisualBubble oldest;
                                _oldest.TryGetValue(group, out oldest);
                                var page = BubbleGroupDatabase.LoadBubblesBefore(group, oldest, _selection.BubbleTypes, PageSize);
                                if (page.Count < PageSize)
                                    _exhausted.Add(group);
                                if (page.Count > 0)
                                    _oldest[group] = page[page.Count - 1];
                                fetched.AddRange(page);
                            }
                            // A page of a merged conversation ends where one of its groups may
                            // still have newer messages to give.
                            var open = _groups.Where(x => !_exhausted.Contains(x)).ToList();
                            if (open.Count > 0)
                            {
                                var end = open.Max(x => _oldest[x].Time);
                                _held.AddRange(fetched.Where(x => x.Time < end));
                                fetched.RemoveAll(x => x.Time < end);
                            }
                            accepted = fetched.OrderByDescending(x => x.Time).Where(x => comparer == null || comparer(x)).ToList();
                        }
                        while (accepted.Count == 0 && (_groups.Any(x => !_exhausted.Contains(x)) || _held.Count > 0));
                        return accepted;
                    }
                });
            }
        }

        /// <summary>
        /// Makes the conversation that newBubble starts (its service and address), keeps it with
        /// newBubble as its first message and asks the service about it. A conversation that
        /// exists already is returned as it is. With raiseRefreshed the conversation list is told.
        /// </summary>
        public static BubbleGroup AddNew(NewBubble newBubble, bool raiseRefreshed = true)
        {
            if (newBubble == null || newBubble.Service == null || newBubble.Address == null)
                throw new ArgumentException("A new conversation needs a service and an address.", nameof(newBubble));

            var existing = BubbleGroupManager.FindWithAddress(newBubble.Service, newBubble.Address);
            if (existing != null)
                return existing;

            var group = Create(newBubble);
            BubbleGroupUpdater.Update(group);
            if (raiseRefreshed)
                BubbleGroupEvents.RaiseRefreshed(group);
            return group;
        }

        /// <summary>
        /// Joins conversations of several services with the same person into one unified
        /// conversation; primaryGroup (one of them) gives its title and photo and is the one
        /// sent through at first. A group already joined leaves its unified group.
        /// </summary>
        public static UnifiedBubbleGroup CreateUnified(List<BubbleGroup> groups, BubbleGroup primaryGroup)
        {
            var members = groups.Where(x => x != null && !(x is UnifiedBubbleGroup) && !(x is ComposeBubbleGroup)).Distinct().ToList();
            if (members.Count < 2 || !members.Contains(primaryGroup))
                throw new ArgumentException("A unified conversation joins at least two conversations, one of them the primary.", nameof(groups));

            // A unified group of these groups alone is undone first, handing back its unread messages.
            foreach (var old in members.Select(x => x.Unified).Where(x => x != null && x.Groups.All(members.Contains)).Distinct().ToList())
                DeleteUnified(old);
            foreach (var member in members.Where(x => x.Unified != null))
                Leave(member);

            var unified = new UnifiedBubbleGroup(null, members, primaryGroup);
            // The unified group is unread while one of its groups was; they are read through it.
            foreach (var member in members.Where(BubbleGroupSettingsManager.GetUnread))
                BubbleGroupSettingsManager.AddUnread(unified, BubbleGroupSettingsManager.GetUnreadCount(member));
            foreach (var member in members)
                BubbleGroupSettingsManager.SetUnread(member, false);
            BubbleGroupManager.Add(unified);
            BubbleGroupDatabase.SaveUnifiedGroup(unified);
            foreach (var member in members)
                BubbleGroupDatabase.SaveGroup(member);

            BubbleGroupEvents.RaiseRefreshed(members.ToArray());
            return unified;
        }

        /// <summary>
        /// Undoes a unified conversation: its groups stand on their own again, or with
        /// deleteGroups are deleted too.
        /// </summary>
        public static void DeleteUnified(UnifiedBubbleGroup unified, bool deleteGroups = false)
        {
            if (unified == null)
                return;

            var members = unified.Groups.ToList();
            // Its groups stay unread while it was, each with its own of the unread messages.
            if (!deleteGroups && BubbleGroupSettingsManager.GetUnread(unified))
            {
                var unread = BubbleGroupSettingsManager.GetUnreadBubbles(unified, BubbleGroupSettingsManager.GetUnreadCount(unified));
                foreach (var member in members)
                {
                    var count = unread.Count(member.ContainsBubble);
                    if (count > 0)
                        BubbleGroupSettingsManager.AddUnread(member, count);
                }
            }
            BubbleGroupManager.Remove(unified);
            BubbleGroupDatabase.DeleteUnifiedGroup(unified);
            foreach (var member in members)
            {
                member.Unified = null;
                if (deleteGroups)
                    Delete(member);
            }

            BubbleGroupEvents.RaiseRefreshed(members.ToArray());
        }

        /// <summary>
        /// Deletes the conversation with its messages, queued sends and settings. Deleting a
        /// unified conversation deletes the conversations it joins; deleting one of those leaves
        /// the unified conversation (which goes when it joins fewer than two).
        /// </summary>
        public static void Delete(BubbleGroup group)
        {
            if (group == null)
                return;

            var unified = group as UnifiedBubbleGroup;
            if (unified != null)
            {
                DeleteUnified(unified, true);
                return;
            }

            if (group is ComposeBubbleGroup)
                return;

            if (group.Unified != null)
                Leave(group);

            BubbleGroupManager.Remove(group);
            BubbleGroupDatabase.DeleteGroup(group);
            BubbleGroupEvents.RaiseRefreshed(group);
        }

        /// <summary>
        /// Loads the messages of a conversation that holds only its latest ones.
        /// </summary>
        public static void LoadFullyIfNeeded(BubbleGroup group, bool raiseBubblesUpdated = true)
        {
            if (group == null || !group.PartiallyLoaded)
                return;

            var unified = group as UnifiedBubbleGroup;
            // Under the lock receiving takes, so a message that comes meanwhile is not dropped.
            lock (BubbleManager._groupLock)
            {
                foreach (var inner in BubbleGroupManager.GetInner(group))
                {
                    if (!inner.PartiallyLoaded)
                        continue;

                    var held = inner.Snapshot();
                    var kept = BubbleGroupDatabase.LoadBubbles(inner, -1);
                    // Messages already held stay the same objects: transfers and the player run
                    // on them.
                    var merged = kept.Select(x => held.FirstOrDefault(y => y.ID == x.ID) ?? x).ToList();
                    merged.AddRange(held.Where(x => merged.All(y => y.ID != x.ID)));
                    inner.SetBubbles(merged);
                    inner.PartiallyLoaded = false;
                    if (inner.Unified != null && inner.Unified != unified)
                        inner.Unified.Refill();
                }

                if (unified != null)
                    unified.Refill();
                else
                    group.PartiallyLoaded = false;
            }

            if (raiseBubblesUpdated)
                BubbleGroupEvents.RaiseBubblesUpdated(group);
        }

        /// <summary>
        /// Holds the group's latest kept messages.
        /// </summary>
        internal static void LoadLatest(BubbleGroup group)
        {
            group.SetBubbles(BubbleGroupDatabase.LoadBubbles(group, BubbleGroupManager.InitialBubbleCount));
            group.PartiallyLoaded = BubbleGroupDatabase.CountBubbles(group) > group.CountSafe();
        }

        /// <summary>
        /// Makes and keeps a group for the message's service and address, the message first in
        /// it. The caller then asks the service about it (BubbleGroupUpdater.Update).
        /// </summary>
        internal static BubbleGroup Create(VisualBubble firstBubble)
        {
            var group = new BubbleGroup(firstBubble);
            BubbleGroupManager.Add(group);
            BubbleGroupDatabase.SaveGroup(group);
            BubbleGroupDatabase.InsertBubble(group, firstBubble);
            return group;
        }

        // The group leaves its unified group; a unified group left with one group goes.
        private static void Leave(BubbleGroup group)
        {
            var unified = group.Unified;
            unified.Groups.Remove(group);
            group.Unified = null;
            BubbleGroupDatabase.SaveGroup(group);

            if (unified.Groups.Count < 2)
            {
                DeleteUnified(unified);
                return;
            }

            if (unified.PrimaryGroup == group)
                unified.PrimaryGroup = unified.Groups.First();
            // Set past SendingGroupDisabled: the group left can't be written through.
            if (unified.SendingGroup == group)
                unified.LoadSendingGroup(unified.PrimaryGroup);
            unified.Refill();
            BubbleGroupDatabase.SaveUnifiedGroup(unified);
        }
    }
}

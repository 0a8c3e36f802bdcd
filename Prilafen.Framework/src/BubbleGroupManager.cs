using System;
using System.Collections.Generic;
using System.Linq;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// Knows every conversation: the groups of each service (loaded from the framework's
    /// database when the framework starts) and the unified groups that join some of them. Finds
    /// them by id, by service and address, by message; and tells, for a group that may be
    /// unified, which of its groups to send through, show, or look into.
    /// </summary>
    public static class BubbleGroupManager
    {
        /// <summary>
        /// A group loaded at start holds this many of its latest messages.
        /// </summary>
        internal const int InitialBubbleCount = 100;

        private static readonly object _lock = new object();
        private static readonly List<BubbleGroup> _groups = new List<BubbleGroup>();
        private static readonly List<UnifiedBubbleGroup> _unifiedGroups = new List<UnifiedBubbleGroup>();

        #region Lists

        /// <summary>
        /// What the conversation list shows from: every group and every unified group (the
        /// list hides groups that are joined, IsUnified). A copy.
        /// </summary>
        public static List<BubbleGroup> DisplayImmutable
        {
            get
            {
                lock (_lock)
                {
                    return _groups.Concat(_unifiedGroups).ToList();
                }
            }
        }

        /// <summary>
        /// Every group of a service, joined or not. A copy.
        /// </summary>
        public static List<BubbleGroup> DisplayNonUnifiedImmutable
        {
            get
            {
                lock (_lock)
                {
                    return _groups.ToList();
                }
            }
        }

        public static List<UnifiedBubbleGroup> UnifiedBubbleGroups
        {
            get
            {
                lock (_lock)
                {
                    return _unifiedGroups.ToList();
                }
            }
        }

        #endregion

        #region Finding

        /// <summary>
        /// The group or unified group with this ID, or null.
        /// </summary>
        public static BubbleGroup Find(string id)
        {
            if (id == null)
                return null;

            lock (_lock)
            {
                return (BubbleGroup)_groups.FirstOrDefault(x => x.ID == id) ?? _unifiedGroups.FirstOrDefault(x => x.ID == id);
            }
        }

        /// <summary>
        /// The group of the message's service and address, or null.
        /// </summary>
        public static BubbleGroup Find(Bubble bubble)
        {
            if (bubble == null)
                return null;

            return FindWithAddress(bubble.Service, bubble.Address);
        }

        /// <summary>
        /// The service's group whose address the service takes for this one
        /// (Service.BubbleGroupComparer), or null.
        /// </summary>
        public static BubbleGroup FindWithAddress(Service service, string address)
        {
            if (service == null || address == null)
                return null;

            List<BubbleGroup> groups;
            lock (_lock)
            {
                groups = _groups.Where(x => x.Service == service).ToList();
            }

            return groups.FirstOrDefault(x => x.Address == address) ?? groups.FirstOrDefault(x => Compare(service, x.Address, address));
        }

        /// <summary>
        /// The unified group with this ID, or the one that joins the group with this ID; null
        /// when there is none.
        /// </summary>
        public static UnifiedBubbleGroup FindUnified(string id)
        {
            var group = Find(id);
            if (group == null)
                return null;

            return group as UnifiedBubbleGroup ?? group.Unified;
        }

        /// <summary>
        /// Of the groups in group (itself, or those it joins), the one that holds the message.
        /// </summary>
        public static BubbleGroup FindInner(VisualBubble bubble, BubbleGroup group)
        {
            if (bubble == null || group == null)
                return null;

            var inner = GetInner(group).ToList();
            return inner.FirstOrDefault(x => x.ContainsBubble(bubble)) ??
                   inner.FirstOrDefault(x => x.Service == bubble.Service && bubble.Address != null && Compare(x.Service, x.Address, bubble.Address));
        }

        /// <summary>
        /// The groups of group whose service the user registered.
        /// </summary>
        public static IEnumerable<BubbleGroup> FindAllInnerWithRegisteredService(BubbleGroup group)
        {
            return GetInner(group).Where(x => ServiceManager.IsRegistered(x.Service)).ToList();
        }

        public static BubbleGroup FindFirstInnerWithRegisteredService(BubbleGroup group)
        {
            return FindAllInnerWithRegisteredService(group).FirstOrDefault();
        }

        /// <summary>
        /// Whether group is other, or a unified group that joins other.
        /// </summary>
        public static bool Contains(BubbleGroup group, BubbleGroup other)
        {
            if (group == null || other == null)
                return false;
            if (group == other)
                return true;

            var unified = group as UnifiedBubbleGroup;
            return unified != null && unified.Groups.Contains(other);
        }

        /// <summary>
        /// The channel with this remote id at the service of contactId (a member's id, or the
        /// user's own), as kept; null without a service or id.
        /// </summary>
        public static Channel FetchShell(Contact.ID contactId, string remoteId)
        {
            if (contactId == null || contactId.Service == null || string.IsNullOrEmpty(remoteId))
                return null;

            return new Channel(contactId.Service, remoteId);
        }

        #endregion

        #region Unified

        /// <summary>
        /// The group the user's messages go to: a unified group's sending group, or the group
        /// itself.
        /// </summary>
        public static BubbleGroup GetSending(BubbleGroup group)
        {
            var unified = group as UnifiedBubbleGroup;
            return unified != null ? unified.SendingGroup ?? unified.PrimaryGroup : group;
        }

        /// <summary>
        /// The group whose title and photo are shown: a unified group's primary group, or the
        /// group itself.
        /// </summary>
        public static BubbleGroup GetPrimary(BubbleGroup group)
        {
            var unified = group as UnifiedBubbleGroup;
            return unified != null ? unified.PrimaryGroup : group;
        }

        /// <summary>
        /// A unified group's groups, or the group itself.
        /// </summary>
        public static List<BubbleGroup> GetInner(BubbleGroup group)
        {
            if (group == null)
                return new List<BubbleGroup>();

            var unified = group as UnifiedBubbleGroup;
            return unified != null ? unified.Groups.ToList() : new List<BubbleGroup> { group };
        }

        public static IEnumerable<BubbleGroup> GetInnerMany(IEnumerable<BubbleGroup> groups)
        {
            return groups.SelectMany(GetInner).Distinct().ToList();
        }

        /// <summary>
        /// The unified group that joins group, or group itself.
        /// </summary>
        public static BubbleGroup GetUnifiedIfPossible(BubbleGroup group)
        {
            return group != null && group.Unified != null ? group.Unified : group;
        }

        #endregion

        #region Participants and presence

        /// <summary>
        /// The nickname the participant last wrote under in the group, else its name, else its
        /// address.
        /// </summary>
        public static string GetParticipantNicknameOrName(BubbleGroup group, PrilafenParticipant participant)
        {
            if (participant == null)
                return null;

            if (group != null && participant.Address != null)
            {
                foreach (var inner in GetInner(group))
                {
                    var bubble = inner.FindBubble(x => !string.IsNullOrWhiteSpace(x.ParticipantAddressNickname) && x.ParticipantAddress != null &&
                                                       Compare(inner.Service, x.ParticipantAddress, participant.Address));
                    if (bubble != null)
                        return bubble.ParticipantAddressNickname;
                }
            }

            return !string.IsNullOrWhiteSpace(participant.Name) ? participant.Name : participant.Address;
        }

        /// <summary>
        /// For a solo conversation of a running service that reports presence, while the other
        /// side is not present: asks the service when it was last online and keeps that.
        /// </summary>
        public static void UpdateLastOnlineIfOffline(BubbleGroup group)
        {
            if (group == null || group is UnifiedBubbleGroup || group is ComposeBubbleGroup || group.IsParty || group.Presence)
                return;

            var service = group.Service;
            if (service == null || service.Information == null || !service.Information.DoesSupport(typeof(PresenceBubble)) ||
                !ServiceManager.IsRunning(service))
                return;

            try
            {
                service.GetBubbleGroupLastOnline(group, lastOnline =>
                {
                    if (group.Presence || lastOnline <= 0)
                        return;

                    group.LastSeen = lastOnline;
                    BubbleGroupEvents.RaiseBubblesUpdated(group);
                });
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to get the last online time of " + group.Address + ": " + e.Message);
            }
        }

        #endregion

        #region Keeping

        /// <summary>
        /// Loads every kept group whose service is known, with its latest messages, and the
        /// unified groups.
        /// </summary>
        internal static void Initialize()
        {
            lock (_lock)
            {
                _groups.Clear();
                _unifiedGroups.Clear();
            }
            Load(null);
        }

        /// <summary>
        /// Loads the kept groups of a service that became known after the framework started
        /// (a plugin's), unless they are loaded.
        /// </summary>
        internal static void Load(Service service)
        {
            var rows = BubbleGroupDatabase.LoadGroups();
            var unifiedRows = BubbleGroupDatabase.LoadUnifiedGroups();
            var loaded = new List<BubbleGroup>();
            lock (_lock)
            {
                foreach (var row in rows)
                {
                    if (_groups.Any(x => x.ID == row.Id))
                        continue;

                    var rowService = ServiceManager.GetByName(row.ServiceName);
                    if (rowService == null || (service != null && rowService != service))
                    {
                        if (service == null)
                            Utils.DebugPrint("Not loading the conversation " + row.Id + " yet: its service " + row.ServiceName + " is not known.");
                        continue;
                    }

                    var group = new BubbleGroup(row.Id, rowService, row.Address, row.IsParty, row.IsExtendedParty)
                    {
                        Title = row.Title,
                        LegibleId = row.LegibleId,
                    };
                    if (row.PhotoLocation != null)
                    {
                        group.Photo = new PrilafenThumbnail(row.PhotoLocation);
                        group.IsPhotoSetInitiallyFromCache = true;
                    }
                    BubbleGroupFactory.LoadLatest(group);
                    _groups.Add(group);
                    loaded.Add(group);

                    var unifiedRow = row.UnifiedId == null ? null : unifiedRows.FirstOrDefault(x => x.Id == row.UnifiedId);
                    if (unifiedRow != null)
                        Join(group, unifiedRow);
                }
            }
            // The lists on screen show the groups of a service that became known late.
            if (loaded.Count > 0)
                BubbleGroupEvents.RaiseRefreshed(loaded.ToArray());
        }

        // Puts a loaded group into its kept unified group, making that when it isn't loaded.
        private static void Join(BubbleGroup group, UnifiedRow row)
        {
            var unified = _unifiedGroups.FirstOrDefault(x => x.ID == row.Id);
            if (unified == null)
            {
                unified = new UnifiedBubbleGroup(row.Id, new List<BubbleGroup> { group }, group);
                _unifiedGroups.Add(unified);
            }
            else if (!unified.Groups.Contains(group))
            {
                unified.Groups.Add(group);
                group.Unified = unified;
                unified.Refill();
            }

            if (group.ID == row.PrimaryGroupId)
                unified.PrimaryGroup = group;
            if (group.ID == row.SendingGroupId)
                unified.LoadSendingGroup(group);
        }

        /// <summary>
        /// Forgets the groups held in memory and closes the database.
        /// </summary>
        internal static void Deinitialize()
        {
            lock (_lock)
            {
                _groups.Clear();
                _unifiedGroups.Clear();
            }
            BubbleGroupDatabase.Close();
        }

        internal static void Add(BubbleGroup group)
        {
            lock (_lock)
            {
                var unified = group as UnifiedBubbleGroup;
                if (unified != null)
                {
                    if (!_unifiedGroups.Contains(unified))
                        _unifiedGroups.Add(unified);
                }
                else if (!_groups.Contains(group))
                {
                    _groups.Add(group);
                }
            }
        }

        internal static void Remove(BubbleGroup group)
        {
            lock (_lock)
            {
                var unified = group as UnifiedBubbleGroup;
                if (unified != null)
                    _unifiedGroups.Remove(unified);
                else
                    _groups.Remove(group);
            }
        }

        #endregion

        /// <summary>
        /// Whether the service takes the two addresses for the same conversation; a service that
        /// can't tell compares them as they are.
        /// </summary>
        internal static bool Compare(Service service, string first, string second)
        {
            if (first == null || second == null)
                return first == second;
            if (first == second)
                return true;

            try
            {
                return service != null && service.BubbleGroupComparer(first, second);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

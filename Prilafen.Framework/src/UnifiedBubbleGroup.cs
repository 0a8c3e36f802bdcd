using System.Collections.Generic;
using System.Linq;

namespace Prilafen.Framework
{
    /// <summary>
    /// Conversations with the same person at several services, joined into one: its messages
    /// are those of its groups in time order. PrimaryGroup gives the title and photo,
    /// SendingGroup is the service the user writes through. Its own service is the
    /// UnifiedService, which sends nothing itself.
    /// </summary>
    public class UnifiedBubbleGroup : BubbleGroup
    {
        private static readonly UnifiedService _service = new UnifiedService();

        private BubbleGroup _sendingGroup;
        private BubbleGroup _primaryGroup;

        internal UnifiedBubbleGroup(string id, List<BubbleGroup> groups, BubbleGroup primaryGroup)
            : base(id, _service, primaryGroup.Address, primaryGroup.IsParty, primaryGroup.IsExtendedParty)
        {
            Groups = groups;
            PrimaryGroup = primaryGroup;
            _sendingGroup = primaryGroup;
            foreach (var group in groups)
                group.Unified = this;
            Refill();
        }

        /// <summary>
        /// The joined groups.
        /// </summary>
        public List<BubbleGroup> Groups { get; private set; }

        /// <summary>
        /// The group whose title, photo and address the unified group shows.
        /// </summary>
        public BubbleGroup PrimaryGroup
        {
            get { return _primaryGroup; }
            internal set
            {
                _primaryGroup = value;
                Address = value.Address;
            }
        }

        /// <summary>
        /// The group the user's messages go to; one of Groups. Kept across restarts.
        /// </summary>
        public BubbleGroup SendingGroup
        {
            get { return _sendingGroup; }
            set
            {
                if (value == null || value == _sendingGroup || SendingGroupDisabled || !Groups.Contains(value))
                    return;

                _sendingGroup = value;
                BubbleGroupDatabase.SaveUnifiedGroup(this);
            }
        }

        /// <summary>
        /// Set by the UI while something prepared for the sending group is pending, so the user
        /// can't switch it.
        /// </summary>
        public bool SendingGroupDisabled { get; set; }

        /// <summary>
        /// Sets the sending group as it was kept, without keeping it again.
        /// </summary>
        internal void LoadSendingGroup(BubbleGroup group)
        {
            _sendingGroup = group;
        }

        /// <summary>
        /// Takes the messages of its groups again.
        /// </summary>
        internal void Refill()
        {
            SetBubbles(Groups.SelectMany(x => x.Snapshot()));
            PartiallyLoaded = Groups.Any(x => x.PartiallyLoaded);
        }
    }
}

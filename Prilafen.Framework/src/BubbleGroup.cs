using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// A conversation at one service: its address there, what the service says about it (title,
    /// photo, participants, presence) and its messages, oldest first. Groups are made by
    /// BubbleGroupFactory and found through BubbleGroupManager; they and their messages are kept
    /// in the framework's database. A group loaded at start holds only its latest messages
    /// (PartiallyLoaded) until BubbleGroupFactory.LoadFullyIfNeeded. Enumerating or indexing
    /// reads the messages held now; the *Safe members may be used from any thread.
    /// </summary>
    public class BubbleGroup : IEnumerable<VisualBubble>
    {
        private readonly object _lock = new object();
        private readonly List<VisualBubble> _bubbles = new List<VisualBubble>();

        internal BubbleGroup(string id, Service service, string address, bool isParty, bool isExtendedParty)
        {
            ID = id ?? Guid.NewGuid().ToString();
            Service = service;
            Address = address;
            IsParty = isParty;
            IsExtendedParty = isExtendedParty;
            Participants = new List<PrilafenParticipant>();
            FailedUnknownParticipants = new List<string>();
            QuotedTitles = new List<PrilafenQuotedTitle>();
            Mentions = new List<Mention>();
        }

        internal BubbleGroup(VisualBubble initialBubble)
            : this(null, initialBubble.Service, initialBubble.Address, initialBubble.Party, initialBubble.ExtendedParty)
        {
            InsertBubble(initialBubble);
        }

        /// <summary>
        /// The group's own id (a GUID), kept across restarts.
        /// </summary>
        public string ID { get; internal set; }

        public Service Service { get; internal set; }

        public string Address { get; internal set; }

        public bool IsParty { get; internal set; }

        /// <summary>
        /// A channel: a party only some members post in.
        /// </summary>
        public bool IsExtendedParty { get; internal set; }

        #region What the service says about it

        /// <summary>
        /// The name of the conversation, or null until the service gave one.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The address as people read it, e.g. a formatted phone number.
        /// </summary>
        public string LegibleId { get; set; }

        public PrilafenThumbnail Photo { get; set; }

        /// <summary>
        /// Set once the service answered for the photo (even with none).
        /// </summary>
        public bool IsPhotoSetFromService { get; set; }

        /// <summary>
        /// Set when the photo came from what was kept of the last run.
        /// </summary>
        public bool IsPhotoSetInitiallyFromCache { get; set; }

        /// <summary>
        /// A party's participants, as the service last gave them.
        /// </summary>
        public List<PrilafenParticipant> Participants { get; set; }

        /// <summary>
        /// Participant addresses the service could not tell anything about; not asked again.
        /// </summary>
        public List<string> FailedUnknownParticipants { get; private set; }

        /// <summary>
        /// The names found for the senders of quoted messages (BubbleGroupUpdater.UpdateQuotedMessageTitle).
        /// </summary>
        public List<PrilafenQuotedTitle> QuotedTitles { get; private set; }

        /// <summary>
        /// Who and what can be mentioned in the conversation, as BubbleGroupUpdater.GetMentions
        /// last found.
        /// </summary>
        public List<Mention> Mentions { get; internal set; }

        /// <summary>
        /// Set when the user can't write in the conversation (e.g. a channel of others).
        /// </summary>
        public bool InputDisabled { get; set; }

        #endregion

        #region Presence

        /// <summary>
        /// Whether the other side is present (online) now.
        /// </summary>
        public bool Presence { get; set; }

        public PresenceBubble.PresenceType PresenceType { get; set; }

        public PresenceBubble.PlatformType PresencePlatformType { get; set; }

        /// <summary>
        /// When the other side was last online, Unix seconds; 0 when unknown.
        /// </summary>
        public long LastSeen { get; set; }

        #endregion

        #region Unified

        /// <summary>
        /// The unified group this group is joined into, or null.
        /// </summary>
        public UnifiedBubbleGroup Unified { get; internal set; }

        /// <summary>
        /// Whether this group is joined into a unified group; the conversation list then shows
        /// the unified group in its place.
        /// </summary>
        public bool IsUnified
        {
            get { return Unified != null; }
        }

        #endregion

        /// <summary>
        /// Only the latest messages are held; older ones are in the database.
        /// </summary>
        public bool PartiallyLoaded { get; internal set; }

        /// <summary>
        /// The message at index (oldest first) of those held.
        /// </summary>
        public VisualBubble this[int index]
        {
            get
            {
                lock (_lock)
                {
                    return _bubbles[index];
                }
            }
        }

        public int CountSafe()
        {
            lock (_lock)
            {
                return _bubbles.Count;
            }
        }

        /// <summary>
        /// The messages held, not counting NewBubbles (the marks of a new conversation).
        /// </summary>
        public int CountExcludingNewBubbles()
        {
            lock (_lock)
            {
                return _bubbles.Count(x => !(x is NewBubble));
            }
        }

        /// <summary>
        /// The latest message, or null when there is none.
        /// </summary>
        public VisualBubble LastBubbleSafe()
        {
            lock (_lock)
            {
                return _bubbles.Count == 0 ? null : _bubbles[_bubbles.Count - 1];
            }
        }

        /// <summary>
        /// Takes the message out of this group, and out of the database when this is the group
        /// that keeps it.
        /// </summary>
        public void RemoveBubble(VisualBubble bubble)
        {
            bool removed;
            lock (_lock)
            {
                removed = _bubbles.Remove(bubble);
            }

            if (removed && !(this is UnifiedBubbleGroup) && !(this is ComposeBubbleGroup))
                BubbleGroupDatabase.RemoveBubble(this, bubble);
        }

        /// <summary>
        /// Enumerates a copy of the messages held, oldest first.
        /// </summary>
        public IEnumerator<VisualBubble> GetEnumerator()
        {
            return Snapshot().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal List<VisualBubble> Snapshot()
        {
            lock (_lock)
            {
                return _bubbles.ToList();
            }
        }

        internal bool ContainsBubble(VisualBubble bubble)
        {
            lock (_lock)
            {
                return _bubbles.Contains(bubble);
            }
        }

        internal VisualBubble FindBubble(Func<VisualBubble, bool> predicate)
        {
            lock (_lock)
            {
                for (var i = _bubbles.Count - 1; i >= 0; i--)
                {
                    if (predicate(_bubbles[i]))
                        return _bubbles[i];
                }
                return null;
            }
        }

        /// <summary>
        /// Puts the message in time order (after those of the same time) and works out whether
        /// it and the next one show their sender's photo.
        /// </summary>
        internal void InsertBubble(VisualBubble bubble)
        {
            lock (_lock)
            {
                var index = _bubbles.Count;
                while (index > 0 && _bubbles[index - 1].Time > bubble.Time)
                    index--;
                _bubbles.Insert(index, bubble);
                UpdateNeedsPhoto(index);
                if (index + 1 < _bubbles.Count)
                    UpdateNeedsPhoto(index + 1);
            }
        }

        /// <summary>
        /// Replaces the messages held, e.g. when the group is loaded fully.
        /// </summary>
        internal void SetBubbles(IEnumerable<VisualBubble> bubbles)
        {
            lock (_lock)
            {
                _bubbles.Clear();
                _bubbles.AddRange(bubbles.OrderBy(x => x.Time));
                for (var i = 0; i < _bubbles.Count; i++)
                    UpdateNeedsPhoto(i);
            }
        }

        // An incoming message shows its sender's photo unless the one before it came from the
        // same sender.
        private void UpdateNeedsPhoto(int index)
        {
            var bubble = _bubbles[index];
            if (bubble.Direction != Bubble.BubbleDirection.Incoming)
            {
                bubble.NeedsPhoto = false;
                return;
            }

            var previous = index > 0 ? _bubbles[index - 1] : null;
            bubble.NeedsPhoto = previous == null || previous.Direction != Bubble.BubbleDirection.Incoming || previous is NewBubble ||
                                previous.ParticipantAddress != bubble.ParticipantAddress;
        }
    }
}

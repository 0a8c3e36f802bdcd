using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Prilafen.Framework.Bots;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// Anything that passes between the app and a service: a message the user sees
    /// (VisualBubble) or a signal such as typing, presence, a delivery or read receipt. Each
    /// bubble has its own ID (a new GUID) and belongs to the conversation of its service and
    /// address.
    /// </summary>
    public abstract class Bubble
    {
        /// <summary>
        /// The callers spell the two directions several ways; the extra names stand for the same
        /// two values.
        /// </summary>
        public enum BubbleDirection
        {
            Incoming,
            Outgoing,
            RECEIVED = Incoming,
            OUTGOING = Outgoing,
            SENT = Outgoing,
            Out = Outgoing,
        }

        /// <summary>
        /// Queued: waiting for its service to run. InProgress: being sent or its media uploaded.
        /// Sent, Delivered, Failed as the names say. Complete (an MMS sent in full) is Sent;
        /// MmsFailed is Failed. Failure, which the screens read beside Delivered, is a state of
        /// its own that no send here ends in.
        /// </summary>
        public enum BubbleStatus
        {
            Sent,
            Queued,
            InProgress,
            Delivered,
            Failed,
            Failure,
            Complete = Sent,
            MmsFailed = Failed,
        }

        protected Bubble()
        {
            ID = Guid.NewGuid().ToString();
        }

        protected Bubble(long time, BubbleDirection direction, Service service)
            : this()
        {
            Time = time;
            Direction = direction;
            Service = service;
        }

        /// <summary>
        /// A new GUID unless set; the service's own id for the message is IdService.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Unix seconds.
        /// </summary>
        public long Time { get; set; }

        public BubbleDirection Direction { get; set; }

        public BubbleStatus Status { get; set; }

        [JsonIgnore]
        public Service Service { get; set; }

        /// <summary>
        /// The conversation's address at its service (a phone number, a party's address, …).
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Whether the conversation is a party (several participants).
        /// </summary>
        public bool Party { get; set; }

        /// <summary>
        /// Whether the party is an extended party (a channel).
        /// </summary>
        public bool ExtendedParty { get; set; }

        /// <summary>
        /// The service's own id for the message, once it has one.
        /// </summary>
        public string IdService { get; set; }

        /// <summary>
        /// A second id, for services that need two to name a message.
        /// </summary>
        public string IdService2 { get; set; }

        /// <summary>
        /// Spans of the text with a meaning (mentions, commands, links, …), or null. Kept in
        /// their protobuf form beside the message.
        /// </summary>
        [JsonIgnore]
        public List<BubbleMarkup> BubbleMarkups { get; set; }
    }
}

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Prilafen.Framework.Bots;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A message shown in a conversation. In a party an incoming message names its sender by
    /// ParticipantAddress. A message may quote another: the Quoted* members describe the quoted
    /// message.
    /// </summary>
    public abstract class VisualBubble : Bubble
    {
        /// <summary>
        /// The kind of a quoted message.
        /// </summary>
        public enum MediaType
        {
            None,
            Text,
            Image,
            ImageGif,
            Video,
            Audio,
            Location,
            Map,
            Contact,
            File,
            Mention,
        }

        /// <summary>
        /// The participant address of a message posted in a channel without its sender's name.
        /// </summary>
        public const string NonSignedChannel = "&^%$#@?!nonsignedchannel!?@#$%^&";

        /// <summary>
        /// A QuotedAddress meaning the quoted message is the user's own.
        /// </summary>
        public const string QuotedAddressMyself = "&^%$#@?!quotedaddressmyself!?@#$%^&";

        /// <summary>
        /// A QuotedAddress meaning the quoted message is the other side's, in a solo conversation.
        /// </summary>
        public const string QuotedAddressThemselves = "&^%$#@?!quotedaddressthemselves!?@#$%^&";

        /// <summary>
        /// A quoted title meaning the user.
        /// </summary>
        public const string QuotedNameMyself = "&^%$#@?!quotednamemyself!?@#$%^&";

        protected VisualBubble()
        {
            ReadTimes = new List<PrilafenReadTime>();
        }

        protected VisualBubble(long time, BubbleDirection direction, string address, string participantAddress, bool party, Service service,
            string idService = null, string idService2 = null)
            : base(time, direction, service)
        {
            ReadTimes = new List<PrilafenReadTime>();
            Address = address;
            ParticipantAddress = participantAddress;
            Party = party;
            IdService = idService;
            IdService2 = idService2;
        }

        /// <summary>
        /// In a party, the address of the participant who wrote an incoming message.
        /// </summary>
        public string ParticipantAddress { get; set; }

        public string ParticipantAddressNickname { get; set; }

        /// <summary>
        /// Deleted messages stay in the conversation, marked, and are not shown as its last one.
        /// </summary>
        public bool Deleted { get; set; }

        /// <summary>
        /// Set when the thumbnail changed, so images cached under the bubble's ID are not reused.
        /// Not kept across a restart.
        /// </summary>
        [JsonIgnore]
        public bool InvalidatedCache { get; set; }

        /// <summary>
        /// Whether the message shows its sender's photo: an incoming message whose previous
        /// message has another sender or direction. Worked out when the conversation is loaded.
        /// </summary>
        [JsonIgnore]
        public bool NeedsPhoto { get; set; }

        /// <summary>
        /// A bot's keyboard that came with the message, or null. Kept in its protobuf form
        /// beside the message.
        /// </summary>
        [JsonIgnore]
        public KeyboardMarkup KeyboardMarkup { get; set; }

        /// <summary>
        /// Who read the message and when, as far as the service tells.
        /// </summary>
        public List<PrilafenReadTime> ReadTimes { get; set; }

        #region Quote

        public MediaType QuotedType { get; set; }

        /// <summary>
        /// The quoted message's sender, or QuotedAddressMyself / QuotedAddressThemselves.
        /// </summary>
        public string QuotedAddress { get; set; }

        /// <summary>
        /// The text shown for the quoted message: its text, a file name, a contact's name, …
        /// </summary>
        public string QuotedContext { get; set; }

        public string QuotedIdService { get; set; }

        public string QuotedIdService2 { get; set; }

        /// <summary>
        /// A quoted audio message's length in seconds.
        /// </summary>
        public long QuotedSeconds { get; set; }

        public double QuotedLocationLatitude { get; set; }

        public double QuotedLocationLongitude { get; set; }

        public bool HasQuotedThumbnail { get; set; }

        public byte[] QuotedThumbnail { get; set; }

        public bool QuotedThumbnailDownloadFailed { get; set; }

        /// <summary>
        /// The fetch of the quoted thumbnail while it runs.
        /// </summary>
        [JsonIgnore]
        public ThumbnailTransfer QuotedThumbnailTransfer { get; set; }

        #endregion
    }
}

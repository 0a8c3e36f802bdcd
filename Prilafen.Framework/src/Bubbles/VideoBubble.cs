using System.Text.Json.Serialization;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A video: a local file (Stored) or a link to download (Link), with a thumbnail.
    /// </summary>
    public class VideoBubble : VisualBubble
    {
        /// <summary>
        /// Where VideoPath points; as ImageBubble.Type.
        /// </summary>
        public enum Type
        {
            Unchecked,
            Stored,
            Link,
            Outgoing = Stored,
            Downloaded = Stored,
            Web = Link,
        }

        public VideoBubble()
        {
        }

        public VideoBubble(long time, BubbleDirection direction, string address, string participantAddress, bool party, Service service,
            string videoLocation, Type videoType = Type.Unchecked, byte[] thumbnail = null, string idService = null)
            : base(time, direction, address, participantAddress, party, service, idService)
        {
            VideoPath = videoLocation;
            VideoType = videoType;
            ThumbnailBytes = thumbnail;
        }

        public string VideoPath { get; set; }

        public Type VideoType { get; set; }

        public byte[] ThumbnailBytes { get; set; }

        public string FileName { get; set; }

        [JsonIgnore]
        public BubbleTransfer Transfer { get; set; }
    }
}

using System.Text.Json.Serialization;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A picture: a local file (Stored) or a link to download (Link), with a small thumbnail.
    /// </summary>
    public class ImageBubble : VisualBubble
    {
        /// <summary>
        /// Where ImagePath points. Unchecked is decided when the message lands in its
        /// conversation: a URL becomes Link, anything else Stored. The other names callers use
        /// stand for Stored (a local file) or Link (a URL).
        /// </summary>
        public enum Type
        {
            Unchecked,
            Stored,
            Link,
            Outgoing = Stored,
            Downloaded = Stored,
            Path = Stored,
            Photo = Stored,
            Web = Link,
        }

        /// <summary>
        /// A service may try this many times to download an image the app downloads for it by
        /// itself.
        /// </summary>
        private const int AutoDownloadAttempts = 3;

        public ImageBubble()
        {
        }

        public ImageBubble(long time, BubbleDirection direction, string address = null, string participantAddress = null, bool party = false,
            Service service = null, string imageLocation = null, Type imageType = Type.Unchecked, byte[] thumbnail = null, string idService = null,
            bool isGif = false)
            : base(time, direction, address, participantAddress, party, service, idService)
        {
            ImagePath = imageLocation;
            ImageType = imageType;
            ThumbnailBytes = thumbnail;
            IsAnimated = isGif;
        }

        public string ImagePath { get; set; }

        public Type ImageType { get; set; }

        public byte[] ThumbnailBytes { get; set; }

        /// <summary>
        /// Set when the service has no thumbnail for the image, so none is fetched.
        /// </summary>
        public bool NullThumbnail { get; set; }

        public bool ThumbnailDownloadFailed { get; set; }

        /// <summary>
        /// The fetch of the thumbnail while it runs.
        /// </summary>
        [JsonIgnore]
        public ThumbnailTransfer ThumbnailTransfer { get; set; }

        /// <summary>
        /// A GIF or another animated image.
        /// </summary>
        public bool IsAnimated { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public string Caption { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// What the service needs to fetch the image, in its own form.
        /// </summary>
        public byte[] AdditionalData { get; set; }

        /// <summary>
        /// The failed downloads so far.
        /// </summary>
        public int DownloadAttempt { get; set; }

        [JsonIgnore]
        public BubbleTransfer Transfer { get; set; }

        /// <summary>
        /// Whether the app may download the image without asking: until a few attempts have
        /// failed.
        /// </summary>
        public bool CanAutoDownload()
        {
            return DownloadAttempt < AutoDownloadAttempts;
        }
    }
}

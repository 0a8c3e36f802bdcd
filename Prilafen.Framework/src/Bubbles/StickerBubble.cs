using System.Text.Json.Serialization;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A sticker: a still image (StaticImage) or an animated one (AnimatedImage), each a local
    /// path or a URL; StickerPath is the local file once there is one.
    /// </summary>
    public class StickerBubble : VisualBubble
    {
        /// <summary>
        /// Sticker: an image the app shows animated if it can. ModernSticker: a sticker of a
        /// pack, shown only when animated. Outgoing: one the user sends.
        /// </summary>
        public enum Type
        {
            Sticker,
            ModernSticker,
            Outgoing,
        }

        public StickerBubble()
        {
        }

        public StickerBubble(long time, BubbleDirection direction, string address, string participantAddress, bool party, Service service,
            string alternativeEmoji, Type stickerType, int width, int height, string staticImage, string animatedImage, string idService = null)
            : base(time, direction, address, participantAddress, party, service, idService)
        {
            AlternativeEmoji = alternativeEmoji;
            StickerType = stickerType;
            Width = width;
            Height = height;
            StaticImage = staticImage;
            AnimatedImage = animatedImage;
        }

        /// <summary>
        /// The emoji shown for the sticker where it can't be drawn, e.g. in the conversation list.
        /// </summary>
        public string AlternativeEmoji { get; set; }

        public Type StickerType { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public string StaticImage { get; set; }

        public string AnimatedImage { get; set; }

        public string StickerPath { get; set; }

        public bool DownloadFailed { get; set; }

        [JsonIgnore]
        public BubbleTransfer Transfer { get; set; }
    }
}

using System;
using ProtoBuf;

namespace Prilafen.Framework.Stickers
{
    /// <summary>
    /// A sticker of a service's sticker pack. The service fills its id, pack and sizes; the app
    /// fills the local file locations, a still image and, when the pack is animated, an animated
    /// one. Stickers are kept in protobuf form (recent stickers, stored packs, a pack passed to a
    /// screen), locations included.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class Sticker
    {
        /// <summary>
        /// The sticker's id at its service, unique within its pack.
        /// </summary>
        [ProtoMember(1)]
        public string Id { get; set; }

        [ProtoMember(2)]
        public string StickerPackId { get; set; }

        /// <summary>
        /// The ServiceInfo name of the service the sticker comes from.
        /// </summary>
        [ProtoMember(3)]
        public string ServiceName { get; set; }

        /// <summary>
        /// Where the still image is (or will be) kept on the device.
        /// </summary>
        [ProtoMember(4)]
        public string LocationStill { get; set; }

        /// <summary>
        /// Where the animated image is (or will be) kept; null when the sticker isn't animated.
        /// </summary>
        [ProtoMember(5)]
        public string LocationAnimated { get; set; }

        /// <summary>
        /// The still image's size in pixels.
        /// </summary>
        [ProtoMember(6)]
        public int WidthStill { get; set; }

        [ProtoMember(7)]
        public int HeightStill { get; set; }

        /// <summary>
        /// The animated image's size in pixels.
        /// </summary>
        [ProtoMember(8)]
        public int WidthAnimated { get; set; }

        [ProtoMember(9)]
        public int HeightAnimated { get; set; }
    }
}

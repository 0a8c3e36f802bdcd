using System;
using ProtoBuf;

namespace Prilafen.Framework.Stickers
{
    /// <summary>
    /// A service's sticker pack as listed (available, trending or the user's own): its title,
    /// size and the sticker that stands for it. A FullStickerPack also carries the stickers; a
    /// stored list keeps each pack as the kind it is.
    /// </summary>
    [Serializable]
    [ProtoContract]
    [ProtoInclude(100, typeof(FullStickerPack))]
    public class StickerPack
    {
        /// <summary>
        /// The pack's id at its service.
        /// </summary>
        [ProtoMember(1)]
        public string Id { get; set; }

        /// <summary>
        /// The ServiceInfo name of the service the pack comes from.
        /// </summary>
        [ProtoMember(2)]
        public string ServiceName { get; set; }

        [ProtoMember(3)]
        public string Title { get; set; }

        /// <summary>
        /// The number of stickers in the pack; 0 when the service doesn't say.
        /// </summary>
        [ProtoMember(4)]
        public int Count { get; set; }

        /// <summary>
        /// The sticker shown for the pack.
        /// </summary>
        [ProtoMember(5)]
        public Sticker FeaturedSticker { get; set; }

        /// <summary>
        /// Whether the stickers have animated images.
        /// </summary>
        [ProtoMember(6)]
        public bool HasAnimated { get; set; }

        /// <summary>
        /// Whether the user has installed the pack.
        /// </summary>
        [ProtoMember(7)]
        public bool Installed { get; set; }

        /// <summary>
        /// Whether the user has archived the (installed) pack.
        /// </summary>
        [ProtoMember(8)]
        public bool Archived { get; set; }
    }
}

using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Prilafen.Framework.Stickers
{
    /// <summary>
    /// One service's list of sticker packs of one kind (available, trending or the user's), in
    /// order. Hash is the service's token for this version of the list: the app passes it back
    /// to ask only whether the list has changed; an empty hash means the service keeps none.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class ServiceStickerPacks
    {
        public ServiceStickerPacks()
        {
            StickerPacks = new List<StickerPack>();
        }

        /// <summary>
        /// The ServiceInfo name of the service the packs come from.
        /// </summary>
        [ProtoMember(1)]
        public string ServiceName { get; set; }

        [ProtoMember(2)]
        public string Hash { get; set; }

        [ProtoMember(3)]
        public List<StickerPack> StickerPacks { get; set; }
    }
}

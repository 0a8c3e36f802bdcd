using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Prilafen.Framework.Stickers
{
    /// <summary>
    /// A sticker pack with its stickers, as IStickers.GetFullStickerPack gives it.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class FullStickerPack : StickerPack
    {
        public FullStickerPack()
        {
            Stickers = new List<Sticker>();
        }

        [ProtoMember(1)]
        public List<Sticker> Stickers { get; set; }
    }
}

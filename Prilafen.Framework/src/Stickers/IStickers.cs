using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Prilafen.Framework.Stickers
{
    /// <summary>
    /// A service that offers stickers. Each request answers through its callback, with null when
    /// it fails. Pack lists take the Hash of the list the app has (null for none): a service may
    /// answer with the same list when nothing changed.
    /// </summary>
    [PrilafenFramework]
    public interface IStickers
    {
        /// <summary>
        /// Whether the service can search stickers by text.
        /// </summary>
        bool HasSearchStickers { get; }

        void GetTrendingStickers(int page, Action<List<Sticker>> result);

        void SearchStickers(string query, int page, Action<List<Sticker>> result);

        void GetAvailableStickerPacks(string hash, Action<ServiceStickerPacks> result);

        void GetTrendingStickerPacks(string hash, Action<ServiceStickerPacks> result);

        /// <summary>
        /// The packs the user has installed, archived ones included (StickerPack.Archived).
        /// </summary>
        void GetUserStickerPacks(string hash, Action<ServiceStickerPacks> result);

        void GetFullStickerPack(StickerPack stickerPack, Action<FullStickerPack> result);

        /// <summary>
        /// Fetches the sticker's images; null when that fails.
        /// </summary>
        Task<StickerLocationInfo> DownloadSticker(Sticker sticker, Action<int> progress);

        /// <summary>
        /// The logo of the service's sticker provider as image bytes.
        /// </summary>
        void GetStickersAttributionLogo(Action<byte[]> result);

        void StickerPackInstalled(StickerPack stickerPack, Action<bool> result);

        void StickerPackUninstalled(StickerPack stickerPack, Action<bool> result);

        void StickerPackArchived(StickerPack stickerPack, Action<bool> result);

        void StickerPackUnarchived(StickerPack stickerPack, Action<bool> result);
    }
}

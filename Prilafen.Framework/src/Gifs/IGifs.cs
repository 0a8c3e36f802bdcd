using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Prilafen.Framework.Gifs
{
    /// <summary>
    /// A service that offers GIFs. Each request answers through its callback, with null when it
    /// fails.
    /// </summary>
    [PrilafenFramework]
    public interface IGifs
    {
        /// <summary>
        /// Whether the service can search GIFs by text.
        /// </summary>
        bool HasSearchGifs { get; }

        void GetTrendingGifs(int page, Action<List<Gif>> result);

        void SearchGifs(string query, int page, Action<List<Gif>> result);

        /// <summary>
        /// Fetches the GIF's images; null when that fails.
        /// </summary>
        Task<GifLocationInfo> DownloadGif(Gif gif, Action<int> progress);

        /// <summary>
        /// The logo of the service's GIF provider as image bytes.
        /// </summary>
        void GetGifsAttributionLogo(Action<byte[]> result);
    }
}

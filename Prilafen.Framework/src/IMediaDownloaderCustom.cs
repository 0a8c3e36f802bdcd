using System;
using System.Threading.Tasks;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service that downloads its media itself.
    /// </summary>
    [PrilafenFramework]
    public interface IMediaDownloaderCustom
    {
        /// <summary>
        /// Downloads the bubble's media and gives the path of the file; progress gets percents.
        /// Throws, or gives an empty path, when the download fails.
        /// </summary>
        Task<string> Download(VisualBubble bubble, Action<int> progress);
    }
}

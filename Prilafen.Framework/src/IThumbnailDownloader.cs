using System;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service whose image thumbnails are fetched on demand. Each fetch answers (success,
    /// bytes): (false, null) when it failed, (true, null) when there is no thumbnail, (true,
    /// bytes) with it.
    /// </summary>
    [PrilafenFramework]
    public interface IThumbnailDownloader
    {
        Tuple<bool, byte[]> FetchThumbnailBytes(ImageBubble bubble);

        /// <summary>
        /// The thumbnail of the message the bubble quotes.
        /// </summary>
        Tuple<bool, byte[]> FetchQuotedThumbnailBytes(VisualBubble bubble);
    }
}

using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service whose parties the user can manage from the app (the party options screen).
    /// </summary>
    [PrilafenFramework]
    public interface IPartyOptions
    {
        /// <summary>
        /// Sets the party's photo from image bytes; result gets the photo as the service now has
        /// it, or null when that failed.
        /// </summary>
        void SetPartyPhoto(BubbleGroup group, byte[] bytes, Action<PrilafenThumbnail> result);
    }
}

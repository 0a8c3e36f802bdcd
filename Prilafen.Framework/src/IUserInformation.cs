using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service that tells about the people at its addresses, for their profile screen: a
    /// photo, the main information, and up to two actions (e.g. call, video call) with their
    /// icons. Answers come through the callbacks, null when there is nothing to show.
    /// </summary>
    [PrilafenFramework]
    public interface IUserInformation
    {
        /// <summary>
        /// The photo at the address: a small one when preview is true, the full one for viewing
        /// otherwise.
        /// </summary>
        void GetUserInformationThumbnail(string address, bool preview, Action<PrilafenThumbnail> result);

        void GetUserInformation(string address, Action<UserInformation> result);

        /// <summary>
        /// The primary action's icon as image bytes; null when there is no primary action.
        /// </summary>
        void GetUserInformationPrimaryActionThumbnail(string address, Action<byte[]> result);

        void ClickUserInformationPrimaryAction(string address);

        /// <summary>
        /// The secondary action's icon as image bytes; null when there is no secondary action.
        /// </summary>
        void GetUserInformationSecondaryActionThumbnail(string address, Action<byte[]> result);

        void ClickUserInformationSecondaryAction(string address);
    }
}

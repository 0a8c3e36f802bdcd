using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service that gives the photos of a party's participants, from which the platform
    /// draws the party's picture (PlatformImplementation.CreatePartyBitmap).
    /// </summary>
    public interface IPartyThumbnail
    {
        /// <summary>
        /// result gets the participant's photo, or null when it has none.
        /// </summary>
        void GetParticipantThumbnail(string participantAddress, Action<PrilafenThumbnail> result);
    }
}

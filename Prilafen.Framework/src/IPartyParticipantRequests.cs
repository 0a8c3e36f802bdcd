using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service whose parties people can ask to join, for the party's administrators to accept
    /// or ignore.
    /// </summary>
    [PrilafenFramework]
    public interface IPartyParticipantRequests
    {
        /// <summary>
        /// Those asking to join the party.
        /// </summary>
        void GetPartyParticipantRequests(BubbleGroup group, Action<PrilafenParticipant[]> result);

        /// <summary>
        /// Accepts (accept true) or ignores the participant's request; result gets whether that
        /// worked.
        /// </summary>
        void PartyParticipantRequestAction(BubbleGroup group, PrilafenParticipant participant, bool accept, Action<bool> result);
    }
}

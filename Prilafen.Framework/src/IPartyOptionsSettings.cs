using System;
using System.Threading.Tasks;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service whose parties have settings the user can change from the app. Each Can* asks
    /// whether the setting applies to the party, each Get* reads it, and each change answers
    /// whether it worked. Answers come through the callbacks; the returned task ends once the
    /// callback has run.
    /// </summary>
    [PrilafenFramework]
    public interface IPartyOptionsSettings
    {
        Task CanSetPartyType(BubbleGroup group, Action<bool> result);

        Task GetPartyType(BubbleGroup group, Action<PartyOptionsSettingsPartyType> result);

        Task SetPartyType(BubbleGroup group, PartyOptionsSettingsPartyType partyType, Action<bool> result);

        Task CanSetPartyAddNewMembersRestriction(BubbleGroup group, Action<bool> result);

        Task GetPartyAddNewMembersRestriction(BubbleGroup group, Action<PartyOptionsSettingsAddNewMembersRestriction> result);

        Task SetPartyAddNewMembersRestriction(BubbleGroup group, PartyOptionsSettingsAddNewMembersRestriction restriction, Action<bool> result);

        Task CanSetPartyAllMembersAdministratorsRestriction(BubbleGroup group, Action<bool> result);

        /// <summary>
        /// Whether the restriction is on: only the party's administrators administer it, rather
        /// than all members.
        /// </summary>
        Task GetPartyAllMembersAdmininistratorsRestriction(BubbleGroup group, Action<bool> result);

        /// <summary>
        /// Makes all members administrators (true) or only the administrators (false), as the
        /// screen's "all members are admins" switch reads.
        /// </summary>
        Task SetPartyAllMembersAdmininistratorsRestriction(BubbleGroup group, bool allMembersAreAdministrators, Action<bool> result);

        Task CanConvertToExtendedParty(BubbleGroup group, Action<bool> result);

        /// <summary>
        /// Makes the party an extended party (a channel).
        /// </summary>
        Task ConvertToExtendedParty(BubbleGroup group, Action<bool> result);

        /// <summary>
        /// Whether messages posted in the party can carry their sender's name.
        /// </summary>
        Task CanSignMessages(BubbleGroup group, Action<bool> result);

        Task GetSignMessages(BubbleGroup group, Action<bool> result);

        Task SignMessages(BubbleGroup group, bool sign, Action<bool> result);
    }
}

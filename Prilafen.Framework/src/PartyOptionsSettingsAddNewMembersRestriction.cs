namespace Prilafen.Framework
{
    /// <summary>
    /// Who may add members to a party.
    /// </summary>
    public enum PartyOptionsSettingsAddNewMembersRestriction
    {
        Everyone,
        Admins,
    }
}

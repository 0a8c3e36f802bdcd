namespace Prilafen.Framework
{
    /// <summary>
    /// Whether anyone can find and join a party (Public) or only those invited (Private).
    /// </summary>
    public enum PartyOptionsSettingsPartyType
    {
        Public,
        Private,
    }
}

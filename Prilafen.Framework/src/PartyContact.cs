namespace Prilafen.Framework
{
    /// <summary>
    /// A party (a group conversation) listed among a service's contacts; its Ids are PartyIDs.
    /// </summary>
    public abstract class PartyContact : Contact
    {
    }
}

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A hashtag the user has used, as kept by the mention list's search for its recent hashtags.
    /// </summary>
    public class Hashtag
    {
    }
}

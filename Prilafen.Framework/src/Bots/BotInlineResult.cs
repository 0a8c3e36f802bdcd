namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// An inline result whose content is on the web, at ContentUrl (or none).
    /// </summary>
    public class BotInlineResult : BotInlineResultBase
    {
        public string ContentUrl { get; set; }
    }
}

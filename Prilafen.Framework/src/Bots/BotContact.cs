namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A contact that is a bot. A bot with an inline placeholder can be queried inline, by typing
    /// "@name query" in a conversation; the placeholder is the hint shown for the query.
    /// </summary>
    public class BotContact : Contact
    {
        public string BotInlinePlaceholder { get; set; }
    }
}

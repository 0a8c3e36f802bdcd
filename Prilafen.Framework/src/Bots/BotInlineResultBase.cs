namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// One result of an inline bot query. Type is the bot's kind of result, e.g. "photo", "gif",
    /// "video", "sticker" or "article"; Id and QueryId name it to the service when it is sent.
    /// </summary>
    public abstract class BotInlineResultBase
    {
        public string Id { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// The query the result answers (BotInlineResults.QueryId).
        /// </summary>
        public string QueryId { get; set; }
    }
}

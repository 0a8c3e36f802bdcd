namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// An inline query to a bot: the text typed after "@name " and the Offset of the page asked
    /// for (empty for the first page).
    /// </summary>
    public class UpdateBotInlineQuery
    {
        public BotContact Bot { get; set; }

        public string Query { get; set; }

        public string Offset { get; set; }
    }
}

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// An inline result whose content is media the service holds: a Photo, or a Document (a GIF,
    /// video or sticker).
    /// </summary>
    public class BotInlineMediaResult : BotInlineResultBase
    {
        public BotInlineMedia Photo { get; set; }

        public BotInlineMedia Document { get; set; }
    }
}

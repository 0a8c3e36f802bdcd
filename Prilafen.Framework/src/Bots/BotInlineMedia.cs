namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Media of an inline result, as the service refers to it: AdditionalData is what the
    /// service needs to download it, handed to it in the bubble that asks for the download
    /// (ImageBubble.AdditionalData).
    /// </summary>
    public class BotInlineMedia
    {
        public byte[] AdditionalData { get; set; }
    }
}

namespace Prilafen.Framework.Stickers
{
    /// <summary>
    /// Where a service put a sticker it was asked to download: web addresses the app fetches
    /// (IsUrl), or temporary files the app moves into its sticker cache. LocationAnimated is null
    /// for a still sticker.
    /// </summary>
    public class StickerLocationInfo
    {
        public string LocationStill { get; set; }

        public string LocationAnimated { get; set; }

        public bool IsUrl { get; set; }
    }
}

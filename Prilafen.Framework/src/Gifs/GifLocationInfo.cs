namespace Prilafen.Framework.Gifs
{
    /// <summary>
    /// Where a service put a GIF it was asked to download: web addresses the app fetches
    /// (IsUrl), or temporary files the app moves into its GIF cache. LocationAnimated may be
    /// null.
    /// </summary>
    public class GifLocationInfo
    {
        public string LocationStill { get; set; }

        public string LocationAnimated { get; set; }

        public bool IsUrl { get; set; }
    }
}

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// What stickers a service takes as files: the largest (-1: no limit) and the file
    /// extensions it can send.
    /// </summary>
    public class StickerParameters
    {
        /// <summary>
        /// Bytes, or -1.
        /// </summary>
        public long SizeLimit { get; private set; }

        public string[] SupportedExtensions { get; private set; }

        /// <summary>
        /// Compares without case and leading period.
        /// </summary>
        public bool DoesSupportExtension(string extension)
        {
            return MediaParameters.Supports(SupportedExtensions, extension);
        }
    }
}

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// What GIFs a service takes (sent as image bubbles): the largest (-1: no limit) and the
    /// file extensions it can send.
    /// </summary>
    public class GifParameters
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

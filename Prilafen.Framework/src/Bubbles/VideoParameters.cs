namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// What videos a service takes: the longest and largest (-1: no limit) and the file
    /// extensions it can send.
    /// </summary>
    public class VideoParameters
    {
        public VideoParameters(int durationLimit, long sizeLimit, params string[] supportedExtensions)
        {
            DurationLimit = durationLimit;
            SizeLimit = sizeLimit;
            SupportedExtensions = supportedExtensions ?? new string[0];
        }

        /// <summary>
        /// Seconds, or -1.
        /// </summary>
        public int DurationLimit { get; private set; }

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

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// What audio a service takes: how the app records a voice message for it, the longest and
    /// largest it accepts (-1: no limit) and the file extensions it can send.
    /// </summary>
    public class AudioParameters
    {
        /// <summary>
        /// Ogg: a high quality recording (AAC, 44.1 kHz) that the service may convert. Amr: a
        /// narrow-band recording (AMR, 8 kHz), as MMS takes.
        /// </summary>
        public enum RecordType
        {
            Ogg,
            Amr,
        }

        public AudioParameters(RecordType audioRecordType, int durationLimit, long sizeLimit, params string[] supportedExtensions)
        {
            AudioRecordType = audioRecordType;
            DurationLimit = durationLimit;
            SizeLimit = sizeLimit;
            SupportedExtensions = supportedExtensions ?? new string[0];
        }

        public RecordType AudioRecordType { get; private set; }

        /// <summary>
        /// Seconds, or -1.
        /// </summary>
        public int DurationLimit { get; private set; }

        /// <summary>
        /// Bytes, or -1.
        /// </summary>
        public long SizeLimit { get; private set; }

        /// <summary>
        /// Extensions such as "mp3" or ".m4a".
        /// </summary>
        public string[] SupportedExtensions { get; private set; }

        /// <summary>
        /// Compares without case and leading period: "MP3", ".mp3" and "mp3" are the same.
        /// </summary>
        public bool DoesSupportExtension(string extension)
        {
            return MediaParameters.Supports(SupportedExtensions, extension);
        }
    }
}

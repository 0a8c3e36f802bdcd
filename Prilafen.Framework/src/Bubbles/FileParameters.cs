namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// The largest file (-1: no limit) a service sends.
    /// </summary>
    public class FileParameters
    {
        /// <summary>
        /// Bytes, or -1.
        /// </summary>
        public long SizeLimit { get; private set; }
    }
}

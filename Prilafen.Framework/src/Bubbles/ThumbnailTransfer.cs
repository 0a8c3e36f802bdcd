using System.Threading.Tasks;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// The fetch of a bubble's thumbnail (or its quoted message's thumbnail) that is under way. A
    /// bubble holds it while the fetch runs, so a second fetch isn't started; the fetcher clears it
    /// when done. The platform supplies the fetcher.
    /// </summary>
    public abstract class ThumbnailTransfer
    {
        /// <summary>
        /// Runs the fetch in the background.
        /// </summary>
        public abstract Task Start();
    }
}

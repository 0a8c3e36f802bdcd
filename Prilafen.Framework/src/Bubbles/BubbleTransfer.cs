using System;
using System.Threading.Tasks;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A transfer of a message's media (a download or an upload) that the app runs and shows.
    /// It lives on the bubble while it runs and is not kept across a restart.
    /// </summary>
    public abstract class BubbleTransfer
    {
        /// <summary>
        /// Called with the percentage done, by whoever moves the data.
        /// </summary>
        public Action<int> Progress { get; set; }

        /// <summary>
        /// Runs the transfer; a transfer that only reports progress (an upload the service
        /// makes) has nothing to run.
        /// </summary>
        public virtual Task Start()
        {
            return Task.CompletedTask;
        }
    }
}

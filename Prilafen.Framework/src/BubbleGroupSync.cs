using System.Threading.Tasks;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// Syncing a conversation's history with its service. The framework keeps every message it
    /// sends and receives, and no service here keeps a history of its own to sync with (a sync
    /// agent), so there is nothing to fetch: a conversation never needs a sync, and a message
    /// is deleted only here.
    /// </summary>
    public static class BubbleGroupSync
    {
        public static bool NeedsSync(BubbleGroup group)
        {
            return false;
        }

        /// <summary>
        /// Brings the conversation up to date: it loads what is kept of it.
        /// </summary>
        public static Task Sync(BubbleGroup group, bool force = false)
        {
            return Task.Factory.StartNew(() => BubbleGroupFactory.LoadFullyIfNeeded(group));
        }

        /// <summary>
        /// Whether the message also had to be deleted at a sync agent (and a sync is due): never.
        /// </summary>
        public static Task<bool> DeleteBubbleIfHasAgent(BubbleGroup group, VisualBubble bubble)
        {
            return Task.FromResult(false);
        }
    }
}

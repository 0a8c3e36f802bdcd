using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// When each conversation last changed, kept in the framework's database.
    /// </summary>
    public static class BubbleGroupIndex
    {
        /// <summary>
        /// Records the conversation's last change lastModified (Unix seconds; -1: the time of
        /// lastBubble, its last message, or now when it has none). The conversation list is told.
        /// </summary>
        public static void UpdateLastBubbleOrAndLastModifiedIndex(string groupId, VisualBubble lastBubble, long lastModified)
        {
            var group = BubbleGroupManager.Find(groupId);
            if (group == null)
                return;

            if (lastModified < 0)
                lastModified = lastBubble != null ? lastBubble.Time : Time.GetNowUnixTimestamp();

            BubbleGroupDatabase.Run(connection => connection.Execute("UPDATE Groups SET LastModified = ? WHERE Id = ?", lastModified, groupId));
            BubbleGroupEvents.RaiseRefreshed(group);
        }
    }
}

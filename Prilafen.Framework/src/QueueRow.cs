using SQLite;

namespace Prilafen.Framework
{
    /// <summary>
    /// A message waiting for its service to run (BubbleQueueManager), in the order queued.
    /// </summary>
    [Table("Queue")]
    internal class QueueRow
    {
        [PrimaryKey, AutoIncrement]
        public int RowId { get; set; }

        [Indexed]
        public string ServiceName { get; set; }

        public string GroupId { get; set; }

        [Indexed]
        public string BubbleId { get; set; }
    }
}

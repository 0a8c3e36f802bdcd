using SQLite;

namespace Prilafen.Framework
{
    /// <summary>
    /// A kept message of a conversation: its class name and members in JSON, its markups and bot
    /// keyboard in protobuf form.
    /// </summary>
    [Table("Bubbles")]
    internal class BubbleRow
    {
        [PrimaryKey, AutoIncrement]
        public int RowId { get; set; }

        [Indexed]
        public string GroupId { get; set; }

        [Indexed]
        public string BubbleId { get; set; }

        [Indexed]
        public long Time { get; set; }

        public string Type { get; set; }

        public string Data { get; set; }

        public byte[] Markups { get; set; }

        public byte[] Keyboard { get; set; }
    }
}

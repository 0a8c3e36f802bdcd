using SQLite;

namespace Prilafen.Framework
{
    /// <summary>
    /// A kept unified conversation: its primary and sending groups (its members name it).
    /// </summary>
    [Table("UnifiedGroups")]
    internal class UnifiedRow
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string PrimaryGroupId { get; set; }

        public string SendingGroupId { get; set; }
    }
}

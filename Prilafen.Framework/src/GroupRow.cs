using SQLite;

namespace Prilafen.Framework
{
    /// <summary>
    /// A kept conversation: its service and address, what the service said about it, the unified
    /// group it is joined into and when it last changed.
    /// </summary>
    [Table("Groups")]
    internal class GroupRow
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string ServiceName { get; set; }

        public string Address { get; set; }

        public bool IsParty { get; set; }

        public bool IsExtendedParty { get; set; }

        public string Title { get; set; }

        public string LegibleId { get; set; }

        public string PhotoLocation { get; set; }

        [Indexed]
        public string UnifiedId { get; set; }

        public long LastModified { get; set; }
    }
}

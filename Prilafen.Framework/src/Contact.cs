using System.Collections.Generic;

namespace Prilafen.Framework
{
    /// <summary>
    /// Someone (or a party) a service can start a conversation with. A contact may be reachable
    /// at several ids, e.g. several phone numbers: Ids, each naming its service.
    /// </summary>
    public abstract class Contact
    {
        /// <summary>
        /// One way to reach the contact: its address (Id) at a service. LegibleId is the address
        /// as people read it, Name the label of this id (e.g. "Mobile"). Tag is free for the UI,
        /// e.g. the contact the id was picked from.
        /// </summary>
        public class ID
        {
            public Service Service { get; set; }

            public string Id { get; set; }

            public string LegibleId { get; set; }

            public string Name { get; set; }

            public object Tag { get; set; }
        }

        /// <summary>
        /// The id of a party; an extended party is a channel.
        /// </summary>
        public class PartyID : ID
        {
            public bool ExtendedParty { get; set; }
        }

        public List<ID> Ids { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// First and last name, whichever are set, e.g. "Ann Lee", "Ann".
        /// </summary>
        public string FullName
        {
            get
            {
                var first = string.IsNullOrWhiteSpace(FirstName) ? null : FirstName.Trim();
                var last = string.IsNullOrWhiteSpace(LastName) ? null : LastName.Trim();
                if (first != null && last != null)
                    return first + " " + last;
                return first ?? last ?? string.Empty;
            }
        }

        /// <summary>
        /// A line about the contact, e.g. its ids or what it wrote as its status.
        /// </summary>
        public string Status { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Whether the contact is online; null when the service doesn't say.
        /// </summary>
        public bool? Available { get; set; }

        /// <summary>
        /// Unix seconds; 0 when unknown.
        /// </summary>
        public long LastSeen { get; set; }
    }
}

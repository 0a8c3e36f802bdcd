using System.Collections.Generic;

namespace Prilafen.Framework
{
    /// <summary>
    /// A contact of the device's phone book (PlatformImplementation.GetPhoneBookContacts).
    /// </summary>
    public class PhoneBookContact
    {
        /// <summary>
        /// One of the contact's numbers with its label, e.g. "Mobile".
        /// </summary>
        public class PhoneNumber
        {
            public PhoneNumber(string number, string type)
            {
                Number = number;
                Type = type;
            }

            public string Number { get; private set; }

            public string Type { get; private set; }
        }

        /// <summary>
        /// thumbnail is the photo's location on the device, or null.
        /// </summary>
        public PhoneBookContact(List<PhoneNumber> phoneNumbers, string firstName, string lastName, string thumbnail, string contactId)
        {
            PhoneNumbers = phoneNumbers ?? new List<PhoneNumber>();
            FirstName = firstName;
            LastName = lastName;
            Thumbnail = thumbnail;
            ContactId = contactId;
        }

        public List<PhoneNumber> PhoneNumbers { get; private set; }

        public string FirstName { get; private set; }

        public string LastName { get; private set; }

        public string FullName
        {
            get { return string.IsNullOrWhiteSpace(LastName) ? (FirstName ?? string.Empty).Trim() : ((FirstName ?? string.Empty) + " " + LastName).Trim(); }
        }

        public string Thumbnail { get; private set; }

        /// <summary>
        /// The phone book's id of the contact.
        /// </summary>
        public string ContactId { get; private set; }
    }
}

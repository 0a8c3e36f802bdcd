using System.Collections.Generic;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A contact as a ContactBubble carries it; the platform turns it into vCard data and back
    /// (Platform.GenerateBytesFromContactCard).
    /// </summary>
    public class ContactCard
    {
        public class ContactCardPhone
        {
            public string Number { get; set; }

            public bool IsHome { get; set; }

            public bool IsWork { get; set; }
        }

        public ContactCard()
        {
            Phones = new List<ContactCardPhone>();
        }

        public string GivenName { get; set; }

        public string FamilyName { get; set; }

        public List<ContactCardPhone> Phones { get; private set; }
    }
}

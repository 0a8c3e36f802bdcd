using System;
using System.Linq;
using Prilafen.Framework;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    /// <summary>
    /// What the picker's Result holds, read the ways the conversation asks for it: Result is one
    /// contact id, several, a service id (nothing picked), or the group picked to send into.
    /// </summary>
    public partial class NewMessage
    {
        /// <summary>
        /// Arguments a shell channel is created with; set by whoever opens the picker for one.
        /// </summary>
        public static object SlidingMenuToggleArgs;

        public static Contact.ID[] FetchContactIds()
        {
            if (Result is Contact.ID)
                return new[] { (Contact.ID)Result };
            return Result as Contact.ID[] ?? new Contact.ID[0];
        }

        public static Tuple<Contact, Contact.ID>[] Contacts
        {
            get { return FetchContactIds().Select(x => new Tuple<Contact, Contact.ID>(x.Tag as Contact, x)).ToArray(); }
        }

        public static Contact[] VirginContacts
        {
            get { return Contacts.Select(x => x.Item1).ToArray(); }
        }

        public static Service Service
        {
            get
            {
                var contactIds = FetchContactIds();
                if (contactIds.Length > 0)
                    return contactIds.First().Service;
                var serviceId = Result as string;
                return serviceId == null ? null : ServiceManager.Get<Service>(serviceId);
            }
        }

        public static BubbleGroup UnformedBubbleGroup
        {
            get { return Result as BubbleGroup; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// The phone book's contacts as the text service's contacts: each phone number of a contact is
	/// one of its ids, named by the number's label (e.g. "Mobile").
	/// </summary>
	internal static class TextContactsHelper
	{
		public static List<TextContact> GetContacts(Text service)
		{
			var contacts = new List<TextContact>();

			foreach (var phoneBookContact in PhoneBook.PhoneBookContacts)
			{
				var ids = phoneBookContact.PhoneNumbers
					.Where(x => !string.IsNullOrWhiteSpace(x.Number))
					.Select(x => new Contact.ID
					{
						Service = service,
						Id = x.Number,
						LegibleId = PhoneBook.TryGetPhoneNumberLegible(x.Number),
						Name = x.Type
					})
					.ToList();

				// A contact without a number can't be texted.
				if (!ids.Any())
					continue;

				// The phone's own number (the "You" entry) has "-1" for a photo.
				var contact = new TextContact(phoneBookContact.FirstName, phoneBookContact.LastName,
					phoneBookContact.Thumbnail == "-1" ? null : phoneBookContact.Thumbnail, phoneBookContact.ContactId, ids);

				contacts.Add(contact);
			}

			return contacts;
		}

		/// <summary>
		/// Offers found each contact that has the number, with the id that matched, until found
		/// returns true; true when it did.
		/// </summary>
		public static bool FindNumber(Text service, string number, Func<TextContact, Contact.ID, bool> found)
		{
			if (string.IsNullOrWhiteSpace(number))
				return false;

			foreach (var contact in GetContacts(service))
			{
				foreach (var id in contact.Ids)
				{
					if (PhoneBook.PhoneNumberComparer(id.Id, number) && found(contact, id))
						return true;
				}
			}

			return false;
		}
	}
}

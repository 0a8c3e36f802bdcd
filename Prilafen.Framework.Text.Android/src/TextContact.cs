/*
 * Builds a contact from name parts, a thumbnail URI, a contact id and a list of IDs, and keeps
 * large thumbnails keyed by phone number. The constructor folds the IDs into an HTML-style Status
 * text, and the nested comparer makes thumbnail lookups match numbers through
 * PhoneBook.PhoneNumberComparer.
 */
using System;
using System.Collections.Generic;

namespace Prilafen.Framework.Text.Android
{
    internal class TextContact : Contact
    {
        /// <summary>
        /// Lets LargeThumbnails treat two differently written keys as one whenever
        /// PhoneBook.PhoneNumberComparer reports them equal.
        /// </summary>
        private class LargeThumbnailEqualityComparer : IEqualityComparer<string>
        {

            public bool Equals(string x, string y)
            {
                return PhoneBook.PhoneNumberComparer(x, y);
            }

            public int GetHashCode(string obj)
            {
                // A constant hash puts every key in the same bucket, so the dictionary relies on
                // Equals alone; hashing the raw string would split numbers the comparer considers
                // equal.
                return 0;
            }
        }

        public string ContactId
        {
            set;
            get;
        }

        public string ThumbnailUri
        {
            set;
            get;
        }

        public PrilafenThumbnail Thumbnail
        {
            set;
            get;
        }

        public Dictionary<string, PrilafenThumbnail> LargeThumbnails
        {
            get
            {
                return _largeThumbails;
            }
        }
        Dictionary<string, PrilafenThumbnail> _largeThumbails = new Dictionary<string, PrilafenThumbnail>(new LargeThumbnailEqualityComparer());


        public TextContact(string firstName, string lastName, string thumbnailUri, string contactId, List<Contact.ID> ids)
        {
            Ids = ids;
            if (ids != null)
            {
                string status = string.Empty;
                for (int i = 0; i < ids.Count; i++)
                {
                    string id = !string.IsNullOrWhiteSpace(ids[i].LegibleId) ? ids[i].LegibleId : string.Empty;
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        // The name is added only when a legible id exists, so a name alone never
                        // shows up in Status.
                        string name = !string.IsNullOrWhiteSpace(ids[i].Name) ? ids[i].Name.Trim() : string.Empty;
                        if (!string.IsNullOrWhiteSpace(name))
                        {
                            id += " ";
                            id += name;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        status += id;
                    }

                    // The separator follows every entry except the last, even an empty one: IDs
                    // ("123", " Bob ") and ("", "x") give "123 Bob<br>".
                    if (i != ids.Count - 1)
                    {
                        status += "<br>";
                    }
                }

                // With null IDs, or a single ID with no legible id, Status keeps its earlier
                // value.
                if (status != string.Empty)
                {
                    Status = status;
                }
            }
            FirstName = firstName;
            LastName = lastName;
            ThumbnailUri = thumbnailUri;
            ContactId = contactId;
        }

    }
}

// Stand-in for the Android host: the device's content providers. The phone book holds the contacts
// the host adds (Host.Contacts) and answers for one a picker gave; a file URI answers with its name
// and path; the message store answers for its threads and their numbers. Other providers have nothing to give, and a query to them returns null, as for a
// provider that isn't installed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Runtime;

namespace Android.Database
{
	[Register ("android/database/MatrixCursor", DoNotGenerateAcw = true)]
	public class MatrixCursor : Java.Lang.Object, ICursor
	{
		readonly string[] columns;
		readonly List<object[]> rows = new List<object[]> ();
		int position = -1;

		public MatrixCursor (string[] columnNames) { columns = columnNames; }
		public void AddRow (object[] columnValues) { rows.Add (columnValues); }
		public int Count { get { return rows.Count; } }
		public bool MoveToFirst () { position = 0; return rows.Count > 0; }
		public bool MoveToNext () { position++; return position < rows.Count; }
		public int GetColumnIndex (string columnName) { return Array.IndexOf (columns, columnName); }
		object Value (int column)
		{
			if (position < 0 || position >= rows.Count)
				throw new CursorIndexOutOfBoundsException ("Index " + position + " requested, with a size of " + rows.Count);
			return rows [position] [column];
		}
		public string GetString (int columnIndex) { var v = Value (columnIndex); return v == null ? null : Convert.ToString (v); }
		public int GetInt (int columnIndex) { var v = Value (columnIndex); return v == null ? 0 : Convert.ToInt32 (v); }
		public long GetLong (int columnIndex) { var v = Value (columnIndex); return v == null ? 0 : Convert.ToInt64 (v); }
		public void Close () { }
	}

	[Register ("android/database/CursorIndexOutOfBoundsException", DoNotGenerateAcw = true)]
	public class CursorIndexOutOfBoundsException : Java.Lang.RuntimeException
	{
		public CursorIndexOutOfBoundsException (string message) : base (message) { }
	}
}

namespace Android.Provider
{
	public enum PhoneDataKind { Custom = 0, Home = 1, Mobile = 2, Work = 3, FaxWork = 4, FaxHome = 5, Pager = 6, Other = 7, Main = 12 }

	public static class OpenableColumns
	{
		public const string DisplayName = "_display_name", Size = "_size";
	}

	public static partial class MediaStore
	{
		public static class MediaColumns
		{
			public const string Data = "_data", DisplayName = "_display_name", MimeType = "mime_type";
		}
	}

	public static class ContactsContract
	{
		public static class ContactsColumns
		{
			public const string LookupKey = "lookup", DisplayName = "display_name";
		}

		public static class Contacts
		{
			public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse ("content://com.android.contacts/contacts");
			public static readonly Android.Net.Uri ContentLookupUri = Android.Net.Uri.Parse ("content://com.android.contacts/contacts/lookup");
			public static readonly Android.Net.Uri ContentVcardUri = Android.Net.Uri.Parse ("content://com.android.contacts/contacts/as_vcard");

			/// <summary>The photo the device keeps for a contact (.../contacts/&lt;id&gt;), or null.</summary>
			public static Stream OpenContactPhotoInputStream (Android.Content.ContentResolver cr, Android.Net.Uri contactUri, bool preferHighres)
			{
				var photo = Host.PhotoOf (contactUri);
				return photo == null ? null : File.OpenRead (photo);
			}
		}

		public static class PhoneLookup
		{
			public static readonly Android.Net.Uri ContentFilterUri = Android.Net.Uri.Parse ("content://com.android.contacts/phone_lookup");
		}

		public static class CommonDataKinds
		{
			public static class Phone
			{
				public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse ("content://com.android.contacts/data/phones");

				public static class InterfaceConsts
				{
					public const string RawContactId = "raw_contact_id", ContactId = "contact_id", PhotoThumbnailUri = "photo_thumb_uri",
						DisplayName = "display_name", Data = "data1", Data1 = "data1", Type = "data2", Label = "data3";
				}

				public static string GetTypeLabel (Android.Content.Res.Resources res, PhoneDataKind type, string label)
				{
					return type == PhoneDataKind.Custom ? label : type == PhoneDataKind.FaxWork ? "Work Fax" : type == PhoneDataKind.FaxHome ? "Home Fax" : type.ToString ();
				}
			}
		}
	}
}

namespace Android.Content
{
	public partial class ContentResolver
	{
		/// <summary>Answers from the device's phone book, or about a file; other providers give null.</summary>
		public ICursor Query (Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			var text = uri.ToString ();
			if (uri.Scheme == "file") {
				var cursor = new MatrixCursor (projection ?? new[] { Android.Provider.OpenableColumns.DisplayName, Android.Provider.MediaStore.MediaColumns.Data });
				cursor.AddRow (Values (cursor, new Dictionary<string, object> { { Android.Provider.OpenableColumns.DisplayName, Path.GetFileName (uri.Path) }, { Android.Provider.MediaStore.MediaColumns.Data, uri.Path } }));
				return cursor;
			}
			if (text.StartsWith ("content://mms-sms/", StringComparison.Ordinal)) {
				// A thread (its numbers' canonical ids) or a canonical address, by the _id selected.
				var threads = Host.Threads;
				var numbers = threads.SelectMany (x => x).Distinct ().ToList ();
				var found = new MatrixCursor (projection);
				int id = selectionArgs != null && selectionArgs.Length == 1 && int.TryParse (selectionArgs [0], out id) ? id : 0;
				if (uri.Path == "/conversations" && id >= 1 && id <= threads.Count)
					found.AddRow (Values (found, new Dictionary<string, object> { { "recipient_ids", string.Join (" ", threads [id - 1].Select (n => numbers.IndexOf (n) + 1)) } }));
				else if (uri.Path == "/canonical-addresses" && id >= 1 && id <= numbers.Count)
					found.AddRow (Values (found, new Dictionary<string, object> { { "address", numbers [id - 1] } }));
				return found;
			}
			var contactsUri = Android.Provider.ContactsContract.Contacts.ContentUri + "/";
			int picked;
			if (text.StartsWith (contactsUri, StringComparison.Ordinal) && int.TryParse (uri.LastPathSegment, out picked)) {
				// A contact the contacts app's picker answers with (.../contacts/lookup/<key>/<id>).
				var all = Host.Contacts;
				var one = new MatrixCursor (projection ?? new[] { "_id", "display_name", "lookup" });
				if (picked >= 1 && picked <= all.Count)
					one.AddRow (Values (one, new Dictionary<string, object> { { "_id", picked }, { "display_name", all [picked - 1].Name }, { "lookup", "contact" + picked } }));
				return one;
			}
			var phones = Android.Provider.ContactsContract.CommonDataKinds.Phone.ContentUri.ToString ();
			var lookup = Android.Provider.ContactsContract.PhoneLookup.ContentFilterUri.ToString ();
			if (text != phones && !text.StartsWith (lookup + "/", StringComparison.Ordinal))
				return null;
			var contacts = Host.Contacts;
			var digits = text == phones ? null : new string (System.Uri.UnescapeDataString (text.Substring (lookup.Length + 1)).Where (char.IsDigit).ToArray ());
			var result = new MatrixCursor (projection ?? new[] { "contact_id", "display_name", "data1", "data2", "data3", "lookup" });
			// A selection of one column's value, as "has_phone_number = '1'", keeps the rows that hold it.
			var where = System.Text.RegularExpressions.Regex.Match (selection ?? "", @"^\s*(\w+)\s*=\s*'([^']*)'\s*$");
			for (int i = 0; i < contacts.Count; i++) {
				var c = contacts [i];
				// Each of a contact's numbers is a row.
				foreach (var each in c.Number.Split (',')) {
					var number = new string (each.Where (char.IsDigit).ToArray ());
					if (digits != null && !(number.EndsWith (digits, StringComparison.Ordinal) || digits.EndsWith (number, StringComparison.Ordinal)))
						continue;
					var row = new Dictionary<string, object> {
						{ "raw_contact_id", i + 1 }, { "contact_id", i + 1 }, { "photo_thumb_uri", c.Photo == null ? null : contactsUri + (i + 1) + "/photo" }, { "display_name", c.Name },
						{ "data1", each }, { "data2", (int) Android.Provider.PhoneDataKind.Mobile }, { "data3", null }, { "lookup", "contact" + (i + 1) }, { "has_phone_number", 1 } };
					if (where.Success && !(row.TryGetValue (where.Groups [1].Value, out var value) && Convert.ToString (value) == where.Groups [2].Value))
						continue;
					result.AddRow (Values (result, row));
				}
			}
			return result;
		}

		static object[] Values (MatrixCursor cursor, Dictionary<string, object> row)
		{
			var values = new object [row.Count];
			foreach (var kv in row) {
				int i = cursor.GetColumnIndex (kv.Key);
				if (i >= 0 && i < values.Length)
					values [i] = kv.Value;
			}
			return values;
		}
	}
}

namespace Android.Runtime
{
	public static partial class Host
	{
		static readonly List<Contact> contacts = new List<Contact> ();

		/// <summary>The device's phone book.</summary>
		public static IList<Contact> Contacts { get { lock (contacts) return contacts.ToArray (); } }

		public static void AddContact (string name, string number, string photo = null) { lock (contacts) contacts.Add (new Contact (name, number, photo)); }

		/// <summary>The photo file of the contact a uri names (.../contacts/&lt;id&gt;[/photo]), or null.</summary>
		internal static string PhotoOf (Android.Net.Uri uri)
		{
			var all = Contacts;
			var contactsUri = Android.Provider.ContactsContract.Contacts.ContentUri + "/";
			var text = uri.ToString ();
			int id;
			return text.StartsWith (contactsUri, StringComparison.Ordinal) && int.TryParse (text.Substring (contactsUri.Length).Split ('/') [0], out id)
				&& id >= 1 && id <= all.Count ? all [id - 1].Photo : null;
		}

		public sealed class Contact
		{
			public Contact (string name, string number, string photo) { Name = name; Number = number; Photo = photo; }
			public string Name { get; }
			/// <summary>Its numbers, comma-separated.</summary>
			public string Number { get; }
			/// <summary>A picture file, or null.</summary>
			public string Photo { get; }
		}
	}
}

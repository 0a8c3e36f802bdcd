// Stand-in for Thought.vCards (the C# vCard library): reads vCard 2.1/3.0 text (names and phones, with folded lines, quoted-printable and escapes) and writes vCard 3.0, for real.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;

namespace Thought.vCards
{
	[Flags]
	public enum vCardPhoneTypes { Default = 0, Cellular = 1, Fax = 2, Home = 4, Pager = 8, Preferred = 16, Voice = 32, Work = 64 }

	public class vCardPhone
	{
		public vCardPhone () { }
		public vCardPhone (string fullNumber) { FullNumber = fullNumber; }

		public string FullNumber { get; set; }
		public vCardPhoneTypes PhoneType { get; set; }
		public bool IsHome { get { return Has (vCardPhoneTypes.Home); } set { Set (vCardPhoneTypes.Home, value); } }
		public bool IsWork { get { return Has (vCardPhoneTypes.Work); } set { Set (vCardPhoneTypes.Work, value); } }
		public bool IsCellular { get { return Has (vCardPhoneTypes.Cellular); } set { Set (vCardPhoneTypes.Cellular, value); } }

		bool Has (vCardPhoneTypes t) { return (PhoneType & t) == t; }
		void Set (vCardPhoneTypes t, bool on) { PhoneType = on ? PhoneType | t : PhoneType & ~t; }
		public override string ToString () { return FullNumber; }
	}

	public class vCardPhoneCollection : Collection<vCardPhone> { }

	public class vCard
	{
		public string GivenName { get; set; }
		public string FamilyName { get; set; }
		public string AdditionalNames { get; set; }
		public string NamePrefix { get; set; }
		public string NameSuffix { get; set; }
		/// <summary>The FN property: the name as it is shown.</summary>
		public string FormattedName { get; set; }
		/// <summary>The NAME property.</summary>
		public string DisplayName { get; set; }
		public vCardPhoneCollection Phones { get; } = new vCardPhoneCollection ();
	}

	/// <summary>Reads the first card of the text.</summary>
	public class vCardStandardReader
	{
		public vCard Read (TextReader reader)
		{
			var card = new vCard ();
			foreach (var line in Unfold (reader)) {
				int colon = Colon (line);
				if (colon < 0)
					continue;
				var head = line.Substring (0, colon).Split (';');
				var name = head [0].Substring (head [0].IndexOf ('.') + 1).ToUpperInvariant ();
				var parameters = head.Skip (1).SelectMany (p => {
					int eq = p.IndexOf ('=');
					var key = eq < 0 ? "TYPE" : p.Substring (0, eq).Trim ().ToUpperInvariant ();
					var values = (eq < 0 ? p : p.Substring (eq + 1)).Trim ('"').Split (',');
					return values.Select (v => new KeyValuePair<string, string> (key, v.Trim ().ToUpperInvariant ()));
				}).ToList ();
				var value = Decode (line.Substring (colon + 1), parameters);
				if (name == "END")
					break;
				if (name == "N") {
					var parts = Split (value);
					card.FamilyName = Part (parts, 0);
					card.GivenName = Part (parts, 1);
					card.AdditionalNames = Part (parts, 2);
					card.NamePrefix = Part (parts, 3);
					card.NameSuffix = Part (parts, 4);
				} else if (name == "FN") {
					card.FormattedName = Unescape (value);
				} else if (name == "NAME") {
					card.DisplayName = Unescape (value);
				} else if (name == "TEL") {
					var phone = new vCardPhone (Unescape (value));
					foreach (var p in parameters.Where (p => p.Key == "TYPE"))
						switch (p.Value) {
						case "HOME": phone.IsHome = true; break;
						case "WORK": phone.IsWork = true; break;
						case "CELL": phone.IsCellular = true; break;
						case "FAX": phone.PhoneType |= vCardPhoneTypes.Fax; break;
						case "PAGER": phone.PhoneType |= vCardPhoneTypes.Pager; break;
						case "PREF": phone.PhoneType |= vCardPhoneTypes.Preferred; break;
						case "VOICE": phone.PhoneType |= vCardPhoneTypes.Voice; break;
						}
					card.Phones.Add (phone);
				}
			}
			return card;
		}

		// Joins folded lines (a leading space or tab) and quoted-printable soft breaks (a trailing '=').
		static IEnumerable<string> Unfold (TextReader reader)
		{
			string current = null;
			for (string line; (line = reader.ReadLine ()) != null;) {
				if (current != null && line.Length > 0 && (line [0] == ' ' || line [0] == '\t')) {
					current += line.Substring (1);
					continue;
				}
				if (current != null && current.EndsWith ("=", StringComparison.Ordinal) && current.ToUpperInvariant ().Contains ("QUOTED-PRINTABLE")) {
					current = current.Substring (0, current.Length - 1) + line;
					continue;
				}
				if (current != null)
					yield return current;
				current = line;
			}
			if (current != null)
				yield return current;
		}

		static int Colon (string line)
		{
			bool quoted = false;
			for (int i = 0; i < line.Length; i++) {
				if (line [i] == '"')
					quoted = !quoted;
				else if (line [i] == ':' && !quoted)
					return i;
			}
			return -1;
		}

		static string Decode (string value, List<KeyValuePair<string, string>> parameters)
		{
			bool qp = parameters.Any (p => (p.Key == "ENCODING" || p.Key == "TYPE") && p.Value == "QUOTED-PRINTABLE");
			if (!qp)
				return value;
			var charset = parameters.Where (p => p.Key == "CHARSET").Select (p => p.Value).FirstOrDefault ();
			var bytes = new List<byte> ();
			for (int i = 0; i < value.Length; i++) {
				if (value [i] == '=' && i + 2 < value.Length && Uri.IsHexDigit (value [i + 1]) && Uri.IsHexDigit (value [i + 2])) {
					bytes.Add (Convert.ToByte (value.Substring (i + 1, 2), 16));
					i += 2;
				} else
					bytes.AddRange (Encoding.UTF8.GetBytes (value [i].ToString ()));
			}
			Encoding encoding;
			try {
				encoding = charset == null ? Encoding.UTF8 : Encoding.GetEncoding (charset);
			} catch (ArgumentException) {
				encoding = Encoding.UTF8;
			}
			return encoding.GetString (bytes.ToArray ());
		}

		// Splits at the semicolons that no backslash escapes.
		static List<string> Split (string value)
		{
			var parts = new List<string> ();
			var sb = new StringBuilder ();
			for (int i = 0; i < value.Length; i++) {
				if (value [i] == '\\' && i + 1 < value.Length) {
					sb.Append (value, i, 2);
					i++;
				} else if (value [i] == ';') {
					parts.Add (sb.ToString ());
					sb.Clear ();
				} else
					sb.Append (value [i]);
			}
			parts.Add (sb.ToString ());
			return parts;
		}

		static string Part (List<string> parts, int i) { return i < parts.Count ? Unescape (parts [i]) : ""; }

		static string Unescape (string value)
		{
			var sb = new StringBuilder ();
			for (int i = 0; i < value.Length; i++) {
				if (value [i] != '\\' || i + 1 == value.Length) {
					sb.Append (value [i]);
					continue;
				}
				var c = value [++i];
				sb.Append (c == 'n' || c == 'N' ? '\n' : c);
			}
			return sb.ToString ();
		}
	}

	/// <summary>Writes a vCard 3.0 card with CRLF line ends.</summary>
	public class vCardStandardWriter
	{
		public void Write (vCard card, TextWriter output)
		{
			Line (output, "BEGIN:VCARD");
			Line (output, "VERSION:3.0");
			Line (output, "N:" + string.Join (";", new[] { card.FamilyName, card.GivenName, card.AdditionalNames, card.NamePrefix, card.NameSuffix }.Select (Escape)));
			var formatted = string.IsNullOrEmpty (card.FormattedName) ? string.Join (" ", new[] { card.NamePrefix, card.GivenName, card.AdditionalNames, card.FamilyName, card.NameSuffix }.Where (s => !string.IsNullOrEmpty (s))) : card.FormattedName;
			Line (output, "FN:" + Escape (formatted));
			if (!string.IsNullOrEmpty (card.DisplayName))
				Line (output, "NAME:" + Escape (card.DisplayName));
			foreach (var phone in card.Phones) {
				var types = new List<string> ();
				if (phone.IsHome) types.Add ("HOME");
				if (phone.IsWork) types.Add ("WORK");
				if (phone.IsCellular) types.Add ("CELL");
				if ((phone.PhoneType & vCardPhoneTypes.Fax) != 0) types.Add ("FAX");
				if ((phone.PhoneType & vCardPhoneTypes.Pager) != 0) types.Add ("PAGER");
				if ((phone.PhoneType & vCardPhoneTypes.Preferred) != 0) types.Add ("PREF");
				if ((phone.PhoneType & vCardPhoneTypes.Voice) != 0) types.Add ("VOICE");
				Line (output, "TEL" + (types.Count == 0 ? "" : ";TYPE=" + string.Join (",", types)) + ":" + Escape (phone.FullNumber));
			}
			Line (output, "END:VCARD");
		}

		static void Line (TextWriter output, string line) { output.Write (line + "\r\n"); }

		static string Escape (string value)
		{
			return (value ?? "").Replace ("\\", "\\\\").Replace (";", "\\;").Replace (",", "\\,").Replace ("\r\n", "\\n").Replace ("\n", "\\n");
		}
	}
}

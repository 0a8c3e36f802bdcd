// Stand-in for Thought.vCards (the C# vCard library), which no registry serves: the members the
// app calls, handing the reading and writing of vCard text on to FolkerKinzel.VCards.
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using FolkerKinzel.VCards;
using FolkerKinzel.VCards.Enums;

namespace Thought.vCards
{
	public class vCardPhone
	{
		public string FullNumber { get; set; }
		public bool IsHome { get; set; }
		public bool IsWork { get; set; }
	}

	public class vCardPhoneCollection : Collection<vCardPhone> { }

	public class vCard
	{
		public string GivenName { get; set; }
		public string FamilyName { get; set; }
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
			var read = Vcf.Parse (reader.ReadToEnd ()).FirstOrDefault ();
			if (read == null)
				return card;
			var name = read.NameViews?.FirstOrDefault (n => n != null)?.Value;
			if (name != null) {
				card.FamilyName = string.Join (" ", name.Surnames);
				card.GivenName = string.Join (" ", name.Given);
			}
			card.FormattedName = read.DisplayNames?.FirstOrDefault (n => n != null)?.Value;
			card.DisplayName = read.DirectoryName?.Value;
			foreach (var phone in read.Phones ?? Enumerable.Empty<FolkerKinzel.VCards.Models.Properties.TextProperty> ()) {
				if (phone == null)
					continue;
				var type = phone.Parameters.PropertyClass ?? 0;
				card.Phones.Add (new vCardPhone {
					FullNumber = phone.Value,
					IsHome = (type & PCl.Home) != 0,
					IsWork = (type & PCl.Work) != 0,
				});
			}
			return card;
		}
	}

	/// <summary>Writes a vCard 3.0 card.</summary>
	public class vCardStandardWriter
	{
		public void Write (vCard card, TextWriter output)
		{
			var formatted = string.IsNullOrEmpty (card.FormattedName) ? string.Join (" ", new[] { card.GivenName, card.FamilyName }.Where (s => !string.IsNullOrEmpty (s))) : card.FormattedName;
			var builder = VCardBuilder.Create ()
				.NameViews.Add (NameBuilder.Create ().AddSurname (card.FamilyName ?? "").AddGiven (card.GivenName ?? "").Build ())
				.DisplayNames.Add (formatted)
				.DirectoryName.Set (card.DisplayName);
			foreach (var phone in card.Phones)
				builder.Phones.Add (phone.FullNumber, parameters: p => p.PropertyClass = (phone.IsHome ? PCl.Home : 0) | (phone.IsWork ? PCl.Work : 0));
			output.Write (Vcf.AsString (new[] { builder.VCard }, VCdVersion.V3_0));
		}
	}
}

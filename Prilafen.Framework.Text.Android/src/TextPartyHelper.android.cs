/*
 * Encodes and decodes group ("party") addresses. A list of numbers is joined with ';', turned into
 * ASCII bytes, Base64-encoded and given the suffix "@party", and decoding reverses those steps.
 * Participants are resolved to contact names through TextContactsHelper, with PhoneBook's legible
 * number as the fallback. Two party addresses are compared number by number with
 * PhoneBook.PhoneNumberComparer.
 */
using System.Text;
using System.Linq;
using Prilafen.Framework.Mobile;
using System.Collections.Generic;
using System;

namespace Prilafen.Framework.Text.Android
{
	static class TextPartyHelper
	{
		public static string GetParticipantName(Text service, string number)
		{
			// Set by the FindNumber callback, and stays null if the callback never runs.
			TextContact contactFound = null;
			if (TextContactsHelper.FindNumber(service, number, (contact, phone) =>
				{
					contactFound = contact;
					return true;
				}))
			{
				if (contactFound != null)
				{
					return contactFound.FullName; //Name of contact
				}
			}

			return PhoneBook.TryGetPhoneNumberLegible(number); //Couldn't find the name, return legible number.
		}

		/// <summary>
		/// Matches numbers with PhoneBook.PhoneNumberComparer, so different written forms of one
		/// number can count as equal.
		/// </summary>
		public class PartyGroupEqualityComparer : IEqualityComparer<string>
		{
			public bool Equals(string x, string y)
			{
				return PhoneBook.PhoneNumberComparer(x, y);
			}

			public int GetHashCode(string obj)
			{
				return 0; //Same hash for all, so equality is decided by PhoneNumberComparer
			}
		}

		public static string GetPartyBubbleGroupName(Text service, string address)
		{
			List<string> names = new List<string>();
			foreach (var number in GetPartyParticipants(address))
			{
				// When FindNumber returns false no contact matched, so the legible number is used
				// instead; names keep the participants' order.
				if (!TextContactsHelper.FindNumber(service, number, (contact, phone) =>
				{
					names.Add(contact.FullName);
					return true;
				}))
				{
					names.Add(PhoneBook.TryGetPhoneNumberLegible(number));
				}
			}
			// GeneratePartyTitle may return null, and an empty title is returned in that case.
			return BubbleGroupUtils.GeneratePartyTitle(names.ToArray()) ?? string.Empty;
		}

		public static string ConvertToPartySendingAddress(string address)
		{
			int tokenIndex = address.IndexOf("@party", StringComparison.Ordinal);

			if (tokenIndex == -1) //If it's not a party group, return null (we can't do that)
			{
				return null;
			}

			// Remove keeps only the text before "@party", so "X@party" gives "X"; invalid Base64
			// there makes FromBase64String throw FormatException.
			string base64 = address.Remove(tokenIndex);
			byte[] decodedBytes = Convert.FromBase64String(base64);
			// The result is the numbers joined by ';', as GeneratePartyAddress built them.
			return Encoding.ASCII.GetString(decodedBytes);
		}

		public static IEnumerable<string> GetPartyParticipants(string address)
		{
			int tokenIndex = address.IndexOf("@party", StringComparison.Ordinal);

			if (tokenIndex == -1) //If it's not a party group, return empty (we can't do that)
			{
				return Enumerable.Empty<string>();
			}

			string base64 = address.Remove(tokenIndex);
			byte[] decodedBytes = Convert.FromBase64String(base64);
			string decodedString = Encoding.ASCII.GetString(decodedBytes);
			// Empty and single-space entries are dropped, so "1;;2" yields 1 and 2; the query runs
			// again on each enumeration.
			return from x in decodedString.Split(';') where x != "" && x != " " select x;
		}

		public static string GeneratePartyAddress(List<string> recepients)
		{
			// For ["111","222"] this builds "111;222", then appends "@party" to the Base64 of its
			// ASCII bytes; an empty list gives just "@party".
			string result = "";
			for (int i = 0; i < recepients.Count; i++)
			{
				result += recepients[i];
				if (i != recepients.Count - 1) //Not the last one
				{
					result += ";";
				}
			}
			byte[] bytesToEncode = Encoding.ASCII.GetBytes(result);
			return Convert.ToBase64String(bytesToEncode) + "@party";
		}

		private static bool AreParticipantsListEqual(List<string> firsts, List<string> seconds)
		{
			// Different counts fail at once; otherwise every entry of firsts needs some
			// PhoneNumberComparer match in seconds.
			if (firsts.Count != seconds.Count)
			{
				return false;
			}
			foreach (string first in firsts)
			{
				bool found = false;
				foreach (string second in seconds)
				{
					if (PhoneBook.PhoneNumberComparer(first, second))
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					return false;
				}
			}
			return true;
		}

		public static bool PartyGroupComparer(string first, string second)
		{
			// Non-party addresses yield empty lists, so two of them compare equal.
			var secondParticipants = GetPartyParticipants(second).ToList();
			var firstParticipants = GetPartyParticipants(first).ToList();

			return AreParticipantsListEqual(firstParticipants, secondParticipants);
		}
	}
}

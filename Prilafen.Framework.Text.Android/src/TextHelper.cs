using System.Linq;
using Android.Content;
using Android.Provider;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// The text service's rules that need the phone: whether it is registered, which app is the
	/// default SMS app, and when two text addresses are the same conversation.
	/// </summary>
	public static class TextHelper
	{
		/// <summary>
		/// Whether the user has the text service registered. service is the running one, or null
		/// when none runs: then the framework's registrations are asked, and before the framework
		/// has loaded them (the app was started by the broadcast) the answer is yes, so an
		/// incoming message is kept for the service to process when it starts.
		/// </summary>
		public static bool IsServiceRegistered(Context context, Service service)
		{
			if (service != null)
				return ServiceManager.IsRegistered(service);

			if (!Platform.Ready)
				return true;

			return ServiceManager.Registered.Any(x => x is Text);
		}

		/// <summary>
		/// The package of the default SMS app; null before Android 4.4, which has none, or when the
		/// phone doesn't say.
		/// </summary>
		public static string GetDefaultSmsPackage(Context context)
		{
			if (!TextMmsHelper.HasDefaultSmsSystem())
				return null;

			return Telephony.Sms.GetDefaultSmsPackage(context);
		}

		/// <summary>
		/// Two party addresses are the same conversation when they have the same participants, in
		/// any order; two phone numbers when PhoneBook takes them for the same number. A party is
		/// never the same as a single number.
		/// </summary>
		public static bool BubbleGroupComparer(string first, string second)
		{
			if (first == null || second == null)
				return first == second;

			var firstParty = first.EndsWith("@party", System.StringComparison.Ordinal);
			var secondParty = second.EndsWith("@party", System.StringComparison.Ordinal);
			if (firstParty != secondParty)
				return false;

			if (firstParty)
				return first == second || TextPartyHelper.PartyGroupComparer(first, second);

			return PhoneBook.PhoneNumberComparer(first, second);
		}

		/// <summary>
		/// The file extension, with its period, for a MIME type (".jpg" for image/jpeg).
		/// </summary>
		public static string GetExtensionFromMimeType(this string mimeType)
		{
			return Prilafen.Android.Common.MediaUtils.GetExtensionFromMimeType(mimeType);
		}
	}
}

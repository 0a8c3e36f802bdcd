using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Prilafen.Framework
{
    /// <summary>
    /// The device's phone book (read from the platform once, again when it changes) and the
    /// rules for comparing phone numbers as people write them.
    /// </summary>
    public static class PhoneBook
    {
        // Numbers that end alike in at least this many digits are taken for the same, so a
        // number with and without its country code or trunk prefix match.
        private const int MinimumMatchingDigits = 7;

        private static readonly object _lock = new object();
        private static List<PhoneBookContact> _contacts;

        /// <summary>
        /// The phone book's contacts; read from the platform the first time.
        /// </summary>
        public static List<PhoneBookContact> PhoneBookContacts
        {
            get
            {
                lock (_lock)
                {
                    if (_contacts == null)
                        _contacts = Read();
                    return _contacts.ToList();
                }
            }
        }

        /// <summary>
        /// Reads the phone book again and tells the service its contacts changed.
        /// </summary>
        public static Task ForceUpdate(Service service)
        {
            return Task.Factory.StartNew(() =>
            {
                Reload();
                if (service != null)
                    ServiceEvents.RaiseContactsUpdated(service);
            });
        }

        /// <summary>
        /// For the platform, when the phone book changed: it is read again in the background and
        /// every service that uses it is told.
        /// </summary>
        public static void OnPhoneContactsUpdated()
        {
            Task.Factory.StartNew(() =>
            {
                Reload();
                foreach (var service in ServiceManager.RunningNoUnified.Where(x => x.Information != null && x.Information.UsesPhoneBook))
                    ServiceEvents.RaiseContactsUpdated(service);
                // Their conversations' names and photos come from the phone book; a paused
                // service's conversations get their photos once it runs.
                foreach (var group in BubbleGroupManager.DisplayNonUnifiedImmutable.Where(x => x.Service != null
                    && x.Service.Information != null && x.Service.Information.UsesPhoneBook))
                {
                    BubbleGroupUpdater.Update(group);
                    BubbleGroupUpdater.UpdatePhoto(group, _ => BubbleGroupEvents.RaiseRefreshed(group));
                }
            });
        }

        #region Numbers

        /// <summary>
        /// Whether two phone numbers are the same number however they are written: spaces,
        /// dashes, brackets and dots don't count, nor a country code or trunk prefix the other
        /// leaves out ("+44 20 7946 0958" is "020 7946 0958"). Texts that aren't phone numbers
        /// must be equal.
        /// </summary>
        public static bool PhoneNumberComparer(string first, string second)
        {
            if (first == null || second == null)
                return first == second;
            if (first == second)
                return true;
            if (!IsPhoneText(first) || !IsPhoneText(second))
                return string.Equals(first.Trim(), second.Trim(), StringComparison.OrdinalIgnoreCase);

            var a = Digits(first).TrimStart('0');
            var b = Digits(second).TrimStart('0');
            if (a.Length == 0 || b.Length == 0)
                return a == b;
            if (a == b)
                return true;

            var shorter = a.Length < b.Length ? a : b;
            var longer = a.Length < b.Length ? b : a;
            return shorter.Length >= MinimumMatchingDigits && longer.EndsWith(shorter, StringComparison.Ordinal);
        }

        /// <summary>
        /// Like PhoneNumberComparer for two possible phone numbers; other addresses (names,
        /// user ids) must be equal.
        /// </summary>
        public static bool AreSameNumber(string first, string second)
        {
            if (first == null || second == null)
                return first == second;
            if (first == second)
                return true;

            return IsPossibleNumber(first) && IsPossibleNumber(second) && PhoneNumberComparer(first, second);
        }

        /// <summary>
        /// Whether the text can be a phone number: digits (3 to 15) with at most a leading "+"
        /// and the usual separators.
        /// </summary>
        public static bool IsPossibleNumber(string number)
        {
            if (string.IsNullOrWhiteSpace(number) || !IsPhoneText(number))
                return false;

            var digits = Digits(number).Length;
            return digits >= 3 && digits <= 15;
        }

        /// <summary>
        /// A phone number without its separators, as "+15550100" or "5550100"; anything else
        /// as it is.
        /// </summary>
        public static string TryGetPhoneNumberLegible(string number)
        {
            if (!IsPossibleNumber(number))
                return number;

            var trimmed = number.Trim();
            return (trimmed.StartsWith("+", StringComparison.Ordinal) ? "+" : string.Empty) + Digits(trimmed);
        }

        #endregion

        private static void Reload()
        {
            var contacts = Read();
            lock (_lock)
            {
                _contacts = contacts;
            }
        }

        private static List<PhoneBookContact> Read()
        {
            try
            {
                return Platform.Implementation.GetPhoneBookContacts() ?? new List<PhoneBookContact>();
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to read the phone book: " + e.Message);
                return new List<PhoneBookContact>();
            }
        }

        private static bool IsPhoneText(string text)
        {
            var trimmed = text.Trim();
            for (var i = 0; i < trimmed.Length; i++)
            {
                var c = trimmed[i];
                if (char.IsDigit(c) || c == ' ' || c == '-' || c == '(' || c == ')' || c == '.')
                    continue;
                if (c == '+' && i == 0)
                    continue;
                return false;
            }
            return trimmed.Length > 0;
        }

        private static string Digits(string text)
        {
            var builder = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                if (char.IsDigit(c))
                    builder.Append((char)('0' + (int)char.GetNumericValue(c)));
            }
            return builder.ToString();
        }
    }
}

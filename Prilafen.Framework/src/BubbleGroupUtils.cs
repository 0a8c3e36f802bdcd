using System.Collections.Generic;
using System.Linq;

namespace Prilafen.Framework
{
    public static class BubbleGroupUtils
    {
        /// <summary>
        /// A party's title from its members' names, e.g. "Ann, Bo, Cy"; null when there are no
        /// names.
        /// </summary>
        public static string GeneratePartyTitle(string[] names)
        {
            var usable = (names ?? new string[0]).Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()).ToList();
            return usable.Any() ? string.Join(", ", usable) : null;
        }

        /// <summary>
        /// A party's title from its members' first names (or full names when they have none).
        /// </summary>
        public static string GeneratePartyTitle(Contact[] contacts)
        {
            return GeneratePartyTitle((contacts ?? new Contact[0]).Where(x => x != null)
                .Select(x => string.IsNullOrWhiteSpace(x.FirstName) ? x.FullName : x.FirstName).ToArray());
        }

        /// <summary>
        /// The address of a conversation being composed with these contacts: their ids joined
        /// by ";", e.g. "+15550100;+15550101".
        /// </summary>
        public static string GenerateComposeAddress(Contact.ID[] ids)
        {
            return string.Join(";", (ids ?? new Contact.ID[0]).Where(x => x != null).Select(x => x.Id));
        }
    }
}

using System.Collections.Generic;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service that keeps a list of blocked addresses, whose messages it drops. The privacy
    /// list screen shows it and changes it.
    /// </summary>
    [PrilafenFramework]
    public interface IPrivacyList
    {
        /// <summary>
        /// The blocked addresses, in the order they were added.
        /// </summary>
        List<string> GetPrivacyList();

        /// <summary>
        /// Blocks the address; false when it is blocked already.
        /// </summary>
        bool AddToPrivacyList(string address);

        void RemoveFromPrivacyList(string address);
    }
}

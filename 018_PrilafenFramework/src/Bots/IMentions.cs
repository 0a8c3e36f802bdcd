using System;
using System.Collections.Generic;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A service whose messages can mention people, hashtags and bots.
    /// </summary>
    [PrilafenFramework]
    public interface IMentions
    {
        /// <summary>
        /// The character that starts each kind of mention the service supports, e.g. '@' for
        /// MentionUser; a kind left out is taken to use its usual character ('@', '#', '/').
        /// </summary>
        void GetTokens(Action<Dictionary<MentionType, char>> result);
    }
}

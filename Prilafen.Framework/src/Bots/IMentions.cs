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
        /// MentionUser. The app uses '@', '#' and '/' for MentionUser, Hashtag and Command when
        /// they are left out; a kind without a character (e.g. Bot) isn't offered.
        /// </summary>
        void GetTokens(Action<Dictionary<MentionType, char>> result);
    }
}

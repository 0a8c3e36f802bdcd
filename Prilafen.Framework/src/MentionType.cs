namespace Prilafen.Framework
{
    /// <summary>
    /// The kinds of mention a service offers (IMentions.GetTokens maps each to the character that
    /// starts it, e.g. '@', '#', '/'). The callers name three of the kinds two ways; each pair is
    /// one value, so a token given for either name applies to both.
    /// </summary>
    public enum MentionType
    {
        /// <summary>
        /// A user, mentioned by username.
        /// </summary>
        MentionUser,

        Hashtag,

        /// <summary>
        /// A command of a bot in the conversation.
        /// </summary>
        Command,

        /// <summary>
        /// An inline (context) bot, queried as "@name query".
        /// </summary>
        Bot,

        Username = MentionUser,

        BotCommand = Command,

        BotContext = Bot,
    }
}

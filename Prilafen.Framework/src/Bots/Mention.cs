namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Someone or something that can be mentioned in a conversation (BubbleGroup.Mentions): a
    /// participant, a hashtag, a bot and its commands.
    /// </summary>
    public class Mention
    {
        public MentionType Type { get; set; }

        /// <summary>
        /// The text inserted for the mention, starting with its token, e.g. "@ann"; may be empty,
        /// then the first word of Name is used.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The display name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The mentioned participant's address at the service.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// For a bot: its commands.
        /// </summary>
        public BotInfo BotInfo { get; set; }
    }
}

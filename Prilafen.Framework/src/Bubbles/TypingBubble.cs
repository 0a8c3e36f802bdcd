namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// Someone started or stopped typing (or recording audio, with IsAudio) in a conversation.
    /// </summary>
    public class TypingBubble : Bubble
    {
        public TypingBubble(long time, BubbleDirection direction, string address, bool party, Service service, bool typing, bool isAudio = false)
            : base(time, direction, service)
        {
            Address = address;
            Party = party;
            Typing = typing;
            IsAudio = isAudio;
        }

        public bool Typing { get; set; }

        public bool IsAudio { get; set; }
    }
}

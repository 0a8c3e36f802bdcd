namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// Marks the start of a conversation: a new conversation's first bubble, before any message.
    /// The app also uses it to carry a quote.
    /// </summary>
    public class NewBubble : VisualBubble
    {
        public NewBubble()
        {
        }

        public NewBubble(long time, BubbleDirection direction, string address, string participantAddress, bool party, Service service)
            : base(time, direction, address, participantAddress, party, service)
        {
        }
    }
}

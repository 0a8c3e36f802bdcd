namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// Starts a conversation with the contacts of Ids and sends BubbleToSend in it. The service
    /// sets BubbleToSend's Address to the new conversation's address (and Party when it is a
    /// party) before SendBubble returns.
    /// </summary>
    public class ComposeBubble : Bubble
    {
        public ComposeBubble(long time, BubbleDirection direction, Service service, VisualBubble bubbleToSend, Contact.ID[] ids)
            : base(time, direction, service)
        {
            BubbleToSend = bubbleToSend;
            Ids = ids;
        }

        public VisualBubble BubbleToSend { get; private set; }

        public Contact.ID[] Ids { get; private set; }
    }
}

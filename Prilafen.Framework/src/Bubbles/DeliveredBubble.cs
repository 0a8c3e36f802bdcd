namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// The service's receipt that the message with VisualBubbleID reached its recipient; the
    /// framework marks that message Delivered.
    /// </summary>
    public class DeliveredBubble : Bubble
    {
        public DeliveredBubble(long time, BubbleDirection direction, Service service, string address, string visualBubbleId)
            : base(time, direction, service)
        {
            Address = address;
            VisualBubbleID = visualBubbleId;
        }

        public string VisualBubbleID { get; set; }
    }
}

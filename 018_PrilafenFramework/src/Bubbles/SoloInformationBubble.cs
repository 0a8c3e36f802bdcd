namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A notice from the service in a solo conversation, shown as a line of text.
    /// </summary>
    public class SoloInformationBubble : VisualBubble
    {
        public SoloInformationBubble()
        {
        }

        public SoloInformationBubble(long time, BubbleDirection direction, string address, Service service, string message, string idService = null)
            : base(time, direction, address, null, false, service, idService)
        {
            Message = message;
        }

        public string Message { get; set; }

        public bool RaiseNotification { get; set; }
    }
}

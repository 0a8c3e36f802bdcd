namespace Prilafen.Framework.Bubbles
{
    public class TextBubble : VisualBubble
    {
        public TextBubble()
        {
        }

        public TextBubble(long time, BubbleDirection direction, string address, string participantAddress, bool party, Service service,
            string message, string idService = null)
            : base(time, direction, address, participantAddress, party, service, idService)
        {
            Message = message;
        }

        public string Message { get; set; }
    }
}

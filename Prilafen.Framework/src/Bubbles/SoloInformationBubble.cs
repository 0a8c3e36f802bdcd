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

        public string Message { get; set; }

        public bool RaiseNotification { get; set; }
    }
}

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// Something a participant is doing in a conversation that the conversation shows beside
    /// their photo (Address): writing or recording (Status), or a secure-session step (Lock).
    /// </summary>
    public class SendBubbleAction : Bubble
    {
        public enum ActionType
        {
            Status,
            Lock,
        }

        public ActionType Type { get; set; }
    }
}

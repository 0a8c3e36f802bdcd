namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A change to a party shown in its conversation: its name or icon changed, someone left.
    /// Influencer made the change, Affected is who it concerns (participant addresses).
    /// </summary>
    public class PartyInformationBubble : VisualBubble
    {
        public enum InformationType
        {
            NAME_CHANGE,
            OWN_NAME_CHANGE,
            ICON_CHANGE,
            OWN_ICON_CHANGE,
            LEAVE,
            OWN_LEAVE,
        }

        public PartyInformationBubble()
        {
        }

        public InformationType Type { get; set; }

        public string Influencer { get; set; }

        public string Affected { get; set; }

        /// <summary>
        /// The new name, or the new icon's description.
        /// </summary>
        public string NewTitle { get; set; }

        /// <summary>
        /// A text the service gives in place of the built-in wording.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Whether the change is notified like a message.
        /// </summary>
        public bool RaiseNotification { get; set; }
    }
}

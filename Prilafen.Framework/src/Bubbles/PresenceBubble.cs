namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// Outgoing: the user is available or not (the app came to the foreground or left it).
    /// Incoming: a contact's presence, which the framework keeps on the conversation.
    /// </summary>
    public class PresenceBubble : Bubble
    {
        public enum PresenceType
        {
            Unknown,
            Available,
            Unavailable,
            Online,
            Idle,
        }

        public enum PlatformType
        {
            Unknown,
            Mobile,
            App,
            Web,
            Desktop,
        }

        public PresenceBubble(long time, BubbleDirection direction, string address, bool party, Service service, bool available,
            PresenceType presence = PresenceType.Unknown, PlatformType platform = PlatformType.Unknown)
            : base(time, direction, service)
        {
            Address = address;
            Party = party;
            Available = available;
            Presence = presence;
            Platform = platform;
        }

        public bool Available { get; set; }

        public PresenceType Presence { get; set; }

        public PlatformType Platform { get; set; }
    }
}

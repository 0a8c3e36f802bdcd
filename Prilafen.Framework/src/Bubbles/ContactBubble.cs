namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A contact card, as vCard data.
    /// </summary>
    public class ContactBubble : VisualBubble
    {
        public ContactBubble()
        {
        }

        public ContactBubble(long time, BubbleDirection direction, string address, string participantAddress, bool party, Service service,
            string name, byte[] vCardData, string idService = null)
            : base(time, direction, address, participantAddress, party, service, idService)
        {
            Name = name;
            VCardData = vCardData;
        }

        public string Name { get; set; }

        public byte[] VCardData { get; set; }
    }
}

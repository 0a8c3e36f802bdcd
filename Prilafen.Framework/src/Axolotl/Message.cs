namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// An encrypted message as sent over the network: its kind and its serialized bytes.
    /// </summary>
    public class Message
    {
        public MessageType Type { get; set; }

        public byte[] Data { get; set; }
    }
}

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// The kinds of encrypted message: a message of an established session, the first message of
    /// a session (it carries the pre key it was built from), or a message to a group under the
    /// sender's key.
    /// </summary>
    public enum MessageType
    {
        Message,
        PreKeyMessage,
        SenderKeyMessage,
    }
}

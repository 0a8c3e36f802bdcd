using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Offers to send the user's own phone contact.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardButtonRequestPhone : KeyboardButton
    {
    }
}

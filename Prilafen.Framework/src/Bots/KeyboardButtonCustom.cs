using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Sends its text as a message.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardButtonCustom : KeyboardButton
    {
    }
}

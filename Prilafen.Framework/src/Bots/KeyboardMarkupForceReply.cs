using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// The bot asks for a reply to the message: the conversation starts a reply quoting it.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardMarkupForceReply : KeyboardMarkup
    {
    }
}

using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A bot's keyboard attached to a message (VisualBubble.KeyboardMarkup): a custom keyboard
    /// that replaces the user's, buttons under the message, or a request to reply to it. Kept with
    /// its bubble, in protobuf form, as its own kind.
    /// </summary>
    [Serializable]
    [ProtoContract]
    [ProtoInclude(101, typeof(KeyboardCustomMarkup))]
    [ProtoInclude(102, typeof(KeyboardInlineMarkup))]
    [ProtoInclude(103, typeof(KeyboardMarkupForceReply))]
    public abstract class KeyboardMarkup
    {
    }
}

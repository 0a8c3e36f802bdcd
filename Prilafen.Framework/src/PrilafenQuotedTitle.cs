using System;
using ProtoBuf;

namespace Prilafen.Framework
{
    /// <summary>
    /// The name a conversation shows for the sender of a quoted message: the participant's
    /// Address and the Title the service gave (or VisualBubble.QuotedNameMyself for the user).
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class PrilafenQuotedTitle
    {
        [ProtoMember(1)]
        public string Address { get; set; }

        [ProtoMember(2)]
        public string Title { get; set; }
    }
}

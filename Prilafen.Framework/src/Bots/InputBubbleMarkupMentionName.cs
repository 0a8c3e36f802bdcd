using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A mention of a participant by name that the user typed (picked from the mention list) in an outgoing message; Address names the participant.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class InputBubbleMarkupMentionName : BubbleMarkup
    {
    }
}

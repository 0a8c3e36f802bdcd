using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A mention of a participant by username ("@ann"); Address names the participant.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BubbleMarkupMentionUsername : BubbleMarkup
    {
    }
}

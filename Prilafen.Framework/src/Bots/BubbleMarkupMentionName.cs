using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A mention of a participant by name, as the service delivered it; Address names the participant.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BubbleMarkupMentionName : BubbleMarkup
    {
    }
}

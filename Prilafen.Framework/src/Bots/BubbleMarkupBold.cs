using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Bold text.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BubbleMarkupBold : BubbleMarkup
    {
    }
}

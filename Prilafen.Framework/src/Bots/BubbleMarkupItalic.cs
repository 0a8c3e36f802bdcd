using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Italic text.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BubbleMarkupItalic : BubbleMarkup
    {
    }
}

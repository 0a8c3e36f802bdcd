using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Text that links to Url (the text itself is not the address).
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BubbleMarkupTextUrl : BubbleMarkup
    {
    }
}

using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Buttons, row by row, shown under the message.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardInlineMarkup : KeyboardMarkup
    {
        public KeyboardInlineMarkup()
        {
            Rows = new List<KeyboardButtonRow>();
        }

        [ProtoMember(1)]
        public List<KeyboardButtonRow> Rows { get; set; }
    }
}

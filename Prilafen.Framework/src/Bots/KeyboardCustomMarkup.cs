using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A keyboard of buttons, row by row, shown in place of the user's keyboard while the message
    /// is the conversation's last. No rows hide it.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardCustomMarkup : KeyboardMarkup
    {
        public KeyboardCustomMarkup()
        {
            Rows = new List<KeyboardButtonRow>();
        }

        [ProtoMember(1)]
        public List<KeyboardButtonRow> Rows { get; set; }
    }
}

using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// One row of a bot keyboard, its buttons from left to right.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardButtonRow
    {
        public KeyboardButtonRow()
        {
            Buttons = new List<KeyboardButton>();
        }

        [ProtoMember(1)]
        public List<KeyboardButton> Buttons { get; set; }
    }
}

using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Switches to the bot's inline mode.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardButtonSwitchInline : KeyboardButton
    {
    }
}

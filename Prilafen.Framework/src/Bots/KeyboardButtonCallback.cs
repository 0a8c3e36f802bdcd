using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Asks the bot for an answer (IBots.GetBotCallbackAnswer).
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardButtonCallback : KeyboardButton
    {
    }
}

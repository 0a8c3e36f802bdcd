using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A bot command, e.g. "/start"; tapping it sends the covered text as a command.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BubbleMarkupBotCommand : BubbleMarkup
    {
    }
}

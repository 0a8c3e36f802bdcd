using System.Collections.Generic;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// What a bot in a conversation offers: the commands it answers to.
    /// </summary>
    public class BotInfo
    {
        public BotInfo()
        {
            Commands = new List<BotCommand>();
        }

        public List<BotCommand> Commands { get; set; }
    }
}

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// One command of a bot: the command without its token (e.g. "start" for "/start") and what
    /// it does.
    /// </summary>
    public class BotCommand
    {
        public string Command { get; set; }

        public string Description { get; set; }
    }
}

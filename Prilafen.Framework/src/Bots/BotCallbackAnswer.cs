namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A bot's answer to the press of a callback button: a Message shown to the user, as an alert
    /// the user dismisses (Alert) or as a passing note.
    /// </summary>
    public class BotCallbackAnswer
    {
        public string Message { get; set; }

        public bool Alert { get; set; }
    }
}

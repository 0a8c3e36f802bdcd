using System.Collections.Generic;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A page of results of an inline bot query (IBots.SendBotInlineModeQuery).
    /// </summary>
    public class BotInlineResults
    {
        public BotInlineResults()
        {
            Results = new List<BotInlineResultBase>();
        }

        /// <summary>
        /// The service's id of the query.
        /// </summary>
        public string QueryId { get; set; }

        public List<BotInlineResultBase> Results { get; set; }

        /// <summary>
        /// The offset that asks for the next page; null or empty when there is none.
        /// </summary>
        public string NextOffset { get; set; }

        /// <summary>
        /// Whether the results are meant for a gallery of media.
        /// </summary>
        public bool Gallery { get; set; }

        /// <summary>
        /// The bot's offer to switch to a private conversation, or null.
        /// </summary>
        public InlineBotSwitchPM SwitchPm { get; set; }
    }
}

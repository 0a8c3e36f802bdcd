using System;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A service with bots: inline queries and the callback buttons of bot keyboards. Answers
    /// come through the callbacks.
    /// </summary>
    [PrilafenFramework]
    public interface IBots
    {
        /// <summary>
        /// Asks the bot for results of the query in the conversation.
        /// </summary>
        void SendBotInlineModeQuery(BubbleGroup group, UpdateBotInlineQuery query, Action<BotInlineResults> result);

        /// <summary>
        /// Presses the callback button of the bubble's keyboard; result gets the bot's answer, or
        /// null.
        /// </summary>
        void GetBotCallbackAnswer(BubbleGroup group, VisualBubble bubble, KeyboardButtonCallback button, Action<BotCallbackAnswer> result);
    }
}

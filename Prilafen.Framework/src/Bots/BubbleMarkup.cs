using System;
using ProtoBuf;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A span of a message's text with a meaning: a mention, a bot command, bold or italic text,
    /// a link. It covers the characters [Offset, Offset + Length) of the text it belongs to (the
    /// text bubble's message or the image's caption). The markups are kept with their bubble, in
    /// protobuf form, each as its own kind.
    /// </summary>
    [Serializable]
    [ProtoContract]
    [ProtoInclude(101, typeof(BubbleMarkupMentionUsername))]
    [ProtoInclude(102, typeof(BubbleMarkupMentionName))]
    [ProtoInclude(103, typeof(InputBubbleMarkupMentionName))]
    [ProtoInclude(104, typeof(BubbleMarkupBotCommand))]
    [ProtoInclude(105, typeof(BubbleMarkupBold))]
    [ProtoInclude(106, typeof(BubbleMarkupItalic))]
    [ProtoInclude(107, typeof(BubbleMarkupTextUrl))]
    [ProtoInclude(108, typeof(BubbleMarkupUrl))]
    public abstract class BubbleMarkup
    {
        /// <summary>
        /// The index of the first character covered.
        /// </summary>
        [ProtoMember(1)]
        public int Offset { get; set; }

        /// <summary>
        /// The number of characters covered.
        /// </summary>
        [ProtoMember(2)]
        public int Length { get; set; }

        /// <summary>
        /// For a mention: the mentioned participant's address at the service.
        /// </summary>
        [ProtoMember(3)]
        public string Address { get; set; }

        /// <summary>
        /// For a link: where it leads.
        /// </summary>
        [ProtoMember(4)]
        public string Url { get; set; }
    }
}

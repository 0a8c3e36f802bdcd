using System;
using ProtoBuf;
using Prilafen.Framework.Bots;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A link in a message's text (Url) and its preview: the page's title, description, image and
    /// canonical address once the link has been crawled. The conversation shows the preview of a
    /// text bubble's first link; a failed crawl is retried a few times (CrawlAttempts).
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BubbleMarkupUrl : BubbleMarkup
    {
        /// <summary>
        /// Whether a crawl has finished with a result.
        /// </summary>
        [ProtoMember(1)]
        public bool HasFetched { get; set; }

        /// <summary>
        /// Whether a crawl is running. Not kept with the bubble: a crawl cut short by a restart
        /// must not leave the link marked as being fetched.
        /// </summary>
        public bool IsFetching { get; set; }

        [ProtoMember(2)]
        public int CrawlAttempts { get; set; }

        [ProtoMember(3)]
        public string Title { get; set; }

        [ProtoMember(4)]
        public string Description { get; set; }

        /// <summary>
        /// The page's image, or "none" when the page has none.
        /// </summary>
        [ProtoMember(5)]
        public string ImageUrl { get; set; }

        [ProtoMember(6)]
        public string CannonicalUrl { get; set; }
    }
}

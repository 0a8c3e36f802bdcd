namespace Prilafen.Android
{
    using global::Android.Graphics;
    using global::Prilafen.Framework;
    using global::Prilafen.Framework.Bubbles;

    /// <summary>
    /// A holder used to return the result of creating an attachment
    /// image for an existing conversation.
    /// </summary>
    public class ConversationPreviewAttachHolder
    {
        /// <summary>
        /// Gets or sets the image of the conversation.
        /// </summary>
        public Bitmap Image { get; set; }

        /// <summary>
        /// Gets or sets if the given image is an error or placeholder thumbnail.
        /// </summary>
        public bool ImageIsError { get; set; }

        /// <summary>
        /// Gets or sets the bubble group that is previewed in the attachment.
        /// </summary>
        public BubbleGroup BubbleGroup { get; set; }

        /// <summary>
        /// Gets or sets the set of bubbles that were used in the creation of the image.
        /// </summary>
        public VisualBubble[] Bubbles { get; set; }

        /// <summary>
        /// Gets or sets the items title.
        /// </summary>
        public string Title { get; set; }
       

        /// <summary>
        /// Initializes a new instance of the <see cref="ConversationPreviewAttachHolder"/> class.
        /// </summary>
        public ConversationPreviewAttachHolder(
            Bitmap image,
            BubbleGroup bubbleGroup,
            VisualBubble[] bubbles,
            string title = null,
            bool imageIsError = false)
        {
            // Arguments are stored exactly as given, with no null checks, so any of them may be
            // null. The bubbles array is assigned by reference, so later changes to the caller's
            // array show through Bubbles.
            this.Image = image;
            this.BubbleGroup = bubbleGroup;
            this.Bubbles = bubbles;
            // Title stays null when the caller omits it.
            this.Title = title;
            // This defaults to false, so a caller returning a placeholder image must pass true
            // explicitly for it to be marked as an error.
            this.ImageIsError = imageIsError;
        }
    }
}

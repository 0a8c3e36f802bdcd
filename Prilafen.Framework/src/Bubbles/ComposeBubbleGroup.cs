namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A conversation the user is starting that its service doesn't have yet: the contacts to
    /// write to (Ids) and a title. It lives only in the app's memory; the first message goes
    /// out through BubbleManager.SendCompose, which makes the real conversation.
    /// </summary>
    public class ComposeBubbleGroup : BubbleGroup
    {
        public ComposeBubbleGroup(NewBubble newBubble, Contact.ID[] ids, string title)
            : base(newBubble)
        {
            Ids = ids ?? new Contact.ID[0];
            Title = title;
        }

        public Contact.ID[] Ids { get; private set; }
    }
}

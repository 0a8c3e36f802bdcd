namespace Prilafen.Framework
{
    // Declared here for the signatures of part 1; its members come with the bubble groups part.
    public class BubbleGroup
    {
    }
}

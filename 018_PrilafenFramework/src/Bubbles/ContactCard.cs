namespace Prilafen.Framework.Bubbles
{
    // Declared here for the signatures of part 1; its members come with the bubbles part.
    public class ContactCard
    {
    }
}

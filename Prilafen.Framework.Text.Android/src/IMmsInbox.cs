/*
 * Declares a single lookup that turns a message address into a contact name.
 */
namespace Prilafen.Framework.Text.Android
{
    public interface IMmsInbox
    {
        string GetContactName(string address);
    }
}

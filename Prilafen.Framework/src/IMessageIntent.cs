namespace Prilafen.Framework
{
    /// <summary>
    /// A service that can take a message addressed to a phone number, e.g. from another app's
    /// "send to" intent.
    /// </summary>
    [PrilafenFramework]
    public interface IMessageIntent
    {
        /// <summary>
        /// The service's address for the phone number, or null when the service can't reach it.
        /// </summary>
        string PhoneNumberToServiceAddress(string phoneNumber);
    }
}

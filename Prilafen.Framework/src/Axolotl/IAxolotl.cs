using System;
using System.Collections.Generic;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// End-to-end encryption with the axolotl (double ratchet) protocol, one store of keys and
    /// sessions per registration id. The platform implements it (services get it from the
    /// platform) and keeps the store on the device. Addresses are a contact's address at the
    /// service, deviceId the contact's device. Failures throw the exceptions of this namespace.
    /// </summary>
    public interface IAxolotl
    {
        /// <summary>
        /// Opens the store of registrationId, or makes a new store with new keys when
        /// registrationId is 0 or less (RegistrationId then gives its id). Throws NoDatabaseFound
        /// when no store is kept for a given id.
        /// </summary>
        void Constructor(int registrationId);

        int RegistrationId { get; }

        /// <summary>
        /// The identity key's serialized public key.
        /// </summary>
        byte[] IdentityKeyPair { get; }

        /// <summary>
        /// Whether all pre keys have been used up, so new ones must be made and published.
        /// </summary>
        bool NeedsKeys { get; }

        PreKey[] GeneratePreKeys(int count);

        void StorePreKeys(PreKey[] preKeys);

        PreKey[] GetNewestPreKeys(int count);

        SignedPreKey GenerateSignedPreKey();

        void StoreSignedPreKey(SignedPreKey signedPreKey);

        SignedPreKey GetNewestSignedPreKey();

        bool HasSession(string address, int deviceId);

        /// <summary>
        /// Those of the (address, deviceId) pairs that have a session.
        /// </summary>
        List<Tuple<string, int>> HasSessions(List<Tuple<string, int>> addresses);

        /// <summary>
        /// Starts a session with the device from its published bundle.
        /// </summary>
        void ProcessPreKey(string address, int deviceId, PreKeyBundle bundle);

        Message EncryptMessage(string address, int deviceId, byte[] data);

        /// <summary>
        /// Decrypts a message of any kind; a SenderKeyMessage needs its groupId.
        /// </summary>
        byte[] DecryptMessage(string groupId, string address, int deviceId, Message message);

        byte[] DecryptMessage(string address, int deviceId, byte[] data);

        byte[] DecryptPreKeyMessage(string address, int deviceId, byte[] data);

        /// <summary>
        /// Makes the user's sender key for the group; the result is the distribution message
        /// the group's members process.
        /// </summary>
        byte[] CreateSenderKey(string groupId, string address, int deviceId);

        /// <summary>
        /// Takes a member's sender key for the group from its distribution message.
        /// </summary>
        void ProcessSenderKey(string groupId, string address, int deviceId, byte[] senderKeyDistributionMessage);

        Message EncryptSenderKeyMessage(string groupId, string address, int deviceId, byte[] data);

        byte[] DecryptSenderKeyMessage(string groupId, string address, int deviceId, byte[] data);
    }
}

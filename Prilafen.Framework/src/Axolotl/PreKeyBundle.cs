namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// What a contact's device published to start a session with it: its registration and
    /// device ids, one of its pre keys, its signed pre key with the signature, and its identity
    /// key. Keys are serialized public keys.
    /// </summary>
    public class PreKeyBundle
    {
        public int RegistrationId { get; set; }

        public int DeviceId { get; set; }

        public int PreKeyId { get; set; }

        public byte[] PreKeyPublic { get; set; }

        public int SignedPreKeyId { get; set; }

        public byte[] SignedPreKeyPublic { get; set; }

        public byte[] SignedPreKeySignature { get; set; }

        public byte[] IdentityKey { get; set; }
    }
}

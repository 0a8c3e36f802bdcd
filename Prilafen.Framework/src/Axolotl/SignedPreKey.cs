namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// A signed pre key, made by the platform's axolotl implementation (IAxolotl). A service
    /// publishes its Id, public key (Data) and Signature; the platform keeps the record itself
    /// (Object).
    /// </summary>
    public class SignedPreKey
    {
        /// <summary>
        /// What the platform's implementation wraps in a SignedPreKey.
        /// </summary>
        public interface ISignedPreKey
        {
            int Id { get; }

            /// <summary>
            /// The serialized public key.
            /// </summary>
            byte[] Data { get; }

            /// <summary>
            /// The identity key's signature of the public key.
            /// </summary>
            byte[] Signature { get; }

            /// <summary>
            /// The implementation's own record of the key.
            /// </summary>
            object Object { get; }
        }

        private readonly ISignedPreKey _signedPreKey;

        public SignedPreKey(ISignedPreKey signedPreKey)
        {
            _signedPreKey = signedPreKey;
        }

        public object Object
        {
            get { return _signedPreKey.Object; }
        }
    }
}

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// A one-time pre key, made by the platform's axolotl implementation (IAxolotl). A service
    /// publishes its Id and public key (Data); the platform keeps the record itself (Object).
    /// </summary>
    public class PreKey
    {
        /// <summary>
        /// What the platform's implementation wraps in a PreKey.
        /// </summary>
        public interface IPreKey
        {
            int Id { get; }

            /// <summary>
            /// The serialized public key.
            /// </summary>
            byte[] Data { get; }

            /// <summary>
            /// The implementation's own record of the key.
            /// </summary>
            object Object { get; }
        }

        private readonly IPreKey _preKey;

        public PreKey(IPreKey preKey)
        {
            _preKey = preKey;
        }

        public object Object
        {
            get { return _preKey.Object; }
        }
    }
}

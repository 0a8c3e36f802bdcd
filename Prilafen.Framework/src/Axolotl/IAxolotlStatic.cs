using System;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// The curve25519 and HKDF primitives of the platform's axolotl implementation, which need no
    /// store. Keys are raw key bytes.
    /// </summary>
    public interface IAxolotlStatic
    {
        byte[] DeriveHKDFv3Secrets(byte[] inputKeyMaterial, byte[] info, int outputLength);

        /// <summary>
        /// A new key pair: (public key, private key).
        /// </summary>
        Tuple<byte[], byte[]> GenerateCurveKeyPair();

        byte[] CalculateCurveAgreement(byte[] publicKey, byte[] privateKey);

        bool VerifyCurveSignature(byte[] message, byte[] signature, byte[] publicKey);
    }
}

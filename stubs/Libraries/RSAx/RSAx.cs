// Stand-in for RSAx (ArpanTECH's RSA helper, which also decrypts with the public key): the RSA operation is done for real with BigInteger, OAEP (SHA-1, MGF1) and PKCS#1 v1.5 padding with System.Security.Cryptography.
using System;
using System.Numerics;
using System.Security.Cryptography;

namespace ArpanTECH
{
	public class RSAxParameters : IDisposable
	{
		/// <summary>A public key: modulus and exponent as big-endian bytes, and the modulus size in bits.</summary>
		public RSAxParameters (byte[] modulus, byte[] exponent, int modulusSize)
		{
			N = FromBytes (modulus);
			E = FromBytes (exponent);
			OctetsInModulus = modulusSize / 8;
		}

		internal BigInteger N { get; private set; }
		internal BigInteger E { get; private set; }
		public int OctetsInModulus { get; private set; }

		internal static BigInteger FromBytes (byte[] b) { return new BigInteger (b, true, true); }

		public void Dispose () { N = E = BigInteger.Zero; }
	}

	public class RSAx : IDisposable
	{
		readonly RSAxParameters key;
		readonly SHA1 hash = SHA1.Create ();

		public RSAx (RSAxParameters rsaParams) { key = rsaParams; }

		/// <summary>m = c^e mod n with the public key (a signature check); then the padding is removed.</summary>
		public byte[] Decrypt (byte[] message, bool usePrivate, bool fOAEP)
		{
			if (usePrivate)
				throw new CryptographicException ("No private key is available.");
			int k = key.OctetsInModulus;
			var c = RSAxParameters.FromBytes (message);
			if (message.Length > k || c >= key.N)
				throw new CryptographicException ("Bad data.");
			var m = BigInteger.ModPow (c, key.E, key.N).ToByteArray (true, true);
			var em = new byte [k];
			Buffer.BlockCopy (m, 0, em, k - m.Length, m.Length);
			return fOAEP ? DecodeOaep (em) : DecodePkcs (em);
		}

		byte[] DecodeOaep (byte[] em)
		{
			int hLen = hash.HashSize / 8, k = em.Length;
			if (k < 2 * hLen + 2 || em [0] != 0)
				throw new CryptographicException ("Decryption error.");
			var maskedSeed = Slice (em, 1, hLen);
			var maskedDb = Slice (em, 1 + hLen, k - hLen - 1);
			var seed = Xor (maskedSeed, Mgf1 (maskedDb, hLen));
			var db = Xor (maskedDb, Mgf1 (seed, k - hLen - 1));
			var lHash = hash.ComputeHash (new byte [0]);
			for (int i = 0; i < hLen; i++)
				if (db [i] != lHash [i])
					throw new CryptographicException ("Decryption error.");
			int at = hLen;
			while (at < db.Length && db [at] == 0)
				at++;
			if (at == db.Length || db [at] != 1)
				throw new CryptographicException ("Decryption error.");
			return Slice (db, at + 1, db.Length - at - 1);
		}

		// Block type 1 (signature) or 2 (encryption): 00 BT PS 00 M.
		static byte[] DecodePkcs (byte[] em)
		{
			if (em [0] != 0 || (em [1] != 1 && em [1] != 2))
				throw new CryptographicException ("Decryption error.");
			int at = 2;
			while (at < em.Length && em [at] != 0)
				at++;
			if (at == em.Length || at < 10)
				throw new CryptographicException ("Decryption error.");
			return Slice (em, at + 1, em.Length - at - 1);
		}

		byte[] Mgf1 (byte[] seed, int length)
		{
			var mask = new byte [length];
			var input = new byte [seed.Length + 4];
			Buffer.BlockCopy (seed, 0, input, 0, seed.Length);
			for (int counter = 0, done = 0; done < length; counter++) {
				input [seed.Length] = (byte) (counter >> 24);
				input [seed.Length + 1] = (byte) (counter >> 16);
				input [seed.Length + 2] = (byte) (counter >> 8);
				input [seed.Length + 3] = (byte) counter;
				var h = hash.ComputeHash (input);
				int n = Math.Min (h.Length, length - done);
				Buffer.BlockCopy (h, 0, mask, done, n);
				done += n;
			}
			return mask;
		}

		static byte[] Slice (byte[] b, int start, int length) { var r = new byte [length]; Buffer.BlockCopy (b, start, r, 0, length); return r; }
		static byte[] Xor (byte[] a, byte[] b) { var r = new byte [a.Length]; for (int i = 0; i < r.Length; i++) r [i] = (byte) (a [i] ^ b [i]); return r; }

		public void Dispose () { hash.Dispose (); }
	}
}

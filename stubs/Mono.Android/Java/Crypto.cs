// Stand-in for the Android host: javax.crypto.spec types, as plain managed classes.
using System;
using Android.Runtime;

namespace Javax.Crypto.Spec
{
	[Register ("javax/crypto/spec/IvParameterSpec", DoNotGenerateAcw = true)]
	public class IvParameterSpec : Java.Lang.Object
	{
	}

	[Register ("javax/crypto/spec/SecretKeySpec", DoNotGenerateAcw = true)]
	public class SecretKeySpec : Java.Lang.Object
	{
	}
}

/*
 * Binds the Java RootKey class, giving C# access to its key bytes and letting Java call a C#
 * CreateChain override. The CreateChain callback unwraps two Java arguments, an EC public key and
 * an EC key pair, and returns the result as a local reference. GetKeyBytes follows the same cached
 * ID and virtual-or-non-virtual pattern as the other ratchet peers.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ratchet {


	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ratchet/RootKey", DoNotGenerateAcw=true)]
	public partial class RootKey : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/ratchet/RootKey", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RootKey); }
		}

		protected RootKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lorg_taltavo_libaxolotl_kdf_HKDF_arrayB;

		static Delegate cb_createChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_;
		/// <summary>
		/// The callback delegate and the method ID for createChain are cached separately: one
		/// serves Java-to-C# calls, the other C#-to-Java calls.
		/// </summary>
		static IntPtr id_createChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_;

		static Delegate GetCreateChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_Handler ()
		{
			if (cb_createChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_ == null)
				cb_createChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_CreateChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_));
			return cb_createChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_;
		}

		static IntPtr n_CreateChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			RootKey __this = global::Java.Lang.Object.GetObject<RootKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The first argument is wrapped through the IECPublicKey interface type; DoNotTransfer
			// leaves both argument references with the Java caller.
			global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The C# CreateChain result is converted to a local reference before it is returned to
			// Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateChain (p0, p1));
			return __ret;
		}

		static Delegate cb_getKeyBytes;
		static Delegate GetGetKeyBytesHandler ()
		{
			if (cb_getKeyBytes == null)
				cb_getKeyBytes = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetKeyBytes));
			return cb_getKeyBytes;
		}

		static IntPtr n_GetKeyBytes (IntPtr jnienv, IntPtr native__this)
		{
			RootKey __this = global::Java.Lang.Object.GetObject<RootKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed key bytes are copied into a new Java array for the caller.
			return JNIEnv.NewArray (__this.GetKeyBytes ());
		}

		static IntPtr id_getKeyBytes;
		[Register ("getKeyBytes", "()[B", "GetGetKeyBytesHandler")]
		public virtual byte[] GetKeyBytes ()
		{
			if (id_getKeyBytes == IntPtr.Zero)
				id_getKeyBytes = JNIEnv.GetMethodID (class_ref, "getKeyBytes", "()[B");
			try {
				// The key bytes arrive as a managed copy of the Java array, and the local
				// reference is released.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getKeyBytes), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeyBytes", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}
	}
}

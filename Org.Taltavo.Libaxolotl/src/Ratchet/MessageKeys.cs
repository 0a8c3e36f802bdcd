/*
 * Wraps a Java MessageKeys object and reads its cipher key, MAC key, IV and counter through JNI
 * getters. The keys and IV come back as bound javax.crypto SecretKeySpec and IvParameterSpec
 * peers, and the counter as a plain int. Each getter pairs a cached method ID for direct calls
 * with a lazily built callback delegate that lets Java call into a C# override. The choice between
 * a virtual and a non-virtual Java call follows the same ThresholdType check used in ChainKey.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ratchet {

	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ratchet/MessageKeys", DoNotGenerateAcw=true)]
	public class MessageKeys : global::Java.Lang.Object {

		/// <summary>
		/// Zero until the first class_ref access stores the global class reference here.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/ratchet/MessageKeys", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that non-virtual calls target when a subclass invokes a base getter.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MessageKeys); }
		}

		/// <summary>
		/// Lets the runtime wrap a Java MessageKeys handle, as ChainKey.MessageKeys does when it
		/// calls GetObject.
		/// </summary>
		protected MessageKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljavax_crypto_spec_SecretKeySpec_Ljavax_crypto_spec_SecretKeySpec_Ljavax_crypto_spec_IvParameterSpec_I;

		static Delegate cb_getCipherKey;
		static Delegate GetGetCipherKeyHandler ()
		{
			if (cb_getCipherKey == null)
				cb_getCipherKey = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetCipherKey));
			return cb_getCipherKey;
		}

		static IntPtr n_GetCipherKey (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this, so the lookup does not take it
			// over.
			MessageKeys __this = global::Java.Lang.Object.GetObject<MessageKeys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CipherKey);
		}

		static IntPtr id_getCipherKey;
		public virtual global::Javax.Crypto.Spec.SecretKeySpec CipherKey {
			[Register ("getCipherKey", "()Ljavax/crypto/spec/SecretKeySpec;", "GetGetCipherKeyHandler")]
			get {
				// Resolved once; later calls skip the GetMethodID lookup.
				if (id_getCipherKey == IntPtr.Zero)
					id_getCipherKey = JNIEnv.GetMethodID (class_ref, "getCipherKey", "()Ljavax/crypto/spec/SecretKeySpec;");
				try {
					// Exact type: a virtual call on the cached ID. A subclass calling base: a
					// non-virtual call so Java's getCipherKey runs instead of the C# override.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.SecretKeySpec> (JNIEnv.CallObjectMethod (Handle, id_getCipherKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.SecretKeySpec> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCipherKey", "()Ljavax/crypto/spec/SecretKeySpec;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCounter;
		static Delegate GetGetCounterHandler ()
		{
			if (cb_getCounter == null)
				cb_getCounter = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetCounter));
			return cb_getCounter;
		}

		static int n_GetCounter (IntPtr jnienv, IntPtr native__this)
		{
			MessageKeys __this = global::Java.Lang.Object.GetObject<MessageKeys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Ints cross JNI by value, so unlike the object getters nothing is converted to a
			// local reference.
			return __this.Counter;
		}

		static IntPtr id_getCounter;
		public virtual int Counter {
			[Register ("getCounter", "()I", "GetGetCounterHandler")]
			get {
				if (id_getCounter == IntPtr.Zero)
					id_getCounter = JNIEnv.GetMethodID (class_ref, "getCounter", "()I");
				try {
					// Same dispatch rule as CipherKey, using the int call forms, so no wrapping or
					// reference ownership is involved.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCounter);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCounter", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getIv;
		static Delegate GetGetIvHandler ()
		{
			if (cb_getIv == null)
				cb_getIv = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetIv));
			return cb_getIv;
		}

		static IntPtr n_GetIv (IntPtr jnienv, IntPtr native__this)
		{
			MessageKeys __this = global::Java.Lang.Object.GetObject<MessageKeys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The IV peer is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Iv);
		}

		static IntPtr id_getIv;
		public virtual global::Javax.Crypto.Spec.IvParameterSpec Iv {
			[Register ("getIv", "()Ljavax/crypto/spec/IvParameterSpec;", "GetGetIvHandler")]
			get {
				if (id_getIv == IntPtr.Zero)
					id_getIv = JNIEnv.GetMethodID (class_ref, "getIv", "()Ljavax/crypto/spec/IvParameterSpec;");
				try {
					// TransferLocalRef gives the resulting IvParameterSpec peer ownership of the
					// local reference that getIv returned.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.IvParameterSpec> (JNIEnv.CallObjectMethod (Handle, id_getIv), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.IvParameterSpec> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIv", "()Ljavax/crypto/spec/IvParameterSpec;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMacKey;
		static Delegate GetGetMacKeyHandler ()
		{
			if (cb_getMacKey == null)
				cb_getMacKey = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetMacKey));
			return cb_getMacKey;
		}

		static IntPtr n_GetMacKey (IntPtr jnienv, IntPtr native__this)
		{
			MessageKeys __this = global::Java.Lang.Object.GetObject<MessageKeys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# MacKey result is handed back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.MacKey);
		}

		static IntPtr id_getMacKey;
		public virtual global::Javax.Crypto.Spec.SecretKeySpec MacKey {
			[Register ("getMacKey", "()Ljavax/crypto/spec/SecretKeySpec;", "GetGetMacKeyHandler")]
			get {
				if (id_getMacKey == IntPtr.Zero)
					id_getMacKey = JNIEnv.GetMethodID (class_ref, "getMacKey", "()Ljavax/crypto/spec/SecretKeySpec;");
				try {
					// Both branches wrap the result as a SecretKeySpec, the same Java type that
					// CipherKey returns.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.SecretKeySpec> (JNIEnv.CallObjectMethod (Handle, id_getMacKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.SecretKeySpec> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMacKey", "()Ljavax/crypto/spec/SecretKeySpec;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}

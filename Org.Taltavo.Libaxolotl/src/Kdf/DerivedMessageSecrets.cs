/*
 * Wraps a Java object that holds three secrets for one message: a cipher key, a MAC key and an IV.
 * Managed code reads them through properties. Each getter resolves its Java method ID once, calls
 * into Java, and wraps the returned object as a managed SecretKeySpec or IvParameterSpec. That
 * wrapper takes over the local reference. The handler and n_ methods work the other way: when Java
 * calls a getter on a managed subclass, n_ finds the managed peer and returns its overridden value
 * as a JNI handle.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Kdf {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='DerivedMessageSecrets']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/kdf/DerivedMessageSecrets", DoNotGenerateAcw=true)]
	public class DerivedMessageSecrets : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='DerivedMessageSecrets']/field[@name='SIZE']"
		/// <summary>Size.</summary>
		[global::Android.Runtime.Register ("SIZE")]
		public const int Size = (int) 80;

		/// <summary>
		/// Cached JNI reference to the Java class. class_ref passes it by ref to FindClass, which
		/// fills it on first use, so later reads skip the class lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/kdf/DerivedMessageSecrets", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes
		/// ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected DerivedMessageSecrets (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding sits in the hierarchy. Each
		/// getter compares the runtime type with ThresholdType to tell a plain wrapper from a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DerivedMessageSecrets); }
		}

		static IntPtr id_ctor_arrayB;

		static Delegate cb_getCipherKey;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI-callable delegate for n_GetCipherKey at most once and reuses it. The
		/// Register attribute on CipherKey names this method, which lets Java's getter reach a
		/// managed override.
		/// </summary>
		static Delegate GetGetCipherKeyHandler ()
		{
			if (cb_getCipherKey == null)
				cb_getCipherKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCipherKey);
			return cb_getCipherKey;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed object for native__this without taking
		/// ownership of that reference, then reads CipherKey, which may be a subclass override. The
		/// result goes back to Java as a local reference.
		/// </summary>
		static IntPtr n_GetCipherKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.DerivedMessageSecrets __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.DerivedMessageSecrets> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CipherKey);
		}
#pragma warning restore 0169

		static IntPtr id_getCipherKey;
		public unsafe virtual global::Javax.Crypto.Spec.SecretKeySpec CipherKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='DerivedMessageSecrets']/method[@name='getCipherKey' and count(parameter)=0]"
			[Register ("getCipherKey", "()Ljavax/crypto/spec/SecretKeySpec;", "GetGetCipherKeyHandler")]
			get {
				// The method ID is looked up on the first call only and kept in a static field
				// shared by all instances.
				if (id_getCipherKey == IntPtr.Zero)
					id_getCipherKey = JNIEnv.GetMethodID (class_ref, "getCipherKey", "()Ljavax/crypto/spec/SecretKeySpec;");
				try {

					// A plain wrapper calls getCipherKey virtually, so Java picks the real
					// implementation. A managed subclass calls it nonvirtually on this class,
					// which runs the Java body directly; a virtual call there would route back
					// into the managed override and recurse. The nonvirtual branch looks up its
					// method ID on every call.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.SecretKeySpec> (JNIEnv.CallObjectMethod  (Handle, id_getCipherKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.SecretKeySpec> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCipherKey", "()Ljavax/crypto/spec/SecretKeySpec;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getIv;
#pragma warning disable 0169
		static Delegate GetGetIvHandler ()
		{
			if (cb_getIv == null)
				cb_getIv = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIv);
			return cb_getIv;
		}

		static IntPtr n_GetIv (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.DerivedMessageSecrets __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.DerivedMessageSecrets> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Iv);
		}
#pragma warning restore 0169

		static IntPtr id_getIv;
		/// <summary>
		/// Same dispatch as CipherKey. The result is wrapped as an IvParameterSpec that owns the
		/// returned local reference.
		/// </summary>
		public unsafe virtual global::Javax.Crypto.Spec.IvParameterSpec Iv {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='DerivedMessageSecrets']/method[@name='getIv' and count(parameter)=0]"
			[Register ("getIv", "()Ljavax/crypto/spec/IvParameterSpec;", "GetGetIvHandler")]
			get {
				if (id_getIv == IntPtr.Zero)
					id_getIv = JNIEnv.GetMethodID (class_ref, "getIv", "()Ljavax/crypto/spec/IvParameterSpec;");
				try {

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.IvParameterSpec> (JNIEnv.CallObjectMethod  (Handle, id_getIv), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.IvParameterSpec> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIv", "()Ljavax/crypto/spec/IvParameterSpec;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMacKey;
#pragma warning disable 0169
		static Delegate GetGetMacKeyHandler ()
		{
			if (cb_getMacKey == null)
				cb_getMacKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMacKey);
			return cb_getMacKey;
		}

		static IntPtr n_GetMacKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.DerivedMessageSecrets __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.DerivedMessageSecrets> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MacKey);
		}
#pragma warning restore 0169

		static IntPtr id_getMacKey;
		/// <summary>
		/// Same dispatch as CipherKey, returning the MAC key as a SecretKeySpec.
		/// </summary>
		public unsafe virtual global::Javax.Crypto.Spec.SecretKeySpec MacKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='DerivedMessageSecrets']/method[@name='getMacKey' and count(parameter)=0]"
			[Register ("getMacKey", "()Ljavax/crypto/spec/SecretKeySpec;", "GetGetMacKeyHandler")]
			get {
				if (id_getMacKey == IntPtr.Zero)
					id_getMacKey = JNIEnv.GetMethodID (class_ref, "getMacKey", "()Ljavax/crypto/spec/SecretKeySpec;");
				try {

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.SecretKeySpec> (JNIEnv.CallObjectMethod  (Handle, id_getMacKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.SecretKeySpec> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMacKey", "()Ljavax/crypto/spec/SecretKeySpec;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}

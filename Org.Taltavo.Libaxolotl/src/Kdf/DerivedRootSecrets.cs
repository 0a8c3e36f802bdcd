/*
 * Wraps a Java object that carries a root key and a chain key, and exposes each as a managed byte
 * array. GetRootKey and GetChainKey call into Java and turn the returned Java byte array into a
 * managed array, taking over the local reference. The n_ callbacks do the reverse for managed
 * subclasses: they turn the override's array into a Java array. The ThresholdType check chooses
 * virtual or nonvirtual dispatch, with the same recursion reasoning as the other wrappers.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Kdf {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='DerivedRootSecrets']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/kdf/DerivedRootSecrets", DoNotGenerateAcw=true)]
	public class DerivedRootSecrets : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='DerivedRootSecrets']/field[@name='SIZE']"
		/// <summary>Size.</summary>
		[global::Android.Runtime.Register ("SIZE")]
		public const int Size = (int) 64;

		/// <summary>
		/// Filled by FindClass on the first read of class_ref and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/kdf/DerivedRootSecrets", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java object. transfer decides whether this wrapper owns the reference.
		/// </summary>
		protected DerivedRootSecrets (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DerivedRootSecrets); }
		}

		static IntPtr id_ctor_arrayB;

		static Delegate cb_getChainKey;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_GetChainKey once. The Register attribute on GetChainKey names
		/// this method, so Java can reach a managed override.
		/// </summary>
		static Delegate GetGetChainKeyHandler ()
		{
			if (cb_getChainKey == null)
				cb_getChainKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChainKey);
			return cb_getChainKey;
		}

		static IntPtr n_GetChainKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.DerivedRootSecrets __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.DerivedRootSecrets> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's managed array into a Java array and returns it to Java as a
			// local reference.
			return JNIEnv.NewArray (__this.GetChainKey ());
		}
#pragma warning restore 0169

		static IntPtr id_getChainKey;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='DerivedRootSecrets']/method[@name='getChainKey' and count(parameter)=0]"
		[Register ("getChainKey", "()[B", "GetGetChainKeyHandler")]
		public unsafe virtual byte[] GetChainKey ()
		{
			if (id_getChainKey == IntPtr.Zero)
				id_getChainKey = JNIEnv.GetMethodID (class_ref, "getChainKey", "()[B");
			try {

				// GetArray with TransferLocalRef turns the Java byte[] into a managed byte[] and
				// takes over the local reference the call returned.
				if (((object) this).GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getChainKey), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChainKey", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getRootKey;
#pragma warning disable 0169
		static Delegate GetGetRootKeyHandler ()
		{
			if (cb_getRootKey == null)
				cb_getRootKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRootKey);
			return cb_getRootKey;
		}

		static IntPtr n_GetRootKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.DerivedRootSecrets __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.DerivedRootSecrets> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Mirror of the chain-key callback: the managed root key is handed back to Java as a
			// new Java array handle.
			return JNIEnv.NewArray (__this.GetRootKey ());
		}
#pragma warning restore 0169

		static IntPtr id_getRootKey;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='DerivedRootSecrets']/method[@name='getRootKey' and count(parameter)=0]"
		[Register ("getRootKey", "()[B", "GetGetRootKeyHandler")]
		public unsafe virtual byte[] GetRootKey ()
		{
			if (id_getRootKey == IntPtr.Zero)
				id_getRootKey = JNIEnv.GetMethodID (class_ref, "getRootKey", "()[B");
			try {

				// Plain wrappers dispatch virtually. A managed subclass calls the Java body
				// nonvirtually, so it does not loop back into its own override.
				if (((object) this).GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getRootKey), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRootKey", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

	}
}

using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ecc {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='ECKeyPair']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ecc/ECKeyPair", DoNotGenerateAcw=true)]
	public partial class ECKeyPair : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/ecc/ECKeyPair", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ECKeyPair); }
		}

		protected ECKeyPair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getPrivateKey;
#pragma warning disable 0169
		static Delegate GetGetPrivateKeyHandler ()
		{
			if (cb_getPrivateKey == null)
				cb_getPrivateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrivateKey);
			return cb_getPrivateKey;
		}

		static IntPtr n_GetPrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PrivateKey);
		}
#pragma warning restore 0169

		static IntPtr id_getPrivateKey;
		public virtual unsafe global::Org.Taltavo.Libaxolotl.Ecc.IECPrivateKey PrivateKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='ECKeyPair']/method[@name='getPrivateKey' and count(parameter)=0]"
			[Register ("getPrivateKey", "()Lorg/taltavo/libaxolotl/ecc/ECPrivateKey;", "GetGetPrivateKeyHandler")]
			get {
				if (id_getPrivateKey == IntPtr.Zero)
					id_getPrivateKey = JNIEnv.GetMethodID (class_ref, "getPrivateKey", "()Lorg/taltavo/libaxolotl/ecc/ECPrivateKey;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPrivateKey> (JNIEnv.CallObjectMethod (Handle, id_getPrivateKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPrivateKey> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrivateKey", "()Lorg/taltavo/libaxolotl/ecc/ECPrivateKey;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPublicKey;
#pragma warning disable 0169
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey == null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublicKey);
			return cb_getPublicKey;
		}

		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublicKey);
		}
#pragma warning restore 0169

		static IntPtr id_getPublicKey;
		public virtual unsafe global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey PublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='ECKeyPair']/method[@name='getPublicKey' and count(parameter)=0]"
			[Register ("getPublicKey", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;", "GetGetPublicKeyHandler")]
			get {
				if (id_getPublicKey == IntPtr.Zero)
					id_getPublicKey = JNIEnv.GetMethodID (class_ref, "getPublicKey", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (JNIEnv.CallObjectMethod (Handle, id_getPublicKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPublicKey", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}

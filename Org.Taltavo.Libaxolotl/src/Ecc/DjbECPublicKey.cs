using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ecc {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='DjbECPublicKey']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ecc/DjbECPublicKey", DoNotGenerateAcw=true)]
	public partial class DjbECPublicKey : global::Java.Lang.Object, global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/ecc/DjbECPublicKey", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DjbECPublicKey); }
		}

		protected DjbECPublicKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_arrayB;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='DjbECPublicKey']/constructor[@name='DjbECPublicKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe DjbECPublicKey (byte[] p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () != typeof (DjbECPublicKey)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "([B)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "([B)V", __args);
					return;
				}

				if (id_ctor_arrayB == IntPtr.Zero)
					id_ctor_arrayB = JNIEnv.GetMethodID (class_ref, "<init>", "([B)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayB, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayB, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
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
			global::Org.Taltavo.Libaxolotl.Ecc.DjbECPublicKey __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.DjbECPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPublicKey ());
		}
#pragma warning restore 0169

		static IntPtr id_getPublicKey;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='DjbECPublicKey']/method[@name='getPublicKey' and count(parameter)=0]"
		[Register ("getPublicKey", "()[B", "GetGetPublicKeyHandler")]
		public virtual unsafe byte[] GetPublicKey ()
		{
			if (id_getPublicKey == IntPtr.Zero)
				id_getPublicKey = JNIEnv.GetMethodID (class_ref, "getPublicKey", "()[B");
			try {
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPublicKey), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPublicKey", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_serialize;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Serialize);
			return cb_serialize;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Ecc.DjbECPublicKey __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.DjbECPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Serialize ());
		}
#pragma warning restore 0169

		static IntPtr id_serialize;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='DjbECPublicKey']/method[@name='serialize' and count(parameter)=0]"
		[Register ("serialize", "()[B", "GetSerializeHandler")]
		public virtual unsafe byte[] Serialize ()
		{
			if (id_serialize == IntPtr.Zero)
				id_serialize = JNIEnv.GetMethodID (class_ref, "serialize", "()[B");
			try {
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_serialize), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serialize", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}
	}
}

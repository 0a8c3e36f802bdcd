using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='IdentityKey']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/IdentityKey", DoNotGenerateAcw=true)]
	public partial class IdentityKey : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/IdentityKey", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IdentityKey); }
		}

		protected IdentityKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='IdentityKey']/constructor[@name='IdentityKey' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.ecc.ECPublicKey']]"
		[Register (".ctor", "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;)V", "")]
		public unsafe IdentityKey (global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () != typeof (IdentityKey)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;)V", __args);
					return;
				}

				if (id_ctor_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_ == IntPtr.Zero)
					id_ctor_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_arrayBI;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='IdentityKey']/constructor[@name='IdentityKey' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register (".ctor", "([BI)V", "")]
		public unsafe IdentityKey (byte[] p0, int p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () != typeof (IdentityKey)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "([BI)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "([BI)V", __args);
					return;
				}

				if (id_ctor_arrayBI == IntPtr.Zero)
					id_ctor_arrayBI = JNIEnv.GetMethodID (class_ref, "<init>", "([BI)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayBI, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayBI, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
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
			global::Org.Taltavo.Libaxolotl.IdentityKey __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Serialize ());
		}
#pragma warning restore 0169

		static IntPtr id_serialize;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='IdentityKey']/method[@name='serialize' and count(parameter)=0]"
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

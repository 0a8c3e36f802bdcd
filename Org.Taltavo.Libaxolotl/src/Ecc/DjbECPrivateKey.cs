using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ecc {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='DjbECPrivateKey']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ecc/DjbECPrivateKey", DoNotGenerateAcw=true)]
	public partial class DjbECPrivateKey : global::Java.Lang.Object, global::Org.Taltavo.Libaxolotl.Ecc.IECPrivateKey {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/ecc/DjbECPrivateKey", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DjbECPrivateKey); }
		}

		protected DjbECPrivateKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_arrayB;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='DjbECPrivateKey']/constructor[@name='DjbECPrivateKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe DjbECPrivateKey (byte[] p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () != typeof (DjbECPrivateKey)) {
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
			global::Org.Taltavo.Libaxolotl.Ecc.DjbECPrivateKey __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.DjbECPrivateKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPrivateKey ());
		}
#pragma warning restore 0169

		static IntPtr id_getPrivateKey;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='DjbECPrivateKey']/method[@name='getPrivateKey' and count(parameter)=0]"
		[Register ("getPrivateKey", "()[B", "GetGetPrivateKeyHandler")]
		public virtual unsafe byte[] GetPrivateKey ()
		{
			if (id_getPrivateKey == IntPtr.Zero)
				id_getPrivateKey = JNIEnv.GetMethodID (class_ref, "getPrivateKey", "()[B");
			try {
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPrivateKey), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrivateKey", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}
	}
}

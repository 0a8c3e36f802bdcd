using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/class[@name='PreKeyBundle']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/state/PreKeyBundle", DoNotGenerateAcw=true)]
	public partial class PreKeyBundle : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/state/PreKeyBundle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PreKeyBundle); }
		}

		protected PreKeyBundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_IIILorg_taltavo_libaxolotl_ecc_ECPublicKey_ILorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBLorg_taltavo_libaxolotl_IdentityKey_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/class[@name='PreKeyBundle']/constructor[@name='PreKeyBundle' and count(parameter)=8 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='org.taltavo.libaxolotl.ecc.ECPublicKey'] and parameter[5][@type='int'] and parameter[6][@type='org.taltavo.libaxolotl.ecc.ECPublicKey'] and parameter[7][@type='byte[]'] and parameter[8][@type='org.taltavo.libaxolotl.IdentityKey']]"
		[Register (".ctor", "(IIILorg/taltavo/libaxolotl/ecc/ECPublicKey;ILorg/taltavo/libaxolotl/ecc/ECPublicKey;[BLorg/taltavo/libaxolotl/IdentityKey;)V", "")]
		public unsafe PreKeyBundle (int p0, int p1, int p2, global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey p3, int p4, global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey p5, byte[] p6, global::Org.Taltavo.Libaxolotl.IdentityKey p7)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p6 = JNIEnv.NewArray (p6);
			try {
				JValue* __args = stackalloc JValue [8];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				__args [6] = new JValue (native_p6);
				__args [7] = new JValue (p7);
				if (GetType () != typeof (PreKeyBundle)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(IIILorg/taltavo/libaxolotl/ecc/ECPublicKey;ILorg/taltavo/libaxolotl/ecc/ECPublicKey;[BLorg/taltavo/libaxolotl/IdentityKey;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(IIILorg/taltavo/libaxolotl/ecc/ECPublicKey;ILorg/taltavo/libaxolotl/ecc/ECPublicKey;[BLorg/taltavo/libaxolotl/IdentityKey;)V", __args);
					return;
				}

				if (id_ctor_IIILorg_taltavo_libaxolotl_ecc_ECPublicKey_ILorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBLorg_taltavo_libaxolotl_IdentityKey_ == IntPtr.Zero)
					id_ctor_IIILorg_taltavo_libaxolotl_ecc_ECPublicKey_ILorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBLorg_taltavo_libaxolotl_IdentityKey_ = JNIEnv.GetMethodID (class_ref, "<init>", "(IIILorg/taltavo/libaxolotl/ecc/ECPublicKey;ILorg/taltavo/libaxolotl/ecc/ECPublicKey;[BLorg/taltavo/libaxolotl/IdentityKey;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_IIILorg_taltavo_libaxolotl_ecc_ECPublicKey_ILorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBLorg_taltavo_libaxolotl_IdentityKey_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IIILorg_taltavo_libaxolotl_ecc_ECPublicKey_ILorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBLorg_taltavo_libaxolotl_IdentityKey_, __args);
			} finally {
				if (p6 != null) {
					JNIEnv.CopyArray (native_p6, p6);
					JNIEnv.DeleteLocalRef (native_p6);
				}
			}
		}
	}
}

using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ecc {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='Curve']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ecc/Curve", DoNotGenerateAcw=true)]
	public partial class Curve : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/ecc/Curve", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Curve); }
		}

		protected Curve (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_calculateAgreement_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECPrivateKey_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='Curve']/method[@name='calculateAgreement' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.ecc.ECPublicKey'] and parameter[2][@type='org.taltavo.libaxolotl.ecc.ECPrivateKey']]"
		[Register ("calculateAgreement", "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;Lorg/taltavo/libaxolotl/ecc/ECPrivateKey;)[B", "")]
		public static unsafe byte[] CalculateAgreement (global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey p0, global::Org.Taltavo.Libaxolotl.Ecc.IECPrivateKey p1)
		{
			if (id_calculateAgreement_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECPrivateKey_ == IntPtr.Zero)
				id_calculateAgreement_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECPrivateKey_ = JNIEnv.GetStaticMethodID (class_ref, "calculateAgreement", "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;Lorg/taltavo/libaxolotl/ecc/ECPrivateKey;)[B");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_calculateAgreement_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECPrivateKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static IntPtr id_generateKeyPair;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='Curve']/method[@name='generateKeyPair' and count(parameter)=0]"
		[Register ("generateKeyPair", "()Lorg/taltavo/libaxolotl/ecc/ECKeyPair;", "")]
		public static unsafe global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair GenerateKeyPair ()
		{
			if (id_generateKeyPair == IntPtr.Zero)
				id_generateKeyPair = JNIEnv.GetStaticMethodID (class_ref, "generateKeyPair", "()Lorg/taltavo/libaxolotl/ecc/ECKeyPair;");
			try {
				return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair> (JNIEnv.CallStaticObjectMethod (class_ref, id_generateKeyPair), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_verifySignature_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBarrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/class[@name='Curve']/method[@name='verifySignature' and count(parameter)=3 and parameter[1][@type='org.taltavo.libaxolotl.ecc.ECPublicKey'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("verifySignature", "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;[B[B)Z", "")]
		public static unsafe bool VerifySignature (global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey p0, byte[] p1, byte[] p2)
		{
			if (id_verifySignature_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBarrayB == IntPtr.Zero)
				id_verifySignature_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBarrayB = JNIEnv.GetStaticMethodID (class_ref, "verifySignature", "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;[B[B)Z");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_verifySignature_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBarrayB, __args);
				return __ret;
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}
	}
}

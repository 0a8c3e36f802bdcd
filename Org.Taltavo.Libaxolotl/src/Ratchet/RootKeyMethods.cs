using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ratchet {

	// Managed-to-Java bodies of the RootKey members; their method IDs and Java callbacks are declared in RootKey.cs.
	public partial class RootKey {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ratchet']/class[@name='RootKey']/method[@name='createChain' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.ecc.ECPublicKey'] and parameter[2][@type='org.taltavo.libaxolotl.ecc.ECKeyPair']]"
		[Register ("createChain", "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;Lorg/taltavo/libaxolotl/ecc/ECKeyPair;)Lorg/taltavo/libaxolotl/util/Pair;", "GetCreateChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_Handler")]
		public virtual unsafe global::Org.Taltavo.Libaxolotl.Util.Pair CreateChain (global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey p0, global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair p1)
		{
			if (id_createChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_ == IntPtr.Zero)
				id_createChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_ = JNIEnv.GetMethodID (class_ref, "createChain", "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;Lorg/taltavo/libaxolotl/ecc/ECKeyPair;)Lorg/taltavo/libaxolotl/util/Pair;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Util.Pair> (JNIEnv.CallObjectMethod (Handle, id_createChain_Lorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_ecc_ECKeyPair_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Util.Pair> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createChain", "(Lorg/taltavo/libaxolotl/ecc/ECPublicKey;Lorg/taltavo/libaxolotl/ecc/ECKeyPair;)Lorg/taltavo/libaxolotl/util/Pair;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}

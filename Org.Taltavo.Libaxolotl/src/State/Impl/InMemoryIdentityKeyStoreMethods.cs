using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State.Impl {

	// Managed-to-Java bodies of the InMemoryIdentityKeyStore members; their method IDs and Java callbacks are declared in Impl.cs.
	public partial class InMemoryIdentityKeyStore {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryIdentityKeyStore']/method[@name='isTrustedIdentity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.taltavo.libaxolotl.IdentityKey']]"
		[Register ("isTrustedIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)Z", "GetIsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler")]
		public virtual unsafe bool IsTrustedIdentity (string p0, global::Org.Taltavo.Libaxolotl.IdentityKey p1)
		{
			if (id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == IntPtr.Zero)
				id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNIEnv.GetMethodID (class_ref, "isTrustedIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isTrustedIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)Z"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryIdentityKeyStore']/method[@name='saveIdentity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.taltavo.libaxolotl.IdentityKey']]"
		[Register ("saveIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)V", "GetSaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler")]
		public virtual unsafe void SaveIdentity (string p0, global::Org.Taltavo.Libaxolotl.IdentityKey p1)
		{
			if (id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == IntPtr.Zero)
				id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNIEnv.GetMethodID (class_ref, "saveIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}

using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State.Impl {

	// Managed-to-Java bodies of the InMemorySignedPreKeyStore members; their method IDs and Java callbacks are declared in InMemorySignedPreKeyStore.cs.
	public partial class InMemorySignedPreKeyStore {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySignedPreKeyStore']/method[@name='containsSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("containsSignedPreKey", "(I)Z", "GetContainsSignedPreKey_IHandler")]
		public virtual unsafe bool ContainsSignedPreKey (int p0)
		{
			if (id_containsSignedPreKey_I == IntPtr.Zero)
				id_containsSignedPreKey_I = JNIEnv.GetMethodID (class_ref, "containsSignedPreKey", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_containsSignedPreKey_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "containsSignedPreKey", "(I)Z"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySignedPreKeyStore']/method[@name='loadSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadSignedPreKey", "(I)Lorg/taltavo/libaxolotl/state/SignedPreKeyRecord;", "GetLoadSignedPreKey_IHandler")]
		public virtual unsafe global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord LoadSignedPreKey (int p0)
		{
			if (id_loadSignedPreKey_I == IntPtr.Zero)
				id_loadSignedPreKey_I = JNIEnv.GetMethodID (class_ref, "loadSignedPreKey", "(I)Lorg/taltavo/libaxolotl/state/SignedPreKeyRecord;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> (JNIEnv.CallObjectMethod (Handle, id_loadSignedPreKey_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadSignedPreKey", "(I)Lorg/taltavo/libaxolotl/state/SignedPreKeyRecord;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySignedPreKeyStore']/method[@name='removeSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removeSignedPreKey", "(I)V", "GetRemoveSignedPreKey_IHandler")]
		public virtual unsafe void RemoveSignedPreKey (int p0)
		{
			if (id_removeSignedPreKey_I == IntPtr.Zero)
				id_removeSignedPreKey_I = JNIEnv.GetMethodID (class_ref, "removeSignedPreKey", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_removeSignedPreKey_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeSignedPreKey", "(I)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySignedPreKeyStore']/method[@name='storeSignedPreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.taltavo.libaxolotl.state.SignedPreKeyRecord']]"
		[Register ("storeSignedPreKey", "(ILorg/taltavo/libaxolotl/state/SignedPreKeyRecord;)V", "GetStoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_Handler")]
		public virtual unsafe void StoreSignedPreKey (int p0, global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord p1)
		{
			if (id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ == IntPtr.Zero)
				id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ = JNIEnv.GetMethodID (class_ref, "storeSignedPreKey", "(ILorg/taltavo/libaxolotl/state/SignedPreKeyRecord;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "storeSignedPreKey", "(ILorg/taltavo/libaxolotl/state/SignedPreKeyRecord;)V"), __args);
			} finally {
			}
		}
	}
}

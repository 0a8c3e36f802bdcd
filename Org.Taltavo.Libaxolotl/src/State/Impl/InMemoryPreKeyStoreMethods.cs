using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State.Impl {

	// Managed-to-Java bodies of the InMemoryPreKeyStore members; their method IDs and Java callbacks are declared in Impl.cs.
	public partial class InMemoryPreKeyStore {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryPreKeyStore']/method[@name='containsPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("containsPreKey", "(I)Z", "GetContainsPreKey_IHandler")]
		public virtual unsafe bool ContainsPreKey (int p0)
		{
			if (id_containsPreKey_I == IntPtr.Zero)
				id_containsPreKey_I = JNIEnv.GetMethodID (class_ref, "containsPreKey", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_containsPreKey_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "containsPreKey", "(I)Z"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryPreKeyStore']/method[@name='loadPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadPreKey", "(I)Lorg/taltavo/libaxolotl/state/PreKeyRecord;", "GetLoadPreKey_IHandler")]
		public virtual unsafe global::Org.Taltavo.Libaxolotl.State.PreKeyRecord LoadPreKey (int p0)
		{
			if (id_loadPreKey_I == IntPtr.Zero)
				id_loadPreKey_I = JNIEnv.GetMethodID (class_ref, "loadPreKey", "(I)Lorg/taltavo/libaxolotl/state/PreKeyRecord;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord> (JNIEnv.CallObjectMethod (Handle, id_loadPreKey_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadPreKey", "(I)Lorg/taltavo/libaxolotl/state/PreKeyRecord;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryPreKeyStore']/method[@name='removePreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removePreKey", "(I)V", "GetRemovePreKey_IHandler")]
		public virtual unsafe void RemovePreKey (int p0)
		{
			if (id_removePreKey_I == IntPtr.Zero)
				id_removePreKey_I = JNIEnv.GetMethodID (class_ref, "removePreKey", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_removePreKey_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removePreKey", "(I)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryPreKeyStore']/method[@name='storePreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.taltavo.libaxolotl.state.PreKeyRecord']]"
		[Register ("storePreKey", "(ILorg/taltavo/libaxolotl/state/PreKeyRecord;)V", "GetStorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_Handler")]
		public virtual unsafe void StorePreKey (int p0, global::Org.Taltavo.Libaxolotl.State.PreKeyRecord p1)
		{
			if (id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ == IntPtr.Zero)
				id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ = JNIEnv.GetMethodID (class_ref, "storePreKey", "(ILorg/taltavo/libaxolotl/state/PreKeyRecord;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "storePreKey", "(ILorg/taltavo/libaxolotl/state/PreKeyRecord;)V"), __args);
			} finally {
			}
		}
	}
}

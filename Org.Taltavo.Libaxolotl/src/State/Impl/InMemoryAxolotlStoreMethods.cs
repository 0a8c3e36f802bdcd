using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State.Impl {

	// Managed-to-Java bodies of the InMemoryAxolotlStore members; their method IDs and Java callbacks are declared in InMemoryAxolotlStore.cs.
	public partial class InMemoryAxolotlStore {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='isTrustedIdentity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.taltavo.libaxolotl.IdentityKey']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='saveIdentity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.taltavo.libaxolotl.IdentityKey']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='containsPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='loadPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='removePreKey' and count(parameter)=1 and parameter[1][@type='int']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='storePreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.taltavo.libaxolotl.state.PreKeyRecord']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='containsSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		[Register ("containsSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Z", "GetContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler")]
		public virtual unsafe bool ContainsSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0)
		{
			if (id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
				id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "containsSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "containsSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Z"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='deleteAllSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteAllSessions", "(Ljava/lang/String;)V", "GetDeleteAllSessions_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteAllSessions (string p0)
		{
			if (id_deleteAllSessions_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteAllSessions_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteAllSessions", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_deleteAllSessions_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteAllSessions", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='deleteSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		[Register ("deleteSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)V", "GetDeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler")]
		public virtual unsafe void DeleteSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0)
		{
			if (id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
				id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "deleteSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='getSubDeviceSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSubDeviceSessions", "(Ljava/lang/String;)Ljava/util/List;", "GetGetSubDeviceSessions_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> GetSubDeviceSessions (string p0)
		{
			if (id_getSubDeviceSessions_Ljava_lang_String_ == IntPtr.Zero)
				id_getSubDeviceSessions_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSubDeviceSessions", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSubDeviceSessions_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubDeviceSessions", "(Ljava/lang/String;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='loadSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		[Register ("loadSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Lorg/taltavo/libaxolotl/state/SessionRecord;", "GetLoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler")]
		public virtual unsafe global::Org.Taltavo.Libaxolotl.State.SessionRecord LoadSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0)
		{
			if (id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
				id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "loadSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Lorg/taltavo/libaxolotl/state/SessionRecord;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SessionRecord> (JNIEnv.CallObjectMethod (Handle, id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SessionRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Lorg/taltavo/libaxolotl/state/SessionRecord;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='storeSession' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress'] and parameter[2][@type='org.taltavo.libaxolotl.state.SessionRecord']]"
		[Register ("storeSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;Lorg/taltavo/libaxolotl/state/SessionRecord;)V", "GetStoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_Handler")]
		public virtual unsafe void StoreSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0, global::Org.Taltavo.Libaxolotl.State.SessionRecord p1)
		{
			if (id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ == IntPtr.Zero)
				id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ = JNIEnv.GetMethodID (class_ref, "storeSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;Lorg/taltavo/libaxolotl/state/SessionRecord;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "storeSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;Lorg/taltavo/libaxolotl/state/SessionRecord;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='containsSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='loadSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='removeSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='storeSignedPreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.taltavo.libaxolotl.state.SignedPreKeyRecord']]"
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

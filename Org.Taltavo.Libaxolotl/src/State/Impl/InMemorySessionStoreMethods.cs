using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State.Impl {

	// Managed-to-Java bodies of the InMemorySessionStore members; their method IDs and Java callbacks are declared in Impl.cs.
	public partial class InMemorySessionStore {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySessionStore']/method[@name='containsSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySessionStore']/method[@name='deleteAllSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySessionStore']/method[@name='deleteSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySessionStore']/method[@name='getSubDeviceSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySessionStore']/method[@name='loadSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemorySessionStore']/method[@name='storeSession' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress'] and parameter[2][@type='org.taltavo.libaxolotl.state.SessionRecord']]"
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
	}
}

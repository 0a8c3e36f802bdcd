/*
 * Wraps a Java SessionStore object for managed callers and holds the callbacks through which Java
 * reaches a managed ISessionStore. Single sessions are addressed by AxolotlAddress, while
 * DeleteAllSessions and GetSubDeviceSessions take a string. The constructor checks the handle
 * against the interface and keeps a global reference to the object's class, against which each
 * member resolves and caches its method ID on first use. Outgoing calls turn each object argument
 * into a local JNI reference, call through JNI, and delete those references in a finally block;
 * object results are taken over by their managed wrappers, and the Java List result becomes an
 * IList of Java Integer. Incoming callbacks convert arguments without taking ownership and forward
 * them to the managed member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']"
	[Register ("org/taltavo/libaxolotl/state/SessionStore", DoNotGenerateAcw=true)]
	internal class ISessionStoreInvoker : Java.Lang.Object, ISessionStore {

		/// <summary>
		/// Used only by Validate to check that the incoming object implements SessionStore.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/taltavo/libaxolotl/state/SessionStore");

		/// <summary>
		/// Global reference to the concrete class of the wrapped object, created once in the
		/// constructor and cleared by Dispose; all method IDs come from it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Because Validate is the base-constructor argument, a mismatched handle throws
		/// InvalidCastException before the base class stores or takes over the handle.
		/// </summary>
		public ISessionStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class arrives as a local reference valid only in the current native frame; a
			// global reference is kept for later calls and the local one deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the base type the wrapped object's own class instead of the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISessionStoreInvoker); }
		}

		/// <summary>
		/// Returns the managed peer for a handle, typed as ISessionStore; transfer states whether
		/// the caller's reference is taken over.
		/// </summary>
		public static new ISessionStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ISessionStore> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// For a handle whose object is not a SessionStore, the exception message reports the
			// object's actual Java class name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.taltavo.libaxolotl.state.SessionStore"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only a non-zero reference and then zeroing it keeps a second Dispose from
			// releasing the global reference twice; the base call runs last.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		#pragma warning disable 0169
		/// <summary>
		/// Shared callback delegate, built on first request by its handler and reused afterwards.
		/// </summary>
		static Delegate cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		#pragma warning restore 0169
		/// <summary>
		/// Per-instance cache of the method ID; zero until the first call looks it up.
		/// </summary>
		IntPtr id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static Delegate GetContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			if (cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		/// <summary>
		/// Java-to-managed entry: the address is wrapped as its managed peer without taking over
		/// Java's reference, and the managed result goes back as a JNI boolean.
		/// </summary>
		static bool n_ContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ISessionStore __this = Java.Lang.Object.GetObject<ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ContainsSession (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='containsSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		public unsafe bool ContainsSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0)
		{
			// The descriptor takes one AxolotlAddress and returns a boolean.
			if (id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
				id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "containsSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Z");
			// The local reference is deleted in finally, so it is released even when the Java call
			// throws.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		#pragma warning disable 0169
		static Delegate cb_deleteAllSessions_Ljava_lang_String_;
		#pragma warning restore 0169
		IntPtr id_deleteAllSessions_Ljava_lang_String_;
		static Delegate GetDeleteAllSessions_Ljava_lang_String_Handler ()
		{
			if (cb_deleteAllSessions_Ljava_lang_String_ == null)
				cb_deleteAllSessions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteAllSessions_Ljava_lang_String_);
			return cb_deleteAllSessions_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is read into a managed string, and Java keeps ownership of the original
		/// reference.
		/// </summary>
		static void n_DeleteAllSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ISessionStore __this = Java.Lang.Object.GetObject<ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAllSessions (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='deleteAllSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe void DeleteAllSessions (string p0)
		{
			// '(Ljava/lang/String;)V' means one String argument and no result.
			if (id_deleteAllSessions_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteAllSessions_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteAllSessions", "(Ljava/lang/String;)V");
			// NewString builds a Java string from the managed one as a local reference, which this
			// method frees in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_deleteAllSessions_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		#pragma warning disable 0169
		static Delegate cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		#pragma warning restore 0169
		IntPtr id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static Delegate GetDeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			if (cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		/// <summary>
		/// Wraps the incoming address without taking ownership and forwards it to the managed
		/// DeleteSession.
		/// </summary>
		static void n_DeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ISessionStore __this = Java.Lang.Object.GetObject<ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteSession (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='deleteSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		public unsafe void DeleteSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0)
		{
			// The descriptor takes one AxolotlAddress and returns nothing; the marshalling matches
			// ContainsSession apart from the void call.
			if (id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
				id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "deleteSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		#pragma warning disable 0169
		static Delegate cb_getSubDeviceSessions_Ljava_lang_String_;
		#pragma warning restore 0169
		IntPtr id_getSubDeviceSessions_Ljava_lang_String_;
		static Delegate GetGetSubDeviceSessions_Ljava_lang_String_Handler ()
		{
			if (cb_getSubDeviceSessions_Ljava_lang_String_ == null)
				cb_getSubDeviceSessions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubDeviceSessions_Ljava_lang_String_);
			return cb_getSubDeviceSessions_Ljava_lang_String_;
		}

		/// <summary>
		/// JavaList turns the managed list into a Java list handle, a local reference that is
		/// returned to Java and owned by it from then on.
		/// </summary>
		static IntPtr n_GetSubDeviceSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ISessionStore __this = Java.Lang.Object.GetObject<ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.GetSubDeviceSessions (p0));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='getSubDeviceSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> GetSubDeviceSessions (string p0)
		{
			// The descriptor's result is a plain java.util.List with no element type, so the
			// Integer element type comes only from the wrapper below.
			if (id_getSubDeviceSessions_Ljava_lang_String_ == IntPtr.Zero)
				id_getSubDeviceSessions_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSubDeviceSessions", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// FromJniHandle with TransferLocalRef makes the returned list own the reference
				// from CallObjectMethod; its elements are Java Integer objects, not C# ints, and
				// the string argument is still freed in finally after the result is built.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSubDeviceSessions_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		#pragma warning disable 0169
		static Delegate cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		#pragma warning restore 0169
		IntPtr id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static Delegate GetLoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			if (cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		/// <summary>
		/// The loaded SessionRecord goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_LoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ISessionStore __this = Java.Lang.Object.GetObject<ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LoadSession (p0));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='loadSession' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		public unsafe global::Org.Taltavo.Libaxolotl.State.SessionRecord LoadSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0)
		{
			// The descriptor takes one AxolotlAddress and returns a SessionRecord object.
			if (id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
				id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "loadSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Lorg/taltavo/libaxolotl/state/SessionRecord;");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The managed SessionRecord wrapper takes over the reference Java returned, while
				// the address reference is freed in finally.
				return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SessionRecord> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		#pragma warning disable 0169
		static Delegate cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;
		#pragma warning restore 0169
		IntPtr id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;
		static Delegate GetStoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_Handler ()
		{
			if (cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ == null)
				cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_);
			return cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;
		}

		/// <summary>
		/// Both arguments are wrapped as managed peers without taking ownership, then passed to the
		/// managed StoreSession in the same order.
		/// </summary>
		static void n_StoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ISessionStore __this = Java.Lang.Object.GetObject<ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.State.SessionRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SessionRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSession (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SessionStore']/method[@name='storeSession' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.AxolotlAddress'] and parameter[2][@type='org.taltavo.libaxolotl.state.SessionRecord']]"
		public unsafe void StoreSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0, global::Org.Taltavo.Libaxolotl.State.SessionRecord p1)
		{
			// The descriptor takes an AxolotlAddress and then a SessionRecord and returns nothing;
			// slots 0 and 1 below must follow that order.
			if (id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ == IntPtr.Zero)
				id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ = JNIEnv.GetMethodID (class_ref, "storeSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;Lorg/taltavo/libaxolotl/state/SessionRecord;)V");
			// One local reference is created per argument, and both are deleted in finally after
			// the call.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}

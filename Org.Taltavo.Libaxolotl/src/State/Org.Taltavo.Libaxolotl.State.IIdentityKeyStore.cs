/*
 * Wraps a Java object that implements the IdentityKeyStore interface so managed code can use it
 * through IIdentityKeyStore, and holds the static callbacks through which Java reaches a managed
 * implementation of the same interface. The constructor validates the handle and keeps a global
 * reference to the object's runtime class. Each outgoing member resolves its Java method ID
 * against that class on first use, turns its arguments into local JNI references, calls through
 * JNI, and frees those references in a finally block. The incoming n_ callbacks work the other
 * way: they find the managed peer for the Java receiver, convert the arguments without taking
 * ownership, and forward to the managed member. Dispose releases the class reference before the
 * base object.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']"
	[Register ("org/taltavo/libaxolotl/state/IdentityKeyStore", DoNotGenerateAcw=true)]
	internal class IIdentityKeyStoreInvoker : Java.Lang.Object, IIdentityKeyStore {

		/// <summary>
		/// Resolved once when the type is initialized and used only by Validate to test the
		/// incoming object; method lookups use the per-instance class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/taltavo/libaxolotl/state/IdentityKeyStore");

		/// <summary>
		/// Global reference to the concrete class of the wrapped object, so method IDs are resolved
		/// against the class that actually implements the interface; it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs inside the base-constructor argument, so a handle of the wrong type throws
		/// before any wrapper state is set up or ownership is taken.
		/// </summary>
		public IIdentityKeyStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current native frame; it
			// is promoted to a global reference so later calls can use it, and the local one is
			// dropped at once so it does not occupy the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the instance's concrete class, not the interface class, to the base type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IIdentityKeyStoreInvoker); }
		}

		/// <summary>
		/// Returns the managed peer for a handle, typed as IIdentityKeyStore; transfer states
		/// whether the caller's reference is taken over.
		/// </summary>
		public static new IIdentityKeyStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IIdentityKeyStore> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// For example, a handle to a class that does not implement IdentityKeyStore produces
			// an InvalidCastException that names that object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.taltavo.libaxolotl.state.IdentityKeyStore"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the reset to zero keep a second Dispose from deleting the same global
			// reference twice; the base call then releases the object itself.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for Java-to-managed getIdentityKeyPair calls, built on first request
		/// by the handler below and then shared by all instances.
		/// </summary>
		static Delegate cb_getIdentityKeyPair;
		#pragma warning restore 0169
		/// <summary>
		/// Per-instance cache of the Java method ID; IntPtr.Zero means it has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_getIdentityKeyPair;
		static Delegate GetGetIdentityKeyPairHandler ()
		{
			if (cb_getIdentityKeyPair == null)
				cb_getIdentityKeyPair = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentityKeyPair);
			return cb_getIdentityKeyPair;
		}

		/// <summary>
		/// Entry point when Java calls getIdentityKeyPair on an object implemented in managed code:
		/// DoNotTransfer leaves the receiver reference with Java, and the result goes back as a new
		/// local reference that Java takes over.
		/// </summary>
		static IntPtr n_GetIdentityKeyPair (IntPtr jnienv, IntPtr native__this)
		{
			IIdentityKeyStore __this = Java.Lang.Object.GetObject<IIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IdentityKeyPair);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']/method[@name='getIdentityKeyPair' and count(parameter)=0]"
		public unsafe global::Org.Taltavo.Libaxolotl.IdentityKeyPair IdentityKeyPair {
			get {
				// The descriptor takes no arguments and returns an IdentityKeyPair object.
				if (id_getIdentityKeyPair == IntPtr.Zero)
					id_getIdentityKeyPair = JNIEnv.GetMethodID (class_ref, "getIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;");
				// TransferLocalRef hands the local reference returned by Java to the new wrapper,
				// which is why no DeleteLocalRef follows here.
				return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKeyPair> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIdentityKeyPair), JniHandleOwnership.TransferLocalRef);
			}
		}

		#pragma warning disable 0169
		static Delegate cb_getLocalRegistrationId;
		#pragma warning restore 0169
		IntPtr id_getLocalRegistrationId;
		static Delegate GetGetLocalRegistrationIdHandler ()
		{
			if (cb_getLocalRegistrationId == null)
				cb_getLocalRegistrationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLocalRegistrationId);
			return cb_getLocalRegistrationId;
		}

		/// <summary>
		/// An int crosses JNI by value, so only the receiver needs a lookup and no reference is
		/// made for the result.
		/// </summary>
		static int n_GetLocalRegistrationId (IntPtr jnienv, IntPtr native__this)
		{
			IIdentityKeyStore __this = Java.Lang.Object.GetObject<IIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LocalRegistrationId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']/method[@name='getLocalRegistrationId' and count(parameter)=0]"
		public unsafe int LocalRegistrationId {
			get {
				// '()I' means no arguments and a Java int result, read directly with
				// CallIntMethod.
				if (id_getLocalRegistrationId == IntPtr.Zero)
					id_getLocalRegistrationId = JNIEnv.GetMethodID (class_ref, "getLocalRegistrationId", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getLocalRegistrationId);
			}
		}

		#pragma warning disable 0169
		static Delegate cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		#pragma warning restore 0169
		IntPtr id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		static Delegate GetIsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler ()
		{
			if (cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == null)
				cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_);
			return cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		}

		/// <summary>
		/// Neither argument is taken over: the Java string is read into a managed string and the
		/// key is wrapped as its managed peer, then the managed bool goes back to Java as a JNI
		/// boolean.
		/// </summary>
		static bool n_IsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IIdentityKeyStore __this = Java.Lang.Object.GetObject<IIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsTrustedIdentity (p0, p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']/method[@name='isTrustedIdentity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.taltavo.libaxolotl.IdentityKey']]"
		public unsafe bool IsTrustedIdentity (string p0, global::Org.Taltavo.Libaxolotl.IdentityKey p1)
		{
			// The descriptor reads as a String argument and an IdentityKey argument with a boolean
			// (Z) result; the two slots filled below must follow that order.
			if (id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == IntPtr.Zero)
				id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNIEnv.GetMethodID (class_ref, "isTrustedIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)Z");
			// Both conversions create local references owned by this method; the finally block
			// deletes them whether the Java call returns or throws, so repeated calls do not fill
			// the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			try {
				// The argument array lives on the stack for this call only; slot 0 holds the name
				// string and slot 1 the key, in descriptor order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		#pragma warning disable 0169
		static Delegate cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		#pragma warning restore 0169
		IntPtr id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		static Delegate GetSaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler ()
		{
			if (cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == null)
				cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_);
			return cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		}

		/// <summary>
		/// Java-side saveIdentity entry; it converts arguments exactly as the trust check does but
		/// returns nothing.
		/// </summary>
		static void n_SaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IIdentityKeyStore __this = Java.Lang.Object.GetObject<IIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SaveIdentity (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='IdentityKeyStore']/method[@name='saveIdentity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.taltavo.libaxolotl.IdentityKey']]"
		public unsafe void SaveIdentity (string p0, global::Org.Taltavo.Libaxolotl.IdentityKey p1)
		{
			// Same marshalling as IsTrustedIdentity, but the descriptor ends in V, so
			// CallVoidMethod is used and no result comes back.
			if (id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == IntPtr.Zero)
				id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNIEnv.GetMethodID (class_ref, "saveIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}

/*
 * Wraps a Java object that implements org.taltavo.libaxolotl.state.AxolotlStore so managed code
 * can use it as an IAxolotlStore, and also carries the static callbacks that let Java call into a
 * managed IAxolotlStore. Each store operation appears in two halves: a public member that looks up
 * its Java method ID on first use and invokes the Java object over JNI, and a static n_ callback,
 * handed out as a cached delegate by its Get...Handler method, that turns incoming JNI handles
 * into managed objects and forwards to the managed implementation. The constructor checks the
 * handle's type and keeps a global reference to the object's runtime class, which every method-ID
 * lookup reads, so that reference must live until Dispose frees it. Local references made for
 * arguments are deleted as soon as each call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using Org.Taltavo.Libaxolotl;
using Java.Lang;

namespace Org.Taltavo.Libaxolotl.State {
    /// <summary>
    /// Binds this wrapper to the Java interface name; DoNotGenerateAcw stops the build from
    /// emitting a Java-side class for it, because it only wraps objects that already exist in Java.
    /// </summary>
    [global::Android.Runtime.Register ("org/taltavo/libaxolotl/state/AxolotlStore", DoNotGenerateAcw=true)]
    internal class IAxolotlStoreInvoker : global::Java.Lang.Object, global::Org.Taltavo.Libaxolotl.State.IAxolotlStore {
		/// <summary>
		/// Class reference for the interface itself, looked up once when this type is first used
		/// and read only by Validate to test incoming handles; being static, it is shared by every
		/// wrapper instance.
		/// </summary>
		static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("org/taltavo/libaxolotl/state/AxolotlStore");
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which can be any Java class
		/// implementing the interface; it is set once in the constructor and reset to IntPtr.Zero
		/// by Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs as the argument to the base constructor, so a handle of the wrong Java
		/// type throws before the base class takes it over and before any class reference is
		/// created.
		/// </summary>
		public IAxolotlStoreInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is only usable here because the base constructor has already stored it;
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			// Promoted to a global reference so the class stays usable across later calls and
			// threads, which the lazy method-ID lookups below rely on.
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists; deleting it
			// keeps the JNI local-reference table from filling up when many wrappers are built.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the wrapped object's own class, not the interface class, as the class this
		/// wrapper's members are bound to; after Dispose it yields IntPtr.Zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by naming this wrapper as the managed type tied to that class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IAxolotlStoreInvoker); }
		}

		/// <summary>
		/// Hides the base GetObject so a caller holding a raw handle gets back an IAxolotlStore;
		/// the base lookup does the work of finding or making the managed object, and transfer
		/// states how the handle's reference is owned afterwards.
		/// </summary>
		public static new global::Org.Taltavo.Libaxolotl.State.IAxolotlStore GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (handle, transfer);
		}

		/// <summary>
		/// Static so it can be called from the constructor's base-initializer, where no instance
		/// members exist yet.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf also accepts any subclass or implementing class. For example, a handle
			// to a java.lang.String fails here and throws with the message "Unable to convert
			// instance of type 'java.lang.String' to type
			// 'org.taltavo.libaxolotl.state.AxolotlStore'."
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.taltavo.libaxolotl.state.AxolotlStore"));
			// The handle is returned unchanged so it can flow straight into the base constructor.
			return handle;
		}

		/// <summary>
		/// Frees the class reference this instance owns before the base releases the object handle
		/// itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset below makes a second Dispose skip the delete
			// instead of freeing the same global reference twice.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			// Called last so the base still sees a live object while this wrapper's own reference
			// is released first.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Holds one delegate for the whole process, shared by all instances; it stays null until
		/// the handler is first requested.
		/// </summary>
		static Delegate cb_getIdentityKeyPair;
		/// <summary>
		/// Returns the delegate that routes a Java call of getIdentityKeyPair to
		/// n_GetIdentityKeyPair; it is built on the first request and reused afterwards.
		/// </summary>
		static Delegate GetGetIdentityKeyPairHandler ()
		{
			if (cb_getIdentityKeyPair == null)
				cb_getIdentityKeyPair = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentityKeyPair);
			return cb_getIdentityKeyPair;
		}

		/// <summary>
		/// Runs when Java calls getIdentityKeyPair on an object whose implementation is managed;
		/// jnienv and native__this are supplied by the JVM.
		/// </summary>
		static IntPtr n_GetIdentityKeyPair (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference with the JVM, which owns it for the
			// length of the native call, and yields the managed object bound to that Java object.
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed key pair is handed back as a new local reference, which the JVM takes
			// over when this callback returns.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.IdentityKeyPair);
		}
#pragma warning disable 0169
		/// <summary>
		/// Reading this property calls into Java on every access; nothing is cached except the
		/// method ID.
		/// </summary>
		public unsafe global::Org.Taltavo.Libaxolotl.IdentityKeyPair IdentityKeyPair {
			get {
				// A method ID stays valid while its class is loaded, so the lookup is paid once
				// per wrapper instance. The signature "()Lorg/taltavo/libaxolotl/IdentityKeyPair;"
				// reads as no parameters, returning an IdentityKeyPair object.
				if (id_getIdentityKeyPair == IntPtr.Zero)
					id_getIdentityKeyPair = JNIEnv.GetMethodID (class_ref, "getIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// managed wrapper, so this code neither deletes it nor leaks it.
				return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKeyPair> (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getIdentityKeyPair), JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0169
		/// <summary>
		/// Per-instance cache for the method ID; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getIdentityKeyPair;

		static Delegate cb_getLocalRegistrationId;
		/// <summary>
		/// Same lazy pattern as the identity key pair handler, but the delegate returns int, since
		/// the Java method returns a primitive.
		/// </summary>
		static Delegate GetGetLocalRegistrationIdHandler ()
		{
			if (cb_getLocalRegistrationId == null)
				cb_getLocalRegistrationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLocalRegistrationId);
			return cb_getLocalRegistrationId;
		}

		/// <summary>
		/// A primitive int needs no reference conversion, so the managed value is returned straight
		/// to the JVM.
		/// </summary>
		static int n_GetLocalRegistrationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LocalRegistrationId;
		}
#pragma warning disable 0169
		public unsafe int LocalRegistrationId {
			get {
				// "()I" is the JNI signature for a method taking nothing and returning int.
				if (id_getLocalRegistrationId == IntPtr.Zero)
					id_getLocalRegistrationId = JNIEnv.GetMethodID (class_ref, "getLocalRegistrationId", "()I");
				// CallIntMethod returns the Java int directly, so there is no reference to own or
				// free.
				return global::Android.Runtime.JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getLocalRegistrationId);
			}
		}
#pragma warning restore 0169
		IntPtr id_getLocalRegistrationId;

		static Delegate cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		/// <summary>
		/// Delegate for isTrustedIdentity; its Func type lists four handles in and a bool out,
		/// matching a Java method that takes a String and an IdentityKey.
		/// </summary>
		static Delegate GetIsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler ()
		{
			if (cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == null)
				cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_);
			return cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		}

		/// <summary>
		/// native_p0 and native_p1 are references owned by the JVM for this call, so both are read
		/// with DoNotTransfer and never deleted here.
		/// </summary>
		static bool n_IsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string, so p0 does not depend on
			// native_p0 after this line.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The result is whatever the managed implementation decides; this callback adds no
			// checks of its own.
			bool __ret = __this.IsTrustedIdentity (p0, p1);
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Converts both arguments to JNI references, calls the Java method, then frees those
		/// references.
		/// </summary>
		public unsafe bool IsTrustedIdentity (string p0, global::Org.Taltavo.Libaxolotl.IdentityKey p1)
		{
			// "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)Z" means a String and an
			// IdentityKey in, boolean out; the name and signature must match the Java interface
			// exactly or the lookup fails.
			if (id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == IntPtr.Zero)
				id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNIEnv.GetMethodID (class_ref, "isTrustedIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)Z");
			// NewString makes a Java string from p0 as a new local reference, which this method
			// owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// ToLocalJniHandle gives a fresh local reference to the Java object behind p1, also
			// owned by this method.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_, new JValue (native_p0), new JValue (native_p1));
			// The deletes come after the call because both references must stay valid while Java
			// runs; skipping them would leave local references piling up when this is called in a
			// loop.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}
#pragma warning restore 0169
		IntPtr id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;

		static Delegate cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		/// <summary>
		/// Delegate for saveIdentity; it is an Action because the Java method returns void.
		/// </summary>
		static Delegate GetSaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler ()
		{
			if (cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == null)
				cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_);
			return cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		}

		static void n_SaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversions as the trust check: the name is copied into a managed string and
			// the key is looked up as its managed wrapper.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Nothing is returned to Java, so no local reference is created on the way back.
			__this.SaveIdentity (p0, p1);
		}
#pragma warning disable 0169
		/// <summary>
		/// Sends a name and an identity key to the Java store; it follows the same create, call and
		/// delete order as IsTrustedIdentity.
		/// </summary>
		public unsafe void SaveIdentity (string p0, global::Org.Taltavo.Libaxolotl.IdentityKey p1)
		{
			if (id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == IntPtr.Zero)
				id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNIEnv.GetMethodID (class_ref, "saveIdentity", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/IdentityKey;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_, new JValue (native_p0), new JValue (native_p1));
			// Both local references are released only after the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}
#pragma warning restore 0169
		IntPtr id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;

		static Delegate cb_containsPreKey_I;
		static Delegate GetContainsPreKey_IHandler ()
		{
			// The Func carries an int parameter, matching the single primitive argument of
			// containsPreKey.
			if (cb_containsPreKey_I == null)
				cb_containsPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsPreKey_I);
			return cb_containsPreKey_I;
		}

		/// <summary>
		/// The pre-key ID arrives as a plain int, so only the target object needs converting.
		/// </summary>
		static bool n_ContainsPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContainsPreKey (p0);
		}
#pragma warning disable 0169
		public unsafe bool ContainsPreKey (int p0)
		{
			// "(I)Z" is one int in, boolean out.
			if (id_containsPreKey_I == IntPtr.Zero)
				id_containsPreKey_I = JNIEnv.GetMethodID (class_ref, "containsPreKey", "(I)Z");
			// The int goes by value inside a JValue, so this method creates no references and
			// frees none.
			bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_containsPreKey_I, new JValue (p0));
			return __ret;
		}
#pragma warning restore 0169
		IntPtr id_containsPreKey_I;

		static Delegate cb_loadPreKey_I;
		static Delegate GetLoadPreKey_IHandler ()
		{
			if (cb_loadPreKey_I == null)
				cb_loadPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadPreKey_I);
			return cb_loadPreKey_I;
		}

		/// <summary>
		/// The record from the managed store is handed back as a new local reference for the JVM to
		/// take over.
		/// </summary>
		static IntPtr n_LoadPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LoadPreKey (p0));
		}
#pragma warning disable 0169
		/// <summary>
		/// Returns the Java store's record for the given pre-key ID as a managed PreKeyRecord
		/// wrapper.
		/// </summary>
		public unsafe global::Org.Taltavo.Libaxolotl.State.PreKeyRecord LoadPreKey (int p0)
		{
			if (id_loadPreKey_I == IntPtr.Zero)
				id_loadPreKey_I = JNIEnv.GetMethodID (class_ref, "loadPreKey", "(I)Lorg/taltavo/libaxolotl/state/PreKeyRecord;");
			// The returned local reference is owned by the wrapper through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord> (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_loadPreKey_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}
#pragma warning restore 0169
		IntPtr id_loadPreKey_I;

		static Delegate cb_removePreKey_I;
		static Delegate GetRemovePreKey_IHandler ()
		{
			if (cb_removePreKey_I == null)
				cb_removePreKey_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemovePreKey_I);
			return cb_removePreKey_I;
		}

		/// <summary>
		/// Forwards the ID unchanged; any failure in the managed store comes from that
		/// implementation.
		/// </summary>
		static void n_RemovePreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemovePreKey (p0);
		}
#pragma warning disable 0169
		/// <summary>
		/// "(I)V" is one int in, nothing out, so the call has no result to convert.
		/// </summary>
		public unsafe void RemovePreKey (int p0)
		{
			if (id_removePreKey_I == IntPtr.Zero)
				id_removePreKey_I = JNIEnv.GetMethodID (class_ref, "removePreKey", "(I)V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_removePreKey_I, new JValue (p0));
		}
#pragma warning restore 0169
		IntPtr id_removePreKey_I;

		static Delegate cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;
		static Delegate GetStorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_Handler ()
		{
			if (cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ == null)
				cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_);
			return cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;
		}

		static void n_StorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the record needs a managed wrapper; the int ID is already usable as it stands.
			global::Org.Taltavo.Libaxolotl.State.PreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StorePreKey (p0, p1);
		}
#pragma warning disable 0169
		/// <summary>
		/// Stores a pre-key record under the given ID in the Java store.
		/// </summary>
		public unsafe void StorePreKey (int p0, global::Org.Taltavo.Libaxolotl.State.PreKeyRecord p1)
		{
			if (id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ == IntPtr.Zero)
				id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ = JNIEnv.GetMethodID (class_ref, "storePreKey", "(ILorg/taltavo/libaxolotl/state/PreKeyRecord;)V");
			// Only the record needs a reference; p0 travels by value.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_, new JValue (p0), new JValue (native_p1));
			// Freed after the call, for the same reason as in the other methods that pass objects.
			JNIEnv.DeleteLocalRef (native_p1);
		}
#pragma warning restore 0169
		IntPtr id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;

		static Delegate cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static Delegate GetContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			if (cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		static bool n_ContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The address is an object, so it is looked up as its managed wrapper without taking
			// ownership.
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ContainsSession (p0);
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Asks the Java store whether it holds a session for the given address.
		/// </summary>
		public unsafe bool ContainsSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0)
		{
			if (id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
				id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "containsSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Z");
			// A local reference to the address is made for the call and freed right after it.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			// The boolean is read before the return so the reference can be freed first.
			return __ret;
		}
#pragma warning restore 0169
		IntPtr id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;

		static Delegate cb_deleteAllSessions_Ljava_lang_String_;
		static Delegate GetDeleteAllSessions_Ljava_lang_String_Handler ()
		{
			if (cb_deleteAllSessions_Ljava_lang_String_ == null)
				cb_deleteAllSessions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteAllSessions_Ljava_lang_String_);
			return cb_deleteAllSessions_Ljava_lang_String_;
		}

		/// <summary>
		/// Takes a single string argument, the same kind that deleteAllSessions expects on the Java
		/// side.
		/// </summary>
		static void n_DeleteAllSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copied to a managed string before the managed store is called.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAllSessions (p0);
		}
#pragma warning disable 0169
		/// <summary>
		/// Passes one string to the Java store; what is deleted is decided entirely by the Java
		/// implementation.
		/// </summary>
		public unsafe void DeleteAllSessions (string p0)
		{
			if (id_deleteAllSessions_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteAllSessions_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteAllSessions", "(Ljava/lang/String;)V");
			// The Java string made here is this method's own local reference and is deleted after
			// the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_deleteAllSessions_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}
#pragma warning restore 0169
		IntPtr id_deleteAllSessions_Ljava_lang_String_;

		static Delegate cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static Delegate GetDeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			if (cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		static void n_DeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converted with DoNotTransfer because the JVM still owns native_p0.
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteSession (p0);
		}
#pragma warning disable 0169
		/// <summary>
		/// Passes one address to the Java store's deleteSession.
		/// </summary>
		public unsafe void DeleteSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0)
		{
			if (id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
				id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "deleteSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_, new JValue (native_p0));
			// The address reference is released once Java has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}
#pragma warning restore 0169
		IntPtr id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;

		static Delegate cb_getSubDeviceSessions_Ljava_lang_String_;
		static Delegate GetGetSubDeviceSessions_Ljava_lang_String_Handler ()
		{
			if (cb_getSubDeviceSessions_Ljava_lang_String_ == null)
				cb_getSubDeviceSessions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubDeviceSessions_Ljava_lang_String_);
			return cb_getSubDeviceSessions_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns the managed result to Java as a Java list handle.
		/// </summary>
		static IntPtr n_GetSubDeviceSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// JavaList.ToLocalJniHandle turns the managed IList into a local reference to a Java
			// list for the JVM to take over.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.GetSubDeviceSessions (p0));
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// The result holds boxed Java.Lang.Integer objects rather than int, because it is a
		/// wrapped java.util.List.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> GetSubDeviceSessions (string p0)
		{
			if (id_getSubDeviceSessions_Ljava_lang_String_ == IntPtr.Zero)
				id_getSubDeviceSessions_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSubDeviceSessions", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// FromJniHandle wraps the returned Java list and, with TransferLocalRef, takes over
			// its local reference.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> __ret = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getSubDeviceSessions_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The string argument is freed only after the list has been wrapped, since the call
			// had to complete first.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
#pragma warning restore 0169
		IntPtr id_getSubDeviceSessions_Ljava_lang_String_;

		static Delegate cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static Delegate GetLoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			if (cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		static IntPtr n_LoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The session record from the managed store goes back to Java as a new local
			// reference.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LoadSession (p0));
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Looks up the Java store's session record for an address and returns it wrapped as a
		/// SessionRecord.
		/// </summary>
		public unsafe global::Org.Taltavo.Libaxolotl.State.SessionRecord LoadSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0)
		{
			if (id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
				id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "loadSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;)Lorg/taltavo/libaxolotl/state/SessionRecord;");
			// The address reference must outlive the call, so it is freed only after the result is
			// wrapped.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			// TransferLocalRef gives ownership of the returned reference to the new managed
			// wrapper.
			global::Org.Taltavo.Libaxolotl.State.SessionRecord __ret = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SessionRecord> (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
#pragma warning restore 0169
		IntPtr id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;

		static Delegate cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;
		static Delegate GetStoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_Handler ()
		{
			if (cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ == null)
				cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_);
			return cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;
		}

		/// <summary>
		/// Both arguments are objects, so each is converted to its managed wrapper before
		/// forwarding.
		/// </summary>
		static void n_StoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.State.SessionRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SessionRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSession (p0, p1);
		}
#pragma warning disable 0169
		/// <summary>
		/// Sends an address and a session record to the Java store's storeSession.
		/// </summary>
		public unsafe void StoreSession (global::Org.Taltavo.Libaxolotl.AxolotlAddress p0, global::Org.Taltavo.Libaxolotl.State.SessionRecord p1)
		{
			if (id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ == IntPtr.Zero)
				id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ = JNIEnv.GetMethodID (class_ref, "storeSession", "(Lorg/taltavo/libaxolotl/AxolotlAddress;Lorg/taltavo/libaxolotl/state/SessionRecord;)V");
			// Two local references are made here and both are deleted after CallVoidMethod
			// returns.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_, new JValue (native_p0), new JValue (native_p1));
			// Deleting these frees only the references, not the Java objects, which p0 and p1
			// still hold.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}
#pragma warning restore 0169
		IntPtr id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;

		static Delegate cb_containsSignedPreKey_I;
		static Delegate GetContainsSignedPreKey_IHandler ()
		{
			if (cb_containsSignedPreKey_I == null)
				cb_containsSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsSignedPreKey_I);
			return cb_containsSignedPreKey_I;
		}

		/// <summary>
		/// The signed pre-key ID arrives as an int, needing no conversion.
		/// </summary>
		static bool n_ContainsSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContainsSignedPreKey (p0);
		}
#pragma warning disable 0169
		/// <summary>
		/// Same shape as ContainsPreKey, but aimed at the signed pre-key entries of the Java store.
		/// </summary>
		public unsafe bool ContainsSignedPreKey (int p0)
		{
			if (id_containsSignedPreKey_I == IntPtr.Zero)
				id_containsSignedPreKey_I = JNIEnv.GetMethodID (class_ref, "containsSignedPreKey", "(I)Z");
			// The boolean result is returned directly, since no local reference needs freeing
			// afterwards.
			return global::Android.Runtime.JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_containsSignedPreKey_I, new JValue (p0));
		}
#pragma warning restore 0169
		IntPtr id_containsSignedPreKey_I;

		static Delegate cb_loadSignedPreKey_I;
		static Delegate GetLoadSignedPreKey_IHandler ()
		{
			if (cb_loadSignedPreKey_I == null)
				cb_loadSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadSignedPreKey_I);
			return cb_loadSignedPreKey_I;
		}

		/// <summary>
		/// Converts the managed signed pre-key record into a local reference for the JVM.
		/// </summary>
		static IntPtr n_LoadSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LoadSignedPreKey (p0));
		}
#pragma warning disable 0169
		/// <summary>
		/// Returns the signed pre-key record for an ID as a managed SignedPreKeyRecord wrapper.
		/// </summary>
		public unsafe global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord LoadSignedPreKey (int p0)
		{
			if (id_loadSignedPreKey_I == IntPtr.Zero)
				id_loadSignedPreKey_I = JNIEnv.GetMethodID (class_ref, "loadSignedPreKey", "(I)Lorg/taltavo/libaxolotl/state/SignedPreKeyRecord;");
			// The wrapper takes over the returned local reference through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_loadSignedPreKey_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}
#pragma warning restore 0169
		IntPtr id_loadSignedPreKey_I;

		static Delegate cb_loadSignedPreKeys;
		static Delegate GetLoadSignedPreKeysHandler ()
		{
			if (cb_loadSignedPreKeys == null)
				cb_loadSignedPreKeys = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoadSignedPreKeys);
			return cb_loadSignedPreKeys;
		}

		/// <summary>
		/// Takes no arguments apart from the target object and returns the managed list converted
		/// to a Java list.
		/// </summary>
		static IntPtr n_LoadSignedPreKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.ToLocalJniHandle (__this.LoadSignedPreKeys ());
		}
#pragma warning disable 0169
		/// <summary>
		/// Returns every signed pre-key record the Java store gives back, wrapped as a managed
		/// list.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> LoadSignedPreKeys ()
		{
			if (id_loadSignedPreKeys == IntPtr.Zero)
				id_loadSignedPreKeys = JNIEnv.GetMethodID (class_ref, "loadSignedPreKeys", "()Ljava/util/List;");
			// "()Ljava/util/List;" means no parameters and a List result; the list's local
			// reference passes to the JavaList wrapper.
			return global::Android.Runtime.JavaList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_loadSignedPreKeys), JniHandleOwnership.TransferLocalRef);
		}
#pragma warning restore 0169
		IntPtr id_loadSignedPreKeys;

		static Delegate cb_removeSignedPreKey_I;
		static Delegate GetRemoveSignedPreKey_IHandler ()
		{
			if (cb_removeSignedPreKey_I == null)
				cb_removeSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemoveSignedPreKey_I);
			return cb_removeSignedPreKey_I;
		}

		/// <summary>
		/// Forwards the int ID to the managed store's RemoveSignedPreKey.
		/// </summary>
		static void n_RemoveSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveSignedPreKey (p0);
		}
#pragma warning disable 0169
		/// <summary>
		/// Calls the Java removeSignedPreKey with the ID passed by value.
		/// </summary>
		public unsafe void RemoveSignedPreKey (int p0)
		{
			if (id_removeSignedPreKey_I == IntPtr.Zero)
				id_removeSignedPreKey_I = JNIEnv.GetMethodID (class_ref, "removeSignedPreKey", "(I)V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_removeSignedPreKey_I, new JValue (p0));
		}
#pragma warning restore 0169
		IntPtr id_removeSignedPreKey_I;

		static Delegate cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;
		static Delegate GetStoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_Handler ()
		{
			if (cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ == null)
				cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_);
			return cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;
		}

		/// <summary>
		/// Like the pre-key store callback: the int goes through unchanged and the record is
		/// wrapped with DoNotTransfer.
		/// </summary>
		static void n_StoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.IAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.IAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSignedPreKey (p0, p1);
		}
#pragma warning disable 0169
		/// <summary>
		/// Stores a signed pre-key record under an ID; it is the last of the store operations and
		/// follows the same order as StorePreKey.
		/// </summary>
		public unsafe void StoreSignedPreKey (int p0, global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord p1)
		{
			if (id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ == IntPtr.Zero)
				id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ = JNIEnv.GetMethodID (class_ref, "storeSignedPreKey", "(ILorg/taltavo/libaxolotl/state/SignedPreKeyRecord;)V");
			// Only the record becomes a local reference; the ID is sent as a plain int.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_, new JValue (p0), new JValue (native_p1));
			// Freed after Java returns, which keeps every method in this class from leaving local
			// references behind on a normal return.
			JNIEnv.DeleteLocalRef (native_p1);
		}
#pragma warning restore 0169
		IntPtr id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;

	} // AxolotlStore

}

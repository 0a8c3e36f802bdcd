/*
 * Exposes the Java in-memory store class of the libaxolotl library to C#, and lets Java call back
 * into C# code for each of its store operations. Calls from C# to Java go through members such as
 * IdentityKeyPair, LocalRegistrationId and LoadSignedPreKeys: each looks up a JNI method ID once,
 * calls the Java method on Handle and wraps the returned reference as a managed object. Calls from
 * Java to C# go through the Get...Handler connectors named in Register attributes: each builds and
 * caches a delegate around a static n_ method, which finds the managed instance from the raw this
 * pointer, converts every JNI argument, calls the managed member of the same name and converts any
 * result back to a JNI handle. The class handle, method IDs and delegates are static, so all
 * instances share them, and each is filled on first use.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State.Impl {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/state/impl/InMemoryAxolotlStore", DoNotGenerateAcw=true)]
	public partial class InMemoryAxolotlStore : global::Java.Lang.Object, global::Org.Taltavo.Libaxolotl.State.IAxolotlStore {
		/// <summary>
		/// Cached reference to the Java class. It is IntPtr.Zero until class_ref is first read, and
		/// every later JNI lookup in this class reuses it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNIEnv.FindClass does the class lookup only while java_class_handle is still zero and
		/// stores the result through the ref argument, so only the first read pays for the lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/state/impl/InMemoryAxolotlStore", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType by the member bodies below. When the object's runtime type is
		/// not exactly ThresholdType, the Java call is sent non-virtually to this class instead of
		/// being dispatched virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() against this value. Equality means the object is exactly
		/// this binding type and has no managed subclass, so a normal virtual Java call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (InMemoryAxolotlStore); }
		}

		/// <summary>
		/// Wraps an existing Java object reference. transfer decides who owns that JNI reference
		/// afterwards: with TransferLocalRef the wrapper takes it over, and with DoNotTransfer it
		/// stays with the caller.
		/// </summary>
		protected InMemoryAxolotlStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lorg_taltavo_libaxolotl_IdentityKeyPair_I;

		/// <summary>
		/// Delegate handed to the runtime for getIdentityKeyPair. It is null until
		/// GetGetIdentityKeyPairHandler first runs, and that same instance is returned on every
		/// later call.
		/// </summary>
		static Delegate cb_getIdentityKeyPair;
		/// <summary>
		/// JNI method ID for getIdentityKeyPair, resolved against class_ref the first time the
		/// IdentityKeyPair getter runs.
		/// </summary>
		static IntPtr id_getIdentityKeyPair;

		/// <summary>
		/// Connector named in the Register attribute of IdentityKeyPair, used when Java must route
		/// getIdentityKeyPair to managed code. JNINativeWrapper.CreateDelegate wraps
		/// n_GetIdentityKeyPair so that a managed exception is passed on to Java rather than
		/// unwinding through native frames.
		/// </summary>
		static Delegate GetGetIdentityKeyPairHandler ()
		{
			if (cb_getIdentityKeyPair == null)
				cb_getIdentityKeyPair = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentityKeyPair);
			return cb_getIdentityKeyPair;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java this reference. DoNotTransfer
		/// leaves that borrowed reference owned by Java, and ToLocalJniHandle returns the result as
		/// a new local reference that Java takes over.
		/// </summary>
		static IntPtr n_GetIdentityKeyPair (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IdentityKeyPair);
		}

		public virtual unsafe global::Org.Taltavo.Libaxolotl.IdentityKeyPair IdentityKeyPair {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='getIdentityKeyPair' and count(parameter)=0]"
			[Register ("getIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;", "GetGetIdentityKeyPairHandler")]
			get {
				// The method ID is looked up once and then cached, so only the first read of this
				// property makes the extra JNI lookup.
				if (id_getIdentityKeyPair == IntPtr.Zero)
					id_getIdentityKeyPair = JNIEnv.GetMethodID (class_ref, "getIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;");
				try {

					// For an exact type match, a virtual Java call is used. A managed subclass
					// instead gets a non-virtual call to ThresholdClass's own implementation,
					// because a virtual call could land in a Java override that calls back into
					// the subclass's C# override and then back here without end. TransferLocalRef
					// hands the returned local reference to the new wrapper.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKeyPair> (JNIEnv.CallObjectMethod  (Handle, id_getIdentityKeyPair), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKeyPair> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLocalRegistrationId. It is created once by
		/// GetGetLocalRegistrationIdHandler and reused after that.
		/// </summary>
		static Delegate cb_getLocalRegistrationId;
		/// <summary>
		/// JNI method ID for getLocalRegistrationId, filled on the first read of
		/// LocalRegistrationId.
		/// </summary>
		static IntPtr id_getLocalRegistrationId;

		/// <summary>
		/// Connector for getLocalRegistrationId. The delegate type Func&lt;IntPtr, IntPtr, int&gt;
		/// matches the JNI shape (environment, this) returning a Java int.
		/// </summary>
		static Delegate GetGetLocalRegistrationIdHandler ()
		{
			if (cb_getLocalRegistrationId == null)
				cb_getLocalRegistrationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLocalRegistrationId);
			return cb_getLocalRegistrationId;
		}

		/// <summary>
		/// The result crosses JNI as a plain int, so no handle conversion is needed, unlike
		/// n_GetIdentityKeyPair.
		/// </summary>
		static int n_GetLocalRegistrationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LocalRegistrationId;
		}

		public virtual unsafe int LocalRegistrationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='getLocalRegistrationId' and count(parameter)=0]"
			[Register ("getLocalRegistrationId", "()I", "GetGetLocalRegistrationIdHandler")]
			get {
				// The ID is resolved once on first read, just as id_getIdentityKeyPair is.
				if (id_getLocalRegistrationId == IntPtr.Zero)
					id_getLocalRegistrationId = JNIEnv.GetMethodID (class_ref, "getLocalRegistrationId", "()I");
				try {

					// Follows the same exact-type rule as IdentityKeyPair, using the int-returning
					// JNI call variants, so no wrapping or reference ownership is involved.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getLocalRegistrationId);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocalRegistrationId", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_containsPreKey_I;
		static IntPtr id_containsPreKey_I;

		static Delegate GetContainsPreKey_IHandler ()
		{
			// Built on first request and then cached. Func<IntPtr, IntPtr, int, bool> matches
			// (environment, this, int key id) returning a Java boolean.
			if (cb_containsPreKey_I == null)
				cb_containsPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsPreKey_I);
			return cb_containsPreKey_I;
		}

		/// <summary>
		/// The int key id arrives by value and needs no conversion. The answer comes from the
		/// managed ContainsPreKey member, and its bool goes straight back to Java.
		/// </summary>
		static bool n_ContainsPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ContainsPreKey (p0);
			return __ret;
		}

		static Delegate cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static IntPtr id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;

		static Delegate GetContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			// Three IntPtr inputs, because the AxolotlAddress argument arrives as a JNI object
			// reference rather than a value.
			if (cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		/// <summary>
		/// The address is a borrowed reference from the Java caller, so it is wrapped with
		/// DoNotTransfer and Java remains responsible for releasing it.
		/// </summary>
		static bool n_ContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ContainsSession (p0);
			return __ret;
		}

		static Delegate cb_containsSignedPreKey_I;
		static IntPtr id_containsSignedPreKey_I;

		static Delegate GetContainsSignedPreKey_IHandler ()
		{
			// Same delegate shape as containsPreKey, since both take an int id and return a
			// boolean.
			if (cb_containsSignedPreKey_I == null)
				cb_containsSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsSignedPreKey_I);
			return cb_containsSignedPreKey_I;
		}

		/// <summary>
		/// Same path as n_ContainsPreKey_I, except that the question goes to the managed
		/// ContainsSignedPreKey member.
		/// </summary>
		static bool n_ContainsSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ContainsSignedPreKey (p0);
			return __ret;
		}

		static Delegate cb_deleteAllSessions_Ljava_lang_String_;
		static IntPtr id_deleteAllSessions_Ljava_lang_String_;

		static Delegate GetDeleteAllSessions_Ljava_lang_String_Handler ()
		{
			// deleteAllSessions returns void in Java, so the connector wraps an Action instead of
			// a Func.
			if (cb_deleteAllSessions_Ljava_lang_String_ == null)
				cb_deleteAllSessions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteAllSessions_Ljava_lang_String_);
			return cb_deleteAllSessions_Ljava_lang_String_;
		}

		/// <summary>
		/// JNIEnv.GetString turns the borrowed java.lang.String reference into a managed string.
		/// With DoNotTransfer the Java reference is not released here.
		/// </summary>
		static void n_DeleteAllSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAllSessions (p0);
		}

		static Delegate cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static IntPtr id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;

		static Delegate GetDeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			// A void method with one object argument, so an Action over (environment, this,
			// address) is used.
			if (cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		/// <summary>
		/// The address is wrapped without taking ownership before DeleteSession runs, and nothing
		/// is returned to Java.
		/// </summary>
		static void n_DeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteSession (p0);
		}

		static Delegate cb_getSubDeviceSessions_Ljava_lang_String_;
		static IntPtr id_getSubDeviceSessions_Ljava_lang_String_;

		static Delegate GetGetSubDeviceSessions_Ljava_lang_String_Handler ()
		{
			// Returns a java.util.List handle, so the delegate's result type is IntPtr.
			if (cb_getSubDeviceSessions_Ljava_lang_String_ == null)
				cb_getSubDeviceSessions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubDeviceSessions_Ljava_lang_String_);
			return cb_getSubDeviceSessions_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument is converted first. JavaList&lt;Integer&gt;.ToLocalJniHandle then
		/// turns the managed list returned by GetSubDeviceSessions into a java.util.List local
		/// reference, so Java receives a list object it can use.
		/// </summary>
		static IntPtr n_GetSubDeviceSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.GetSubDeviceSessions (p0));
			return __ret;
		}

		static Delegate cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		static IntPtr id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;

		static Delegate GetIsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler ()
		{
			// Four IntPtr parameters: environment, this, the name string and the IdentityKey
			// reference, with a boolean result.
			if (cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == null)
				cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_);
			return cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		}

		/// <summary>
		/// Both arguments are borrowed from Java. The name is converted to a managed string and the
		/// IdentityKey is wrapped with DoNotTransfer before IsTrustedIdentity gives its answer.
		/// </summary>
		static bool n_IsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsTrustedIdentity (p0, p1);
			return __ret;
		}

		static Delegate cb_loadPreKey_I;
		static IntPtr id_loadPreKey_I;

		static Delegate GetLoadPreKey_IHandler ()
		{
			// Takes an int id and returns an object reference, which gives the Func<IntPtr,
			// IntPtr, int, IntPtr> shape.
			if (cb_loadPreKey_I == null)
				cb_loadPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadPreKey_I);
			return cb_loadPreKey_I;
		}

		/// <summary>
		/// ToLocalJniHandle creates a new local reference for the record that LoadPreKey returns,
		/// and the Java caller takes that reference over.
		/// </summary>
		static IntPtr n_LoadPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LoadPreKey (p0));
		}

		static Delegate cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static IntPtr id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;

		static Delegate GetLoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			// An object argument in and an object reference out, so every parameter and the result
			// are IntPtr.
			if (cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		/// <summary>
		/// The address is wrapped without taking ownership, and the record from LoadSession is
		/// returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_LoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LoadSession (p0));
			return __ret;
		}

		static Delegate cb_loadSignedPreKey_I;
		static IntPtr id_loadSignedPreKey_I;

		static Delegate GetLoadSignedPreKey_IHandler ()
		{
			// Same delegate shape as loadPreKey: an int id in and an object reference out.
			if (cb_loadSignedPreKey_I == null)
				cb_loadSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadSignedPreKey_I);
			return cb_loadSignedPreKey_I;
		}

		/// <summary>
		/// Follows the n_LoadPreKey_I path but asks LoadSignedPreKey for the record.
		/// </summary>
		static IntPtr n_LoadSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LoadSignedPreKey (p0));
		}

		static Delegate cb_loadSignedPreKeys;
		static IntPtr id_loadSignedPreKeys;

		static Delegate GetLoadSignedPreKeysHandler ()
		{
			// Takes no arguments beyond the environment and this, and returns a java.util.List
			// handle.
			if (cb_loadSignedPreKeys == null)
				cb_loadSignedPreKeys = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoadSignedPreKeys);
			return cb_loadSignedPreKeys;
		}

		/// <summary>
		/// JavaList&lt;SignedPreKeyRecord&gt;.ToLocalJniHandle turns the managed list into a
		/// java.util.List local reference before it goes back to Java.
		/// </summary>
		static IntPtr n_LoadSignedPreKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.ToLocalJniHandle (__this.LoadSignedPreKeys ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state.impl']/class[@name='InMemoryAxolotlStore']/method[@name='loadSignedPreKeys' and count(parameter)=0]"
		[Register ("loadSignedPreKeys", "()Ljava/util/List;", "GetLoadSignedPreKeysHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> LoadSignedPreKeys ()
		{
			// The method ID is cached after the first call, as in the property getters above.
			if (id_loadSignedPreKeys == IntPtr.Zero)
				id_loadSignedPreKeys = JNIEnv.GetMethodID (class_ref, "loadSignedPreKeys", "()Ljava/util/List;");
			try {

				// Uses the same exact-type rule as IdentityKeyPair. FromJniHandle with
				// TransferLocalRef takes over the returned local reference and presents the Java
				// list to C# as an IList backed by that list object.
				if (((object) this).GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_loadSignedPreKeys), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadSignedPreKeys", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_removePreKey_I;
		static IntPtr id_removePreKey_I;

		static Delegate GetRemovePreKey_IHandler ()
		{
			// removePreKey returns void and takes an int, so an Action<IntPtr, IntPtr, int> is
			// used.
			if (cb_removePreKey_I == null)
				cb_removePreKey_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemovePreKey_I);
			return cb_removePreKey_I;
		}

		/// <summary>
		/// The id is passed unchanged to the managed RemovePreKey, and nothing is returned.
		/// </summary>
		static void n_RemovePreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemovePreKey (p0);
		}

		static Delegate cb_removeSignedPreKey_I;
		static IntPtr id_removeSignedPreKey_I;

		static Delegate GetRemoveSignedPreKey_IHandler ()
		{
			// Same shape as the removePreKey connector, cached in its own field.
			if (cb_removeSignedPreKey_I == null)
				cb_removeSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemoveSignedPreKey_I);
			return cb_removeSignedPreKey_I;
		}

		/// <summary>
		/// Passes the int id to RemoveSignedPreKey, just as n_RemovePreKey_I does.
		/// </summary>
		static void n_RemoveSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveSignedPreKey (p0);
		}

		static Delegate cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		static IntPtr id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;

		static Delegate GetSaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler ()
		{
			// A void method taking a string and an IdentityKey, so an Action with four IntPtr
			// parameters is used.
			if (cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == null)
				cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_);
			return cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		}

		/// <summary>
		/// The name is converted with GetString and the key is wrapped with DoNotTransfer. Both
		/// Java references stay owned by the caller while SaveIdentity runs.
		/// </summary>
		static void n_SaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SaveIdentity (p0, p1);
		}

		static Delegate cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;
		static IntPtr id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;

		static Delegate GetStorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_Handler ()
		{
			// Takes an int id followed by an object reference, which is why the parameter list
			// mixes int and IntPtr.
			if (cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ == null)
				cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_);
			return cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;
		}

		/// <summary>
		/// The int id passes through as is, while the PreKeyRecord reference is wrapped without
		/// taking ownership before StorePreKey receives both.
		/// </summary>
		static void n_StorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.State.PreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StorePreKey (p0, p1);
		}

		static Delegate cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;
		static IntPtr id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;

		static Delegate GetStoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_Handler ()
		{
			// Takes two object references and returns void, so an Action with four IntPtr
			// parameters is used.
			if (cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ == null)
				cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_);
			return cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;
		}

		/// <summary>
		/// Both the address and the SessionRecord are borrowed references wrapped with
		/// DoNotTransfer, and StoreSession is then called with them in that order.
		/// </summary>
		static void n_StoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.State.SessionRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SessionRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSession (p0, p1);
		}

		static Delegate cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;
		static IntPtr id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;

		static Delegate GetStoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_Handler ()
		{
			// Same shape as the storePreKey connector: an int id plus one object reference,
			// returning void.
			if (cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ == null)
				cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_);
			return cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;
		}

		/// <summary>
		/// Follows the n_StorePreKey path, but wraps the reference as a SignedPreKeyRecord and
		/// passes it to StoreSignedPreKey.
		/// </summary>
		static void n_StoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryAxolotlStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSignedPreKey (p0, p1);
		}

	}
}

/*
 * Wraps three Java state-store classes (an identity key store, a session store and a pre-key
 * store) so managed code can call them, and so managed subclasses can serve Java callers. Each
 * wrapper finds its Java class once through JNIEnv.FindClass and caches method IDs in static
 * fields the first time they are needed. The property getters call out through JNIEnv, choosing a
 * virtual or a nonvirtual Java call by comparing the runtime type with the wrapper type. Calls
 * from Java come in through cached delegates whose n_ targets turn JNI handles into managed
 * objects, invoke the managed member and convert any result back.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State.Impl
{
	/// <java-name>
	/// org/taltavo/libaxolotl/state/impl/InMemoryIdentityKeyStore</java-name>
	[global::Android.Runtime.RegisterAttribute ("org/taltavo/libaxolotl/state/impl/InMemoryIdentityKeyStore", DoNotGenerateAcw=true)]
	public partial class InMemoryIdentityKeyStore : global::Java.Lang.Object, global::Org.Taltavo.Libaxolotl.State.IIdentityKeyStore {
		/// <summary>
		/// Cached reference to the Java class. JNIEnv.FindClass fills it through the ref argument
		/// the first time class_ref is read, and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;


		/// <summary>
		/// Used when a Java instance already exists. The wrapper adopts javaReference, and transfer
		/// tells the base class whether it takes over that reference or leaves it with the caller.
		/// </summary>
		protected InMemoryIdentityKeyStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass skip the lookup once the handle
				// is non-zero, so repeated reads cost only a field check.
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/state/impl/InMemoryIdentityKeyStore", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the Java implementation lives. The getters
		/// below compare GetType() against ThresholdType to choose between virtual and nonvirtual
		/// Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InMemoryIdentityKeyStore); }
		}

		static IntPtr id_ctor_Lorg_taltavo_libaxolotl_IdentityKeyPair_I;

	static Delegate cb_getIdentityKeyPair;
		/// <summary>
		/// Named as the third argument of the Register attribute on IdentityKeyPair, this returns
		/// the delegate Java uses to reach managed code. It is built once and kept in
		/// cb_getIdentityKeyPair, so every registration shares one instance.
		/// </summary>
		static Delegate GetGetIdentityKeyPairHandler ()
		{
			if (cb_getIdentityKeyPair == null)
				cb_getIdentityKeyPair = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentityKeyPair);
			return cb_getIdentityKeyPair;
		}

		/// <summary>
		/// Entry point when Java calls getIdentityKeyPair on an object with a managed peer. It
		/// resolves the peer, reads the virtual property and returns a new local reference for Java
		/// to own.
		/// </summary>
		static IntPtr n_GetIdentityKeyPair (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference with the JNI caller, so the wrapper
			// found or created here does not release it.
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryIdentityKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IdentityKeyPair);
		}

		/// <summary>
		/// Method ID for getIdentityKeyPair. It stays zero until the property is first read and is
		/// then looked up once.
		/// </summary>
		static IntPtr id_getIdentityKeyPair;
		public virtual unsafe global::Org.Taltavo.Libaxolotl.IdentityKeyPair IdentityKeyPair {
			[Register ("getIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;", "GetGetIdentityKeyPairHandler")]
			get {
				if (id_getIdentityKeyPair == IntPtr.Zero)
					id_getIdentityKeyPair = JNIEnv.GetMethodID (class_ref, "getIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;");
				// Both branches wrap the returned local reference with TransferLocalRef, so the
				// managed wrapper takes over and frees that reference. A null Java result gives
				// null.
				try {
					// For the exact wrapper type a virtual Java call is correct. A managed
					// subclass that overrides the property and calls base would, through a virtual
					// call, be sent by Java back into its own override. The else branch therefore
					// calls the Java implementation nonvirtually on ThresholdClass, and it looks
					// up that method ID on every call instead of caching it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKeyPair> (JNIEnv.CallObjectMethod (Handle, id_getIdentityKeyPair), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKeyPair> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	static Delegate cb_getLocalRegistrationId;
		/// <summary>
		/// Same lazy, once-only delegate creation as for IdentityKeyPair, here for the
		/// int-returning getLocalRegistrationId callback.
		/// </summary>
		static Delegate GetGetLocalRegistrationIdHandler ()
		{
			if (cb_getLocalRegistrationId == null)
				cb_getLocalRegistrationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLocalRegistrationId);
			return cb_getLocalRegistrationId;
		}

		static int n_GetLocalRegistrationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryIdentityKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int crosses JNI unchanged, so no handle conversion is needed in either
			// direction.
			return __this.LocalRegistrationId;
		}

		static IntPtr id_getLocalRegistrationId;
		public virtual unsafe int LocalRegistrationId {
			[Register ("getLocalRegistrationId", "()I", "GetGetLocalRegistrationIdHandler")]
			get {
				if (id_getLocalRegistrationId == IntPtr.Zero)
					id_getLocalRegistrationId = JNIEnv.GetMethodID (class_ref, "getLocalRegistrationId", "()I");
				try {
					// Same choice as in IdentityKeyPair: CallIntMethod for the exact type, and
					// CallNonvirtualIntMethod against ThresholdClass for a managed subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getLocalRegistrationId);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocalRegistrationId", "()I"));
				} finally {
				}
			}
		}

	static Delegate cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		/// <summary>
		/// Handler for Java calls to isTrustedIdentity(String, IdentityKey). The delegate type maps
		/// the two incoming object handles to IntPtr and the JNI boolean result to bool.
		/// </summary>
		static Delegate GetIsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler ()
		{
			if (cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == null)
				cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_);
			return cb_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		}

		static bool n_IsTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryIdentityKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are borrowed with DoNotTransfer. The string is copied into a managed
			// string and the IdentityKey handle is wrapped, while the Java caller keeps its
			// references.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The answer from the managed IsTrustedIdentity call goes straight back to Java as a
			// JNI boolean.
			bool __ret = __this.IsTrustedIdentity (p0, p1);
			return __ret;
		}

		static IntPtr id_isTrustedIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;

	static Delegate cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		/// <summary>
		/// Uses an Action delegate because saveIdentity returns void. It is built once and cached
		/// like the others.
		/// </summary>
		static Delegate GetSaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_Handler ()
		{
			if (cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ == null)
				cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_);
			return cb_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;
		}

		/// <summary>
		/// Converts the name string and the IdentityKey handle the same way as the trust check,
		/// then forwards them to SaveIdentity. Nothing is returned to Java.
		/// </summary>
		static void n_SaveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryIdentityKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SaveIdentity (p0, p1);
		}

		static IntPtr id_saveIdentity_Ljava_lang_String_Lorg_taltavo_libaxolotl_IdentityKey_;

	}


	/// <java-name>
	/// org/taltavo/libaxolotl/state/impl/InMemorySessionStore</java-name>
	[global::Android.Runtime.RegisterAttribute ("org/taltavo/libaxolotl/state/impl/InMemorySessionStore", DoNotGenerateAcw=true)]
	public partial class InMemorySessionStore : global::Java.Lang.Object, global::Org.Taltavo.Libaxolotl.State.ISessionStore {
		/// <summary>
		/// Same cache of the Java class reference as in the identity store. Each wrapper keeps its
		/// own because each names a different Java class.
		/// </summary>
		internal static IntPtr java_class_handle;


		protected InMemorySessionStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/state/impl/InMemorySessionStore", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InMemorySessionStore); }
		}

		static IntPtr id_ctor;
		/// <summary>
		/// Creates a new Java object for a managed caller. The Handle check returns early when a
		/// handle is already set, as when Java created the object first and the runtime is building
		/// its managed peer, so no second Java instance is made.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public InMemorySessionStore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java peer class. The instance is therefore
				// created from GetType() with the "()V" signature rather than from this class, so
				// Java calls can reach the subclass.
				if (GetType () != typeof (InMemorySessionStore)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance allocates the object and FinishCreateInstance runs its
					// constructor. SetHandle sits between them so that the wrapper owns the local
					// reference, through TransferLocalRef, before the Java constructor runs.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// For the exact type, the no-argument constructor ID is looked up on class_ref
				// once and shared by all later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	/// <summary>
	/// Handler for Java's containsSession(AxolotlAddress). The address handle arrives as IntPtr and
	/// the answer leaves as bool.
	/// </summary>
	static Delegate cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		static Delegate GetContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			if (cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		/// <summary>
		/// Wraps the incoming AxolotlAddress without taking ownership, asks the managed
		/// ContainsSession and returns its result to Java.
		/// </summary>
		static bool n_ContainsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ContainsSession (p0);
			return __ret;
		}

		static IntPtr id_containsSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;

	static Delegate cb_deleteAllSessions_Ljava_lang_String_;
		/// <summary>
		/// Delegate for deleteAllSessions(String), with one string argument and no result. It is
		/// cached after it is first created.
		/// </summary>
		static Delegate GetDeleteAllSessions_Ljava_lang_String_Handler ()
		{
			if (cb_deleteAllSessions_Ljava_lang_String_ == null)
				cb_deleteAllSessions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteAllSessions_Ljava_lang_String_);
			return cb_deleteAllSessions_Ljava_lang_String_;
		}

		/// <summary>
		/// The name is copied out of the borrowed Java string before DeleteAllSessions runs.
		/// </summary>
		static void n_DeleteAllSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAllSessions (p0);
		}

		static IntPtr id_deleteAllSessions_Ljava_lang_String_;

	static Delegate cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		/// <summary>
		/// Delegate for deleteSession(AxolotlAddress), cached the same way as the others.
		/// </summary>
		static Delegate GetDeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			if (cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		/// <summary>
		/// Only the single address is passed to DeleteSession, and the call returns nothing to
		/// Java.
		/// </summary>
		static void n_DeleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteSession (p0);
		}

		static IntPtr id_deleteSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;

	static Delegate cb_getSubDeviceSessions_Ljava_lang_String_;
		/// <summary>
		/// Delegate for getSubDeviceSessions(String), which returns an object handle for the list
		/// result.
		/// </summary>
		static Delegate GetGetSubDeviceSessions_Ljava_lang_String_Handler ()
		{
			if (cb_getSubDeviceSessions_Ljava_lang_String_ == null)
				cb_getSubDeviceSessions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubDeviceSessions_Ljava_lang_String_);
			return cb_getSubDeviceSessions_Ljava_lang_String_;
		}

		static IntPtr n_GetSubDeviceSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// JavaList<Integer>.ToLocalJniHandle turns the managed result into a Java List of
			// Integer and returns a new local reference, which Java takes over on return.
			IntPtr __ret = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.GetSubDeviceSessions (p0));
			return __ret;
		}

		static IntPtr id_getSubDeviceSessions_Ljava_lang_String_;

	static Delegate cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		/// <summary>
		/// Delegate for loadSession(AxolotlAddress), which returns an object handle.
		/// </summary>
		static Delegate GetLoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Handler ()
		{
			if (cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ == null)
				cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_);
			return cb_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		}

		static IntPtr n_LoadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the Java object behind the
			// loaded SessionRecord.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LoadSession (p0));
			return __ret;
		}

		static IntPtr id_loadSession_Lorg_taltavo_libaxolotl_AxolotlAddress_;

	static Delegate cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;
		/// <summary>
		/// Delegate for storeSession(AxolotlAddress, SessionRecord), taking two object handles and
		/// returning nothing.
		/// </summary>
		static Delegate GetStoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_Handler ()
		{
			if (cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ == null)
				cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_);
			return cb_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;
		}

		static void n_StoreSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.AxolotlAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The address and the record are both wrapped with DoNotTransfer, so StoreSession
			// receives wrappers over references the Java caller still owns.
			global::Org.Taltavo.Libaxolotl.State.SessionRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SessionRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSession (p0, p1);
		}

		static IntPtr id_storeSession_Lorg_taltavo_libaxolotl_AxolotlAddress_Lorg_taltavo_libaxolotl_state_SessionRecord_;

	}


	/// <java-name>
	/// org/taltavo/libaxolotl/state/impl/InMemoryPreKeyStore</java-name>
	[global::Android.Runtime.RegisterAttribute ("org/taltavo/libaxolotl/state/impl/InMemoryPreKeyStore", DoNotGenerateAcw=true)]
	public partial class InMemoryPreKeyStore : global::Java.Lang.Object, global::Org.Taltavo.Libaxolotl.State.IPreKeyStore {
		/// <summary>
		/// Class reference cache for the pre-key store, filled the first time its class_ref is
		/// read.
		/// </summary>
		internal static IntPtr java_class_handle;


		protected InMemoryPreKeyStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/state/impl/InMemoryPreKeyStore", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InMemoryPreKeyStore); }
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public InMemoryPreKeyStore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same construction steps as the session store. An existing handle ends the
			// constructor early, a managed subclass is created through its own Java peer type, and
			// the exact type uses the cached no-argument constructor ID.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (InMemoryPreKeyStore)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	static Delegate cb_containsPreKey_I;
		/// <summary>
		/// Delegate for containsPreKey(int). The int ID passes through JNI as a plain value.
		/// </summary>
		static Delegate GetContainsPreKey_IHandler ()
		{
			if (cb_containsPreKey_I == null)
				cb_containsPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsPreKey_I);
			return cb_containsPreKey_I;
		}

		static bool n_ContainsPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The pre-key ID arrives as an int with no conversion, so only the object itself needs
			// wrapping before ContainsPreKey runs.
			bool __ret = __this.ContainsPreKey (p0);
			return __ret;
		}

		static IntPtr id_containsPreKey_I;

	static Delegate cb_loadPreKey_I;
		static Delegate GetLoadPreKey_IHandler ()
		{
			if (cb_loadPreKey_I == null)
				cb_loadPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadPreKey_I);
			return cb_loadPreKey_I;
		}

		/// <summary>
		/// Returns the loaded PreKeyRecord to Java as a new local reference created by
		/// ToLocalJniHandle.
		/// </summary>
		static IntPtr n_LoadPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LoadPreKey (p0));
			return __ret;
		}

		static IntPtr id_loadPreKey_I;

	static Delegate cb_removePreKey_I;
		/// <summary>
		/// Delegate for removePreKey(int), with a void result, cached after it is first created.
		/// </summary>
		static Delegate GetRemovePreKey_IHandler ()
		{
			if (cb_removePreKey_I == null)
				cb_removePreKey_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemovePreKey_I);
			return cb_removePreKey_I;
		}

		static void n_RemovePreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemovePreKey (p0);
		}

		static IntPtr id_removePreKey_I;

	static Delegate cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;
		/// <summary>
		/// Delegate for storePreKey(int, PreKeyRecord), taking an int ID and one object handle and
		/// returning nothing.
		/// </summary>
		static Delegate GetStorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_Handler ()
		{
			if (cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ == null)
				cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_);
			return cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;
		}

		static void n_StorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemoryPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The record handle is borrowed with DoNotTransfer and paired with the raw int ID
			// before StorePreKey is called.
			global::Org.Taltavo.Libaxolotl.State.PreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StorePreKey (p0, p1);
		}

		static IntPtr id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;

	}

}

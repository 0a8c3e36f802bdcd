/*
 * Wraps a Java sender-key state object for managed code. The managed getters for the key ID,
 * sender chain key and both signing-key halves call Java through method IDs that are cached on
 * first use, and SenderChainKey also has a setter. Static n_ callbacks, each paired with a
 * Get...Handler that creates and caches its delegate, let Java reach managed overrides of these
 * members and of the message-key add, has and remove operations. The constructor shown here only
 * wraps an existing Java reference, such as one returned by SenderKeyRecord's getters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Taltavo.Libaxolotl.Groups.State {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyState']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/groups/state/SenderKeyState", DoNotGenerateAcw=true)]
	public partial class SenderKeyState : global::Java.Lang.Object {

		/// <summary>
		/// Backing store for class_ref, filled by the first FindClass lookup and shared by all
		/// instances.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Runtime wrapping constructor; transfer decides whether this wrapper takes over the given
		/// JNI reference.
		/// </summary>
		protected SenderKeyState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Resolved on first access and cached in java_class_handle by FindClass; later accesses
		/// reuse the stored handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/groups/state/SenderKeyState", ref java_class_handle);
			}
		}

		/// <summary>
		/// Along with ThresholdType, this tells the call sites which Java class to call
		/// nonvirtually when the wrapper is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SenderKeyState); }
		}

		static IntPtr id_ctor_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_;

		static IntPtr id_ctor_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_;

		/// <summary>
		/// The delegate cache serves Java-to-managed calls of getKeyId, and the method ID cache
		/// serves managed-to-Java calls.
		/// </summary>
		static Delegate cb_getKeyId;
		static IntPtr id_getKeyId;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on KeyId, so the runtime uses it to hook a managed
		/// override into Java's getKeyId; the delegate is built once and then reused.
		/// </summary>
		static Delegate GetGetKeyIdHandler ()
		{
			if (cb_getKeyId == null)
				cb_getKeyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetKeyId);
			return cb_getKeyId;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java this without taking ownership of the reference.
		/// The int result goes back to Java directly, so no reference conversion is needed.
		/// </summary>
		static int n_GetKeyId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeyId;
		}
#pragma warning restore 0169

		public virtual unsafe int KeyId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyState']/method[@name='getKeyId' and count(parameter)=0]"
			[Register ("getKeyId", "()I", "GetGetKeyIdHandler")]
			get {
				if (id_getKeyId == IntPtr.Zero)
					id_getKeyId = JNIEnv.GetMethodID (class_ref, "getKeyId", "()I");
				try {

					// Exact type: a virtual call, so Java dispatch applies. Subclass: a nonvirtual
					// call on ThresholdClass, so base.KeyId in a managed override runs the Java
					// getter instead of re-entering the override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getKeyId);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeyId", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches for the getter side of SenderChainKey; the setter has its own pair below.
		/// </summary>
		static Delegate cb_getSenderChainKey;
		static IntPtr id_getSenderChainKey;
#pragma warning disable 0169
		static Delegate GetGetSenderChainKeyHandler ()
		{
			if (cb_getSenderChainKey == null)
				cb_getSenderChainKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSenderChainKey);
			return cb_getSenderChainKey;
		}

		/// <summary>
		/// Converts the managed chain key into a new local reference for Java through
		/// ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetSenderChainKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SenderChainKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate and method ID caches for setSenderChainKey, used by the setter and by its
		/// Java-side callback.
		/// </summary>
		static Delegate cb_setSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_;
		static IntPtr id_setSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_;
#pragma warning disable 0169
		static Delegate GetSetSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_Handler ()
		{
			if (cb_setSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_ == null)
				cb_setSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_);
			return cb_setSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_;
		}

		/// <summary>
		/// Java-to-managed callback for setSenderChainKey. It wraps the incoming chain key without
		/// taking ownership and assigns it through the property, so a managed override of the
		/// setter runs.
		/// </summary>
		static void n_SetSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderChainKey p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderChainKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SenderChainKey = p0;
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderChainKey SenderChainKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyState']/method[@name='getSenderChainKey' and count(parameter)=0]"
			[Register ("getSenderChainKey", "()Lorg/taltavo/libaxolotl/groups/ratchet/SenderChainKey;", "GetGetSenderChainKeyHandler")]
			get {
				if (id_getSenderChainKey == IntPtr.Zero)
					id_getSenderChainKey = JNIEnv.GetMethodID (class_ref, "getSenderChainKey", "()Lorg/taltavo/libaxolotl/groups/ratchet/SenderChainKey;");
				try {

					// The returned local reference is handed to GetObject with TransferLocalRef,
					// so the new wrapper owns it and the caller releases nothing.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderChainKey> (JNIEnv.CallObjectMethod  (Handle, id_getSenderChainKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderChainKey> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSenderChainKey", "()Lorg/taltavo/libaxolotl/groups/ratchet/SenderChainKey;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter passes the chain key to Java's setSenderChainKey using the same
			// exact-type and subclass split as the getters.
			[Register ("setSenderChainKey", "(Lorg/taltavo/libaxolotl/groups/ratchet/SenderChainKey;)V", "GetSetSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_Handler")]
			set {
				if (id_setSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_ == IntPtr.Zero)
					id_setSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_ = JNIEnv.GetMethodID (class_ref, "setSenderChainKey", "(Lorg/taltavo/libaxolotl/groups/ratchet/SenderChainKey;)V");
				try {
					// Space for the single JNI argument; it is stack-allocated and released when
					// the setter returns. JValue(value) carries the wrapper's Java handle.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// The nonvirtual branch lets a managed override call base.SenderChainKey = ...
					// and reach Java's setter without recursing into itself.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSenderChainKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderChainKey_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSenderChainKey", "(Lorg/taltavo/libaxolotl/groups/ratchet/SenderChainKey;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches for getSigningKeyPrivate, used by the getter below and its Java-side callback.
		/// </summary>
		static Delegate cb_getSigningKeyPrivate;
		static IntPtr id_getSigningKeyPrivate;
#pragma warning disable 0169
		static Delegate GetGetSigningKeyPrivateHandler ()
		{
			if (cb_getSigningKeyPrivate == null)
				cb_getSigningKeyPrivate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSigningKeyPrivate);
			return cb_getSigningKeyPrivate;
		}

		/// <summary>
		/// Java-to-managed callback: the managed private-key object is returned to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetSigningKeyPrivate (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SigningKeyPrivate);
		}
#pragma warning restore 0169

		/// <summary>
		/// The return type is the IECPrivateKey interface, so GetObject chooses a managed type that
		/// implements it for whatever Java object comes back.
		/// </summary>
		public virtual unsafe global::Org.Taltavo.Libaxolotl.Ecc.IECPrivateKey SigningKeyPrivate {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyState']/method[@name='getSigningKeyPrivate' and count(parameter)=0]"
			[Register ("getSigningKeyPrivate", "()Lorg/taltavo/libaxolotl/ecc/ECPrivateKey;", "GetGetSigningKeyPrivateHandler")]
			get {
				if (id_getSigningKeyPrivate == IntPtr.Zero)
					id_getSigningKeyPrivate = JNIEnv.GetMethodID (class_ref, "getSigningKeyPrivate", "()Lorg/taltavo/libaxolotl/ecc/ECPrivateKey;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPrivateKey> (JNIEnv.CallObjectMethod  (Handle, id_getSigningKeyPrivate), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPrivateKey> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSigningKeyPrivate", "()Lorg/taltavo/libaxolotl/ecc/ECPrivateKey;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches for getSigningKeyPublic, which follows the same pattern as the private-key
		/// getter.
		/// </summary>
		static Delegate cb_getSigningKeyPublic;
		static IntPtr id_getSigningKeyPublic;
#pragma warning disable 0169
		static Delegate GetGetSigningKeyPublicHandler ()
		{
			if (cb_getSigningKeyPublic == null)
				cb_getSigningKeyPublic = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSigningKeyPublic);
			return cb_getSigningKeyPublic;
		}

		/// <summary>
		/// Returns the managed public key to Java as a local reference built by ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetSigningKeyPublic (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SigningKeyPublic);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey SigningKeyPublic {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyState']/method[@name='getSigningKeyPublic' and count(parameter)=0]"
			[Register ("getSigningKeyPublic", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;", "GetGetSigningKeyPublicHandler")]
			get {
				if (id_getSigningKeyPublic == IntPtr.Zero)
					id_getSigningKeyPublic = JNIEnv.GetMethodID (class_ref, "getSigningKeyPublic", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;");
				try {

					// The exact-type check picks between a virtual call and a nonvirtual call on
					// ThresholdClass. In both branches the local reference is transferred to the
					// returned wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (JNIEnv.CallObjectMethod  (Handle, id_getSigningKeyPublic), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSigningKeyPublic", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches for addSenderMessageKey; only the Java-to-managed callback path for it appears
		/// here.
		/// </summary>
		static Delegate cb_addSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_;
		static IntPtr id_addSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_;
#pragma warning disable 0169
		static Delegate GetAddSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_Handler ()
		{
			if (cb_addSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_ == null)
				cb_addSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_);
			return cb_addSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_;
		}

		/// <summary>
		/// Java-to-managed callback: wraps the SenderMessageKey argument without taking ownership,
		/// then forwards it to AddSenderMessageKey.
		/// </summary>
		static void n_AddSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderMessageKey p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderMessageKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddSenderMessageKey (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches for hasSenderMessageKey, which takes an int index and returns a bool.
		/// </summary>
		static Delegate cb_hasSenderMessageKey_I;
		static IntPtr id_hasSenderMessageKey_I;
#pragma warning disable 0169
		static Delegate GetHasSenderMessageKey_IHandler ()
		{
			if (cb_hasSenderMessageKey_I == null)
				cb_hasSenderMessageKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_HasSenderMessageKey_I);
			return cb_hasSenderMessageKey_I;
		}

		/// <summary>
		/// Forwards the int argument to HasSenderMessageKey and returns the bool to Java unchanged.
		/// </summary>
		static bool n_HasSenderMessageKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasSenderMessageKey (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches for removeSenderMessageKey; the matching delegate returns a JNI reference.
		/// </summary>
		static Delegate cb_removeSenderMessageKey_I;
		static IntPtr id_removeSenderMessageKey_I;
#pragma warning disable 0169
		static Delegate GetRemoveSenderMessageKey_IHandler ()
		{
			if (cb_removeSenderMessageKey_I == null)
				cb_removeSenderMessageKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_RemoveSenderMessageKey_I);
			return cb_removeSenderMessageKey_I;
		}

		/// <summary>
		/// Forwards the int argument to RemoveSenderMessageKey, then converts the returned message
		/// key into a new local reference for Java.
		/// </summary>
		static IntPtr n_RemoveSenderMessageKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RemoveSenderMessageKey (p0));
		}
#pragma warning restore 0169
	}
}

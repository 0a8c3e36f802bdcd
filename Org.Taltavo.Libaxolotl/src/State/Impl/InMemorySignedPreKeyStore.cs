/*
 * Exposes a Java in-memory store of signed pre-key records to C#, with the managed object holding
 * a JNI handle to its Java peer. Calls from Java into overridable methods arrive through static n_
 * callbacks. Each callback resolves the managed wrapper for the Java object and forwards to the C#
 * method of the same name, converting the arguments and results. LoadSignedPreKeys goes the other
 * way, calling into Java. Delegates and JNI method IDs are looked up on first use and cached in
 * static fields.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Org.Taltavo.Libaxolotl.State.Impl {
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/state/impl/InMemorySignedPreKeyStore", DoNotGenerateAcw=true)]
	public partial class InMemorySignedPreKeyStore : global::Java.Lang.Object, global::Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore {
		/// <summary>
		/// Filled in by JNIEnv.FindClass through the ref argument, so the class lookup happens
		/// once.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		/// <summary>
		/// Each cb_ field holds a delegate built once by its Get...Handler method, and each id_
		/// field holds a JNI method ID looked up on first use.
		/// </summary>
		static Delegate cb_containsSignedPreKey_I;
		static IntPtr id_containsSignedPreKey_I;
		static Delegate cb_loadSignedPreKey_I;
		static IntPtr id_loadSignedPreKey_I;
		static Delegate cb_loadSignedPreKeys;
		static IntPtr id_loadSignedPreKeys;
		static Delegate cb_removeSignedPreKey_I;
		static IntPtr id_removeSignedPreKey_I;
		static Delegate cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;
		static IntPtr id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
		/// reference.
		/// </summary>
		protected InMemorySignedPreKeyStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[Register (".ctor", "()V", "")]
		public InMemorySignedPreKeyStore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached, so creating another would
			// orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java peer class, so the instance is created
				// from the runtime type instead of this class's reference.
				if (GetType () != typeof (InMemorySignedPreKeyStore)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the new local reference to this wrapper to manage.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/state/impl/InMemorySignedPreKeyStore", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by LoadSignedPreKeys to tell this class apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InMemorySignedPreKeyStore); }
		}

		static Delegate GetContainsSignedPreKey_IHandler ()
		{
			if (cb_containsSignedPreKey_I == null)
				cb_containsSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsSignedPreKey_I);
			return cb_containsSignedPreKey_I;
		}

		/// <summary>
		/// Entry point for Java calls; DoNotTransfer finds the managed wrapper without taking
		/// ownership of Java's reference.
		/// </summary>
		static bool n_ContainsSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContainsSignedPreKey (p0);
		}

		static Delegate GetLoadSignedPreKey_IHandler ()
		{
			if (cb_loadSignedPreKey_I == null)
				cb_loadSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadSignedPreKey_I);
			return cb_loadSignedPreKey_I;
		}

		static IntPtr n_LoadSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a local JNI reference that Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.LoadSignedPreKey (p0));
		}

		/// <summary>
		/// Named in the Register attribute on LoadSignedPreKeys so the runtime can bind Java calls
		/// to n_LoadSignedPreKeys.
		/// </summary>
		static Delegate GetLoadSignedPreKeysHandler ()
		{
			if (cb_loadSignedPreKeys == null)
				cb_loadSignedPreKeys = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoadSignedPreKeys);
			return cb_loadSignedPreKeys;
		}

		static IntPtr n_LoadSignedPreKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a Java list handle to return.
			return JavaList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.ToLocalJniHandle (__this.LoadSignedPreKeys ());
		}

#pragma warning disable 0169
		[Register ("loadSignedPreKeys", "()Ljava/util/List;", "GetLoadSignedPreKeysHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> LoadSignedPreKeys ()
		{
			if (id_loadSignedPreKeys == IntPtr.Zero)
				id_loadSignedPreKeys = JNIEnv.GetMethodID (class_ref, "loadSignedPreKeys", "()Ljava/util/List;");
			try {

				// When the runtime type is exactly this class, an ordinary virtual call is enough.
				// For a subclass, a virtual call would dispatch back into the managed override and
				// recurse. A nonvirtual call on ThresholdClass instead runs this class's Java
				// implementation.
				if (GetType () == ThresholdType)
					return JavaList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_loadSignedPreKeys), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadSignedPreKeys", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
#pragma warning restore 0169

		static Delegate GetRemoveSignedPreKey_IHandler ()
		{
			if (cb_removeSignedPreKey_I == null)
				cb_removeSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemoveSignedPreKey_I);
			return cb_removeSignedPreKey_I;
		}

		static void n_RemoveSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int argument is the key ID passed straight through from Java.
			__this.RemoveSignedPreKey (p0);
		}

		static Delegate GetStoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_Handler ()
		{
			if (cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ == null)
				cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_);
			return cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;
		}

		static void n_StoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.Impl.InMemorySignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The record argument is wrapped without taking ownership of Java's reference, as with
			// __this.
			global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSignedPreKey (p0, p1);
		}

	}
}

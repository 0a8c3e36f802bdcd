/*
 * Exposes a Java ChainKey object to C# as a peer whose members each call the matching Java getter
 * through JNI. Each getter also has a static callback path, so Java can reach a C# override of it.
 * A getter caches its method ID on first use against the class reference. It then calls virtually
 * when the object is exactly this type, or calls the Java implementation non-virtually when a C#
 * subclass invokes it. Results come back wrapped as MessageKeys or ChainKey peers, or as a copied
 * managed byte array.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ratchet {

	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ratchet/ChainKey", DoNotGenerateAcw=true)]
	public class ChainKey : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI reference to the Java class; zero until class_ref first resolves it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first call and returns the cached handle
		/// afterwards, so every method ID below is looked up against the same class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/ratchet/ChainKey", ref java_class_handle);
			}
		}

		/// <summary>
		/// Compared against GetType in each getter: only an instance whose runtime type is exactly
		/// ChainKey calls the Java method virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChainKey); }
		}

		/// <summary>
		/// Used when an existing Java handle is wrapped as a ChainKey, as GetObject does in
		/// NextChainKey; transfer says whether the new peer takes over the reference.
		/// </summary>
		protected ChainKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lorg_taltavo_libaxolotl_kdf_HKDF_arrayBI;

		static Delegate cb_getIndex;
		/// <summary>
		/// Builds the callback delegate once and reuses it; the Register attribute on Index names
		/// this method, so Java can route getIndex to a C# override.
		/// </summary>
		static Delegate GetGetIndexHandler ()
		{
			if (cb_getIndex == null)
				cb_getIndex = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetIndex));
			return cb_getIndex;
		}

		static int n_GetIndex (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the Java caller; the peer only
			// borrows it.
			ChainKey __this = global::Java.Lang.Object.GetObject<ChainKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Index;
		}

		static IntPtr id_getIndex;
		public virtual int Index {
			[Register ("getIndex", "()I", "GetGetIndexHandler")]
			get {
				if (id_getIndex == IntPtr.Zero)
					id_getIndex = JNIEnv.GetMethodID (class_ref, "getIndex", "()I");
				try {
					// A C# subclass that overrides Index and calls base must reach Java's own
					// getIndex. A virtual call would dispatch back into the override and recurse,
					// so that case makes a non-virtual call on ThresholdClass with a freshly
					// looked-up ID.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getIndex);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIndex", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getMessageKeys;
		static Delegate GetGetMessageKeysHandler ()
		{
			if (cb_getMessageKeys == null)
				cb_getMessageKeys = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetMessageKeys));
			return cb_getMessageKeys;
		}

		static IntPtr n_GetMessageKeys (IntPtr jnienv, IntPtr native__this)
		{
			ChainKey __this = global::Java.Lang.Object.GetObject<ChainKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed MessageKeys peer into a local reference that the
			// Java caller receives.
			return JNIEnv.ToLocalJniHandle (__this.MessageKeys);
		}

		static IntPtr id_getMessageKeys;
		public virtual MessageKeys MessageKeys {
			[Register ("getMessageKeys", "()Lorg/taltavo/libaxolotl/ratchet/MessageKeys;", "GetGetMessageKeysHandler")]
			get {
				if (id_getMessageKeys == IntPtr.Zero)
					id_getMessageKeys = JNIEnv.GetMethodID (class_ref, "getMessageKeys", "()Lorg/taltavo/libaxolotl/ratchet/MessageKeys;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<MessageKeys> (JNIEnv.CallObjectMethod (Handle, id_getMessageKeys), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<MessageKeys> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageKeys", "()Lorg/taltavo/libaxolotl/ratchet/MessageKeys;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getNextChainKey;
		static Delegate GetGetNextChainKeyHandler ()
		{
			if (cb_getNextChainKey == null)
				cb_getNextChainKey = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetNextChainKey));
			return cb_getNextChainKey;
		}

		static IntPtr n_GetNextChainKey (IntPtr jnienv, IntPtr native__this)
		{
			ChainKey __this = global::Java.Lang.Object.GetObject<ChainKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NextChainKey);
		}

		static IntPtr id_getNextChainKey;
		public virtual ChainKey NextChainKey {
			[Register ("getNextChainKey", "()Lorg/taltavo/libaxolotl/ratchet/ChainKey;", "GetGetNextChainKeyHandler")]
			get {
				if (id_getNextChainKey == IntPtr.Zero)
					id_getNextChainKey = JNIEnv.GetMethodID (class_ref, "getNextChainKey", "()Lorg/taltavo/libaxolotl/ratchet/ChainKey;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<ChainKey> (JNIEnv.CallObjectMethod (Handle, id_getNextChainKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<ChainKey> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNextChainKey", "()Lorg/taltavo/libaxolotl/ratchet/ChainKey;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getKey;
		static Delegate GetGetKeyHandler ()
		{
			if (cb_getKey == null)
				cb_getKey = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetKey));
			return cb_getKey;
		}

		static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
		{
			ChainKey __this = global::Java.Lang.Object.GetObject<ChainKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed byte array into a new Java byte array for the Java
			// caller.
			return JNIEnv.NewArray (__this.GetKey ());
		}

		static IntPtr id_getKey;
		[Register ("getKey", "()[B", "GetGetKeyHandler")]
		public virtual byte[] GetKey ()
		{
			if (id_getKey == IntPtr.Zero)
				id_getKey = JNIEnv.GetMethodID (class_ref, "getKey", "()[B");
			try {
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getKey), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKey", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}
	}
}

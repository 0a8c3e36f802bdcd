/*
 * Binds the nested Java class RatchetingSession$DerivedKeys, which pairs a RootKey with a ChainKey
 * and exposes each through a JNI getter. Each getter resolves its method ID once, calls Java
 * virtually for an exact DerivedKeys instance, and otherwise calls Java's implementation
 * non-virtually. Results are wrapped as RootKey and ChainKey peers. Static callbacks let Java
 * reach a C# override of either getter.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ratchet {

	public partial class RatchetingSession {
		/// <summary>
		/// The dollar sign is how the JVM names a nested class; the Register name must match it for
		/// JNI to find the class.
		/// </summary>
		[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ratchet/RatchetingSession$DerivedKeys", DoNotGenerateAcw=true)]
		public class DerivedKeys : global::Java.Lang.Object {

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The lookup uses the nested class name and keeps its own cache, separate from
					// the outer RatchetingSession class reference.
					return JNIEnv.FindClass ("org/taltavo/libaxolotl/ratchet/RatchetingSession$DerivedKeys", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				// Written with the outer class prefix because this is the nested type; the getters
				// compare it to GetType to choose virtual or non-virtual dispatch.
				get { return typeof (RatchetingSession.DerivedKeys); }
			}

			protected DerivedKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_getChainKey;
			static Delegate GetGetChainKeyHandler ()
			{
				if (cb_getChainKey == null)
					cb_getChainKey = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetChainKey));
				return cb_getChainKey;
			}

			static IntPtr n_GetChainKey (IntPtr jnienv, IntPtr native__this)
			{
				// Borrows the Java this reference with DoNotTransfer, then reads the C# ChainKey
				// property, which may be a subclass override.
				RatchetingSession.DerivedKeys __this = global::Java.Lang.Object.GetObject<RatchetingSession.DerivedKeys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ChainKey);
			}

			static IntPtr id_getChainKey;
			public virtual ChainKey ChainKey {
				[Register ("getChainKey", "()Lorg/taltavo/libaxolotl/ratchet/ChainKey;", "GetGetChainKeyHandler")]
				get {
					if (id_getChainKey == IntPtr.Zero)
						id_getChainKey = JNIEnv.GetMethodID (class_ref, "getChainKey", "()Lorg/taltavo/libaxolotl/ratchet/ChainKey;");
					try {
						// The returned ChainKey peer owns the local reference; its protected
						// constructor in ChainKey accepts the transfer.
						if (GetType () == ThresholdType)
							return global::Java.Lang.Object.GetObject<ChainKey> (JNIEnv.CallObjectMethod (Handle, id_getChainKey), JniHandleOwnership.TransferLocalRef);
						else
							return global::Java.Lang.Object.GetObject<ChainKey> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChainKey", "()Lorg/taltavo/libaxolotl/ratchet/ChainKey;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_getRootKey;
			static Delegate GetGetRootKeyHandler ()
			{
				if (cb_getRootKey == null)
					cb_getRootKey = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetRootKey));
				return cb_getRootKey;
			}

			static IntPtr n_GetRootKey (IntPtr jnienv, IntPtr native__this)
			{
				RatchetingSession.DerivedKeys __this = global::Java.Lang.Object.GetObject<RatchetingSession.DerivedKeys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The RootKey from the C# property is passed back to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.RootKey);
			}

			static IntPtr id_getRootKey;
			public virtual RootKey RootKey {
				[Register ("getRootKey", "()Lorg/taltavo/libaxolotl/ratchet/RootKey;", "GetGetRootKeyHandler")]
				get {
					if (id_getRootKey == IntPtr.Zero)
						id_getRootKey = JNIEnv.GetMethodID (class_ref, "getRootKey", "()Lorg/taltavo/libaxolotl/ratchet/RootKey;");
					try {
						// A subclass that calls base reaches Java's getRootKey non-virtually,
						// avoiding a loop back into its own override.
						if (GetType () == ThresholdType)
							return global::Java.Lang.Object.GetObject<RootKey> (JNIEnv.CallObjectMethod (Handle, id_getRootKey), JniHandleOwnership.TransferLocalRef);
						else
							return global::Java.Lang.Object.GetObject<RootKey> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRootKey", "()Lorg/taltavo/libaxolotl/ratchet/RootKey;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
		}
	}
}

/*
 * Binds the Java RatchetingSession class so C# code can create instances, either directly or
 * through a C# subclass that gets its own Java counterpart.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ratchet {
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ratchet/RatchetingSession", DoNotGenerateAcw=true)]
	public partial class RatchetingSession : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class once and caches it in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/ratchet/RatchetingSession", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RatchetingSession); }
		}

		/// <summary>
		/// Wraps an existing Java RatchetingSession handle without running the Java constructor.
		/// </summary>
		protected RatchetingSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public RatchetingSession () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the base constructor already attached a Java object, so
			// creating another would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A C# subclass needs the Java type registered for that subclass, so the instance
				// is created by runtime type with the no-argument "()V" signature.
				if (GetType () != typeof (RatchetingSession)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and the constructor call are split, so Handle is set before the Java
				// constructor runs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
			} finally {
			}
		}

		static IntPtr id_initializeSession_Lorg_taltavo_libaxolotl_state_SessionState_ILorg_taltavo_libaxolotl_ratchet_AliceAxolotlParameters_;
		static IntPtr id_initializeSession_Lorg_taltavo_libaxolotl_state_SessionState_ILorg_taltavo_libaxolotl_ratchet_BobAxolotlParameters_;
		static IntPtr id_initializeSession_Lorg_taltavo_libaxolotl_state_SessionState_ILorg_taltavo_libaxolotl_ratchet_SymmetricAxolotlParameters_;
	}
}

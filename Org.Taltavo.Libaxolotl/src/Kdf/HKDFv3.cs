/*
 * Binds the Java HKDFv3 class, another concrete HKDF subclass, with the same shape as the HKDFv2
 * binding. The constructor creates the Java object, the getter fetches the iteration start offset
 * from Java, and the n_ callback serves a managed override back to Java.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Kdf {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDFv3']"
	[Register ("org/taltavo/libaxolotl/kdf/HKDFv3", DoNotGenerateAcw=true)]
	public class HKDFv3 : global::Org.Taltavo.Libaxolotl.Kdf.HKDF {


		/// <summary>
		/// Shadows the base class's cached handle, so class_ref finds HKDFv3's Java class and keeps
		/// its own cache.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/kdf/HKDFv3", ref java_class_handle);
			}
		}

		protected HKDFv3 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDFv3']/constructor[@name='HKDFv3' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HKDFv3 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Any managed type derived from HKDFv3 builds a Java peer of its own registered
				// class. Only an exact HKDFv3 goes through the cached constructor ID below.
				if (((object) this).GetType () != typeof (HKDFv3)) {
					SetHandle (JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (HKDFv3); }
		}

		static Delegate cb_getIterationStartOffset;
#pragma warning disable 0169
		static Delegate GetGetIterationStartOffsetHandler ()
		{
			if (cb_getIterationStartOffset == null)
				cb_getIterationStartOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIterationStartOffset);
			return cb_getIterationStartOffset;
		}

		/// <summary>
		/// Java-side entry for an overridden IterationStartOffset. It locates the managed peer,
		/// leaving the reference's ownership with Java, and returns the managed value.
		/// </summary>
		static int n_GetIterationStartOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.HKDFv3 __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.HKDFv3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IterationStartOffset;
		}
#pragma warning restore 0169

		static IntPtr id_getIterationStartOffset;
		protected override unsafe int IterationStartOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDFv3']/method[@name='getIterationStartOffset' and count(parameter)=0]"
			[Register ("getIterationStartOffset", "()I", "GetGetIterationStartOffsetHandler")]
			get {
				if (id_getIterationStartOffset == IntPtr.Zero)
					id_getIterationStartOffset = JNIEnv.GetMethodID (class_ref, "getIterationStartOffset", "()I");
				try {

					// The type check separates a plain wrapper, which dispatches virtually, from a
					// managed subclass. The subclass calls nonvirtually so that Java's own
					// implementation runs instead of the override.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getIterationStartOffset);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIterationStartOffset", "()I"));
				} finally {
				}
			}
		}

	}
}

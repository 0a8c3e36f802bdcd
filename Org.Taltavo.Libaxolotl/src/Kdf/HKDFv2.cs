/*
 * Binds the Java HKDFv2 class, a concrete HKDF subclass, and its iteration start offset. The
 * public constructor creates the matching Java object. The getter reads the offset from Java. The
 * n_ callback lets Java read the value from a managed subclass that overrides the getter.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Kdf {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDFv2']"
	[Register ("org/taltavo/libaxolotl/kdf/HKDFv2", DoNotGenerateAcw=true)]
	public class HKDFv2 : global::Org.Taltavo.Libaxolotl.Kdf.HKDF {


		/// <summary>
		/// Hides HKDF's cached class fields, so lookups here resolve HKDFv2's Java class rather
		/// than the base class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/kdf/HKDFv2", ref java_class_handle);
			}
		}

		protected HKDFv2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDFv2']/constructor[@name='HKDFv2' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HKDFv2 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java peer of its own registered type. Only an instance
				// that is exactly HKDFv2 uses this class's cached no-argument constructor ID.
				if (((object) this).GetType () != typeof (HKDFv2)) {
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
			get { return typeof (HKDFv2); }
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
		/// Called from Java when a managed subclass has overridden IterationStartOffset. It fetches
		/// the managed peer without taking ownership and returns the override's value.
		/// </summary>
		static int n_GetIterationStartOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.HKDFv2 __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.HKDFv2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IterationStartOffset;
		}
#pragma warning restore 0169

		static IntPtr id_getIterationStartOffset;
		protected override unsafe int IterationStartOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDFv2']/method[@name='getIterationStartOffset' and count(parameter)=0]"
			[Register ("getIterationStartOffset", "()I", "GetGetIterationStartOffsetHandler")]
			get {
				if (id_getIterationStartOffset == IntPtr.Zero)
					id_getIterationStartOffset = JNIEnv.GetMethodID (class_ref, "getIterationStartOffset", "()I");
				try {

					// Plain HKDFv2 instances call virtually. Subclasses call the Java body
					// nonvirtually through ThresholdClass, which avoids re-entering their own
					// override.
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

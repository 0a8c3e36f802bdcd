/*
 * Gives the abstract HKDF wrapper a concrete type, so an existing Java HKDF object can be held as
 * a managed instance.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Kdf {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDF']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/kdf/HKDF", DoNotGenerateAcw=true)]
	internal class HKDFInvoker : HKDF {
		public HKDFInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HKDFInvoker); }
		}

		static IntPtr id_getIterationStartOffset;
		/// <summary>
		/// Always calls getIterationStartOffset virtually. No managed override sits below this
		/// class, so Java dispatch reaches whichever Java subclass the object really is. The method
		/// ID is resolved from HKDF's class once and then cached.
		/// </summary>
		protected override unsafe int IterationStartOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDF']/method[@name='getIterationStartOffset' and count(parameter)=0]"
			[Register ("getIterationStartOffset", "()I", "GetGetIterationStartOffsetHandler")]
			get {
				if (id_getIterationStartOffset == IntPtr.Zero)
					id_getIterationStartOffset = JNIEnv.GetMethodID (class_ref, "getIterationStartOffset", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getIterationStartOffset);
				} finally {
				}
			}
		}

	}
}

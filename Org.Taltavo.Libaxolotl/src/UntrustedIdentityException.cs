using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='UntrustedIdentityException']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/UntrustedIdentityException", DoNotGenerateAcw=true)]
	public partial class UntrustedIdentityException : global::Java.Lang.Exception {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/UntrustedIdentityException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UntrustedIdentityException); }
		}

		protected UntrustedIdentityException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='UntrustedIdentityException']/constructor[@name='UntrustedIdentityException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UntrustedIdentityException ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (UntrustedIdentityException)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}

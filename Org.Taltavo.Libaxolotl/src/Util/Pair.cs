using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.util']/class[@name='Pair']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/util/Pair", DoNotGenerateAcw=true)]
	public partial class Pair : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/util/Pair", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Pair); }
		}

		protected Pair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

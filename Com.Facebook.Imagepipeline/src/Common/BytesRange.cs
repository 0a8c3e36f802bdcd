using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='BytesRange']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/common/BytesRange", DoNotGenerateAcw=true)]
	public class BytesRange : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/common/BytesRange", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BytesRange); }
		}

		protected BytesRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

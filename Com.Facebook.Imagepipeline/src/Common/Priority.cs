using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='Priority']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/common/Priority", DoNotGenerateAcw=true)]
	public sealed class Priority : global::Java.Lang.Enum {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/common/Priority", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Priority); }
		}

		internal Priority (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

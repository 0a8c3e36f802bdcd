using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Request {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='MediaVariations']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/request/MediaVariations", DoNotGenerateAcw=true)]
	public class MediaVariations : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/request/MediaVariations", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaVariations); }
		}

		protected MediaVariations (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

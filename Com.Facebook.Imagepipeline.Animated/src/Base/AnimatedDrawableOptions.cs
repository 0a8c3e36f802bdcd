using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Animated.Base {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptions']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/animated/base/AnimatedDrawableOptions", DoNotGenerateAcw=true)]
	public class AnimatedDrawableOptions : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/animated/base/AnimatedDrawableOptions", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnimatedDrawableOptions); }
		}

		protected AnimatedDrawableOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

using System;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Backend {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegate']"
	[global::Android.Runtime.Register ("com/facebook/fresco/animation/backend/AnimationBackendDelegate", DoNotGenerateAcw=true)]
	public class AnimationBackendDelegate : global::Java.Lang.Object, global::Com.Facebook.Fresco.Animation.Backend.IAnimationBackend {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/fresco/animation/backend/AnimationBackendDelegate", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnimationBackendDelegate); }
		}

		protected AnimationBackendDelegate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

using System;
using Android.Runtime;

namespace Com.Facebook.Common.Activitylistener {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.common.activitylistener']/class[@name='BaseActivityListener']"
	[global::Android.Runtime.Register ("com/facebook/common/activitylistener/BaseActivityListener", DoNotGenerateAcw=true)]
	public class BaseActivityListener : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/common/activitylistener/BaseActivityListener", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseActivityListener); }
		}

		protected BaseActivityListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

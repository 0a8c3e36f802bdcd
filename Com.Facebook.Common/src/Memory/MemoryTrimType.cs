using System;
using Android.Runtime;

namespace Com.Facebook.Common.Memory {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.common.memory']/class[@name='MemoryTrimType']"
	[global::Android.Runtime.Register ("com/facebook/common/memory/MemoryTrimType", DoNotGenerateAcw=true)]
	public sealed class MemoryTrimType : global::Java.Lang.Enum {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/common/memory/MemoryTrimType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MemoryTrimType); }
		}

		internal MemoryTrimType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

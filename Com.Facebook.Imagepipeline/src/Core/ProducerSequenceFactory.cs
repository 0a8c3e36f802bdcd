/*
 * Wraps a Java class with no public constructor or methods, so instances come only from existing
 * Java references through the protected constructor; the class handle is looked up once and
 * cached.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.core']/class[@name='ProducerSequenceFactory']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/core/ProducerSequenceFactory", DoNotGenerateAcw=true)]
	public class ProducerSequenceFactory : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/core/ProducerSequenceFactory", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ProducerSequenceFactory); }
		}

		protected ProducerSequenceFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

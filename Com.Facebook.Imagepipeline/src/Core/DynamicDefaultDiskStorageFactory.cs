/*
 * Wraps a Java class through JNI so managed code can create and hold instances of it. The Java
 * class handle is found on first use of class_ref and cached. The parameterless constructor builds
 * the Java object either through a cached constructor ID for this exact type or, for a managed
 * subclass, by that subclass's type.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.core']/class[@name='DynamicDefaultDiskStorageFactory']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/core/DynamicDefaultDiskStorageFactory", DoNotGenerateAcw=true)]
	public class DynamicDefaultDiskStorageFactory : global::Java.Lang.Object {
		/// <summary>
		/// Filled by FindClass on the first class_ref read, so later reads skip the class lookup.
		/// </summary>
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/core/DynamicDefaultDiskStorageFactory", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DynamicDefaultDiskStorageFactory); }
		}

		protected DynamicDefaultDiskStorageFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.imagepipeline.core']/class[@name='DynamicDefaultDiskStorageFactory']/constructor[@name='DynamicDefaultDiskStorageFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DynamicDefaultDiskStorageFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, construction stops here so no second one is
			// made behind this wrapper.
			if (Handle != IntPtr.Zero)
				return;


			// A managed subclass needs a Java object of its own registered type, so creation goes
			// by GetType() rather than by this class's constructor ID.
			if (GetType () != typeof (DynamicDefaultDiskStorageFactory)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor), 
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
	}
}

/*
 * Binds a Java class that has a public no-argument constructor, so .NET code can create and wrap
 * instances of it. The constructor creates the Java object through JNI. It takes one path when the
 * managed type is exactly this class and another when it is a subclass.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumbersRegionCodeSet']"
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/ShortNumbersRegionCodeSet", DoNotGenerateAcw=true)]
	public class ShortNumbersRegionCodeSet : global::Java.Lang.Object {
		/// <summary>
		/// Declared with new, so class_ref here always lazily resolves this class's own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/i18n/phonenumbers/ShortNumbersRegionCodeSet", ref java_class_handle);
			}
		}

		protected ShortNumbersRegionCodeSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ShortNumbersRegionCodeSet); }
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumbersRegionCodeSet']/constructor[@name='ShortNumbersRegionCodeSet' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ShortNumbersRegionCodeSet () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero only if a Java object is already attached; in that case no second object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's type so
				// that its own Java peer is used. The exact class takes the cached constructor-ID
				// path below.
				if (GetType () != typeof (ShortNumbersRegionCodeSet)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Constructor ID, looked up on the first direct construction and reused
				// afterwards.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
#pragma warning restore 1591

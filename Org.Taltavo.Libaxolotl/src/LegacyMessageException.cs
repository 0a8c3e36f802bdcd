/*
 * Gives a Java exception type from this library a managed counterpart derived from
 * Java.Lang.Exception. Only the handle-wrapping constructor is bound here, so instances come from
 * existing Java objects.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='LegacyMessageException']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/LegacyMessageException", DoNotGenerateAcw=true)]
	public partial class LegacyMessageException : global::Java.Lang.Exception {


		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/LegacyMessageException", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java exception. transfer decides whether this wrapper owns the
		/// incoming reference.
		/// </summary>
		protected LegacyMessageException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (LegacyMessageException); }
		}
	}
}

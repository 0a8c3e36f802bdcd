using System;
using Android.Runtime;

namespace DE.Ixrono.Android.Widget.Crouton {

	// Metadata.xml XPath class reference: path="/api/package[@name='de.ixrono.android.widget.crouton']/class[@name='Style']"
	[global::Android.Runtime.Register ("de/ixrono/android/widget/crouton/Style", DoNotGenerateAcw=true)]
	public partial class Style : global::Java.Lang.Object {

		static IntPtr ALERT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='de.ixrono.android.widget.crouton']/class[@name='Style']/field[@name='ALERT']"
		[Register ("ALERT")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Style Alert {
			get {
				if (ALERT_jfieldId == IntPtr.Zero)
					ALERT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALERT", "Lde/ixrono/android/widget/crouton/Style;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALERT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::DE.Ixrono.Android.Widget.Crouton.Style> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr INFO_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='de.ixrono.android.widget.crouton']/class[@name='Style']/field[@name='INFO']"
		[Register ("INFO")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Style Info {
			get {
				if (INFO_jfieldId == IntPtr.Zero)
					INFO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INFO", "Lde/ixrono/android/widget/crouton/Style;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INFO_jfieldId);
				return global::Java.Lang.Object.GetObject<global::DE.Ixrono.Android.Widget.Crouton.Style> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("de/ixrono/android/widget/crouton/Style", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Style); }
		}

		protected Style (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

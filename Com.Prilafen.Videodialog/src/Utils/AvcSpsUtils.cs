/*
 * Wraps a Java helper that has a public no-argument constructor and one static call,
 * GetProfileIdc, which passes a ByteBuffer to the Java getProfileIdc and returns the byte it
 * yields. The class reference and each method ID are looked up once and kept in static fields.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Prilafen.Videodialog.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='AvcSpsUtils']"
	[global::Android.Runtime.Register ("com/prilafen/videodialog/utils/AvcSpsUtils", DoNotGenerateAcw=true)]
	public class AvcSpsUtils : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/prilafen/videodialog/utils/AvcSpsUtils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AvcSpsUtils); }
		}

		protected AvcSpsUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='AvcSpsUtils']/constructor[@name='AvcSpsUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AvcSpsUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, for instance when Java
			// created the object, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is built through the Java peer type of GetType(), so Java
				// sees the subclass and its overrides rather than a plain instance.
				if (GetType () != typeof (AvcSpsUtils)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation runs in two steps so the handle is bound to this object before the
					// Java constructor body runs, and callbacks made during construction can find
					// the managed object.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only the exact type reaches this point, so the constructor ID is resolved
				// against this class and cached for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getProfileIdc_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='AvcSpsUtils']/method[@name='getProfileIdc' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getProfileIdc", "(Ljava/nio/ByteBuffer;)B", "")]
		public unsafe static sbyte GetProfileIdc (global::Java.Nio.ByteBuffer spsBuffer)
		{
			if (id_getProfileIdc_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getProfileIdc_Ljava_nio_ByteBuffer_ = JNIEnv.GetStaticMethodID (class_ref, "getProfileIdc", "(Ljava/nio/ByteBuffer;)B");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (spsBuffer);
				// Java bytes are signed, so a value of 144 comes back as -112, and masking the
				// result with 0xFF gives 144 again.
				return JNIEnv.CallStaticByteMethod (class_ref, id_getProfileIdc_Ljava_nio_ByteBuffer_, __args);
			} finally {
			}
		}
	}
}

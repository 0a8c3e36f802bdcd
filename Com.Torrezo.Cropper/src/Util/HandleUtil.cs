/*
 * Gives C# access to a Java helper class whose static methods deal with Handle values: one returns
 * a Handle from seven floats, one returns a Pair for a Handle and six floats, and one returns a
 * float for a Context. Each static method caches its JNI method ID on first call and wraps any
 * returned Java object with GetObject, which takes over the local reference. The class can also be
 * created or subclassed from C#, and the constructor then builds the matching Java object.
 */
using System;
using Android.Runtime;

namespace Com.Torrezo.Cropper.Util
{
	[global::Android.Runtime.Register ("com/torrezo/cropper/util/HandleUtil", DoNotGenerateAcw=true)]
	public class HandleUtil : global::Java.Lang.Object {
		/// <summary>
		/// Class reference cache shared by the constructor and every static method, filled on the
		/// first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torrezo/cropper/util/HandleUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HandleUtil); }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper around it.
		/// </summary>
		protected HandleUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public HandleUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java object is already attached, so the constructor
			// must not create a second one.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is built from the Java type registered for
			// the runtime type with the "()V" signature, not from class_ref and the cached
			// id_ctor.
			if (GetType () != typeof (HandleUtil)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the Java object and SetHandle binds it to this wrapper
			// before FinishCreateInstance runs the Java constructor, so the wrapper is already
			// attached while that constructor runs.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getOffset_Lcom_torrezo_cropper_cropwindow_handle_Handle_FFFFFF;
		[Register ("getOffset", "(Lcom/torrezo/cropper/cropwindow/handle/Handle;FFFFFF)Landroid/util/Pair;", "")]
		public static unsafe global::Android.Util.Pair GetOffset (global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle p0, float p1, float p2, float p3, float p4, float p5, float p6)
		{
			if (id_getOffset_Lcom_torrezo_cropper_cropwindow_handle_Handle_FFFFFF == IntPtr.Zero)
				id_getOffset_Lcom_torrezo_cropper_cropwindow_handle_Handle_FFFFFF = JNIEnv.GetStaticMethodID (class_ref, "getOffset", "(Lcom/torrezo/cropper/cropwindow/handle/Handle;FFFFFF)Landroid/util/Pair;");
			// p0 is passed as its Java object reference, followed by the six floats; the returned
			// android.util.Pair is wrapped without typed elements, so callers cast First and
			// Second themselves.
			global::Android.Util.Pair __ret = global::Java.Lang.Object.GetObject<global::Android.Util.Pair> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getOffset_Lcom_torrezo_cropper_cropwindow_handle_Handle_FFFFFF, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (p6)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getPressedHandle_FFFFFFF;
		[Register ("getPressedHandle", "(FFFFFFF)Lcom/torrezo/cropper/cropwindow/handle/Handle;", "")]
		public static unsafe global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle GetPressedHandle (float p0, float p1, float p2, float p3, float p4, float p5, float p6)
		{
			if (id_getPressedHandle_FFFFFFF == IntPtr.Zero)
				id_getPressedHandle_FFFFFFF = JNIEnv.GetStaticMethodID (class_ref, "getPressedHandle", "(FFFFFFF)Lcom/torrezo/cropper/cropwindow/handle/Handle;");
			// GetObject turns a null return from Java into null, so callers must handle the case
			// where no Handle is returned.
			return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Handle.Handle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPressedHandle_FFFFFFF, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (p6)), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getTargetRadius_Landroid_content_Context_;
		[Register ("getTargetRadius", "(Landroid/content/Context;)F", "")]
		public static unsafe float GetTargetRadius (global::Android.Content.Context p0)
		{
			if (id_getTargetRadius_Landroid_content_Context_ == IntPtr.Zero)
				id_getTargetRadius_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getTargetRadius", "(Landroid/content/Context;)F");
			// The float comes back as a primitive, so unlike the other methods there is no
			// reference to wrap or release.
			float __ret = JNIEnv.CallStaticFloatMethod  (class_ref, id_getTargetRadius_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

	}
}

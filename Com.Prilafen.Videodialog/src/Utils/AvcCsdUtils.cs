/*
 * Binds one static Java method for .NET callers: GetSpsBuffer passes a MediaFormat across JNI to
 * the Java getSpsBuffer and wraps the ByteBuffer it returns. The class has no public constructor,
 * so callers reach the Java code only through that static call.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Prilafen.Videodialog.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='AvcCsdUtils']"
	[global::Android.Runtime.Register ("com/prilafen/videodialog/utils/AvcCsdUtils", DoNotGenerateAcw=true)]
	public class AvcCsdUtils : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first access and returns that stored
				// reference afterwards, so later calls skip the class lookup.
				return JNIEnv.FindClass ("com/prilafen/videodialog/utils/AvcCsdUtils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AvcCsdUtils); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java instance, and transfer says
		/// whether the wrapper takes over the given reference.
		/// </summary>
		protected AvcCsdUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getSpsBuffer_Landroid_media_MediaFormat_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='AvcCsdUtils']/method[@name='getSpsBuffer' and count(parameter)=1 and parameter[1][@type='android.media.MediaFormat']]"
		[Register ("getSpsBuffer", "(Landroid/media/MediaFormat;)Ljava/nio/ByteBuffer;", "")]
		public unsafe static global::Java.Nio.ByteBuffer GetSpsBuffer (global::Android.Media.MediaFormat format)
		{
			// The method ID is looked up on the first call and kept in a static, so each later
			// call goes straight to CallStaticObjectMethod.
			if (id_getSpsBuffer_Landroid_media_MediaFormat_ == IntPtr.Zero)
				id_getSpsBuffer_Landroid_media_MediaFormat_ = JNIEnv.GetStaticMethodID (class_ref, "getSpsBuffer", "(Landroid/media/MediaFormat;)Ljava/nio/ByteBuffer;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (format);
				// TransferLocalRef hands the local reference returned by the call to the new
				// wrapper, which takes over releasing it.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSpsBuffer_Landroid_media_MediaFormat_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}

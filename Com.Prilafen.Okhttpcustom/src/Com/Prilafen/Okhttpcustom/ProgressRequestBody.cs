/*
 * Exposes a Java request body class to .NET as a subclass of OkHttp's RequestBody. Each
 * constructor creates the Java object from either a file or an input stream with a long value,
 * along with a media type and a progress listener, and the wrapper then holds that Java handle.
 * ContentType calls the Java contentType method through a cached method ID. It dispatches
 * virtually when the instance is exactly this type and non-virtually when it is a .NET subclass.
 * GetContentTypeHandler and n_ContentType let Java reach a .NET override of contentType.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.IO;


namespace Com.Prilafen.Okhttpcustom {
		[global::Android.Runtime.Register ("com/prilafen/okhttpcustom/ProgressRequestBody", DoNotGenerateAcw=true)]
		public class ProgressRequestBody : global::Com.Squareup.Okhttp.RequestBody {
			/// <summary>
			/// Cached class handle, filled in by FindClass the first time class_ref is read while
			/// it is still zero.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/prilafen/okhttpcustom/ProgressRequestBody", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ProgressRequestBody); }
			}

			/// <summary>
			/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
			/// over the reference.
			/// </summary>
			protected ProgressRequestBody (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Constructor method ID, resolved the first time the exact type is constructed with a
			/// file.
			/// </summary>
			static IntPtr id_ctor_Ljava_io_File_Lcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prilafen.okhttpcustom']/class[@name='ProgressRequestBody']/constructor[@name='ProgressRequestBody' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='com.squareup.okhttp.MediaType'] and parameter[3][@type='com.prilafen.okhttpcustom.ProgressRequestBodyProgressListener']]"
			[global::Android.Runtime.Register (".ctor", "(Ljava/io/File;Lcom/squareup/okhttp/MediaType;Lcom/prilafen/okhttpcustom/ProgressRequestBodyProgressListener;)V", "")]

			public ProgressRequestBody (global::Java.IO.File p0, global::Com.Squareup.Okhttp.MediaType p1, global::Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListener p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle at this point means a Java object already exists for this
				// instance, so a second one is not created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a .NET subclass, the object is created from the subclass's own Java type
					// by signature, so Java sees the subclass and its overrides. The cached method
					// ID below would build a plain ProgressRequestBody instead.
					if (GetType () != typeof (ProgressRequestBody)) {
						// StartCreateInstance allocates the object and SetHandle takes over the
						// local reference. FinishCreateInstance then runs the Java constructor
						// with the same arguments, so the two steps must stay in this order.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Ljava/io/File;Lcom/squareup/okhttp/MediaType;Lcom/prilafen/okhttpcustom/ProgressRequestBodyProgressListener;)V", new JValue (p0), new JValue (p1), new JValue (p2)),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Ljava/io/File;Lcom/squareup/okhttp/MediaType;Lcom/prilafen/okhttpcustom/ProgressRequestBodyProgressListener;)V", new JValue (p0), new JValue (p1), new JValue (p2));
						return;
					}

					if (id_ctor_Ljava_io_File_Lcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_ == IntPtr.Zero)
						id_ctor_Ljava_io_File_Lcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/io/File;Lcom/squareup/okhttp/MediaType;Lcom/prilafen/okhttpcustom/ProgressRequestBodyProgressListener;)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_io_File_Lcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_, new JValue (p0), new JValue (p1), new JValue (p2)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_io_File_Lcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_, new JValue (p0), new JValue (p1), new JValue (p2));
				} finally {
				}
			}

			static IntPtr id_ctor_Ljava_io_InputStream_JLcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prilafen.okhttpcustom']/class[@name='ProgressRequestBody']/constructor[@name='ProgressRequestBody' and count(parameter)=4 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='long'] and parameter[3][@type='com.squareup.okhttp.MediaType'] and parameter[4][@type='com.prilafen.okhttpcustom.ProgressRequestBodyProgressListener']]"
			[global::Android.Runtime.Register (".ctor", "(Ljava/io/InputStream;JLcom/squareup/okhttp/MediaType;Lcom/prilafen/okhttpcustom/ProgressRequestBodyProgressListener;)V", "")]

			public ProgressRequestBody (global::System.IO.Stream p0, long p1, global::Com.Squareup.Okhttp.MediaType p2, global::Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListener p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// The .NET stream is wrapped as a local Java InputStream reference before
				// construction. The finally block deletes that reference on every path, including
				// when construction throws.
				IntPtr native_p0 = Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
				try {
					// Splits the same way as the file constructor: a subclass is created by its
					// own type and signature, and the exact type uses the cached constructor ID.
					if (GetType () != typeof (ProgressRequestBody)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Ljava/io/InputStream;JLcom/squareup/okhttp/MediaType;Lcom/prilafen/okhttpcustom/ProgressRequestBodyProgressListener;)V", new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3)),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Ljava/io/InputStream;JLcom/squareup/okhttp/MediaType;Lcom/prilafen/okhttpcustom/ProgressRequestBodyProgressListener;)V", new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3));
						return;
					}

					if (id_ctor_Ljava_io_InputStream_JLcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_ == IntPtr.Zero)
						id_ctor_Ljava_io_InputStream_JLcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/io/InputStream;JLcom/squareup/okhttp/MediaType;Lcom/prilafen/okhttpcustom/ProgressRequestBodyProgressListener;)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_io_InputStream_JLcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_io_InputStream_JLcom_squareup_okhttp_MediaType_Lcom_prilafen_okhttpcustom_ProgressRequestBodyProgressListener_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3));
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Created once by GetContentTypeHandler, the handler named in ContentType's Register
			/// attribute.
			/// </summary>
			static Delegate cb_contentType;
#pragma warning disable 169
			static Delegate GetContentTypeHandler ()
			{
				if (cb_contentType == null)
					cb_contentType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ContentType);
				return cb_contentType;
			}

			static IntPtr n_ContentType (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Prilafen.Okhttpcustom.ProgressRequestBody __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Okhttpcustom.ProgressRequestBody> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The MediaType returned by the .NET method, which may be an override, is turned
				// into a local JNI reference for the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.ContentType ());
			}
#pragma warning restore 169

			/// <summary>
			/// Method ID for contentType on this class, resolved on the first call.
			/// </summary>
			static IntPtr id_contentType;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.okhttpcustom']/class[@name='ProgressRequestBody']/method[@name='contentType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("contentType", "()Lcom/squareup/okhttp/MediaType;", "GetContentTypeHandler")]
			public override unsafe global::Com.Squareup.Okhttp.MediaType ContentType ()
			{
				if (id_contentType == IntPtr.Zero)
					id_contentType = JNIEnv.GetMethodID (class_ref, "contentType", "()Lcom/squareup/okhttp/MediaType;");

				// For the exact type this is a normal virtual call. For a subclass the call is
				// non-virtual to the Java implementation, so a .NET override that calls base does
				// not come back into itself through Java dispatch. In both cases the wrapper takes
				// over the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Okhttp.MediaType> (JNIEnv.CallObjectMethod  (Handle, id_contentType), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Okhttp.MediaType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "contentType", "()Lcom/squareup/okhttp/MediaType;")), JniHandleOwnership.TransferLocalRef);
			}

		}
}

/*
 * Exposes a Java URI helper class to managed code. It provides static checks on Android.Net.Uri
 * values, conversions between URIs, files, resource IDs, strings and URLs, and the scheme names as
 * constants. Each wrapper resolves its Java static method once, caches the method ID in its own
 * static field, packs the arguments into a stack-allocated JValue array, and calls through
 * class_ref. Managed strings are copied into Java local references that are deleted in a finally
 * block. Returned Java objects or strings are converted with TransferLocalRef so their local
 * references are released.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.IO;
using Java.Net;

namespace Com.Facebook.Common.Util
{
    [global::Android.Runtime.Register ("com/facebook/common/util/UriUtil", DoNotGenerateAcw=true)]
    public class UriUtil : Java.Lang.Object
    {
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
            return JNIEnv.FindClass ("com/facebook/common/util/UriUtil", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (UriUtil); }
        }

        protected UriUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public UriUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer already exists, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass must be backed by its own Java peer type, created from the
                // managed type, rather than by this class.
                if (GetType () != typeof (UriUtil)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // The Java object is bound to this wrapper through SetHandle before
                // FinishCreateInstance runs the constructor on it.
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

		/// <summary>
		/// Method IDs stay valid while the Java class is loaded, so this field is filled on the
		/// first call and reused afterwards.
		/// </summary>
		static IntPtr id_getRealPathFromUri_Landroid_content_ContentResolver_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("getRealPathFromUri", "(Landroid/content/ContentResolver;Landroid/net/Uri;)Ljava/lang/String;", "")]
		public unsafe static string GetRealPathFromUri (global::Android.Content.ContentResolver p0, global::Android.Net.Uri p1)
		{
			if (id_getRealPathFromUri_Landroid_content_ContentResolver_Landroid_net_Uri_ == IntPtr.Zero)
				id_getRealPathFromUri_Landroid_content_ContentResolver_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "getRealPathFromUri", "(Landroid/content/ContentResolver;Landroid/net/Uri;)Ljava/lang/String;");
			// The two references go in Java parameter order, ContentResolver first then Uri,
			// matching the registered signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The Java string result is copied into a managed string and its local reference
			// released. A null Java result gives null.
			return  JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getRealPathFromUri_Landroid_content_ContentResolver_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getSchemeOrNull_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("getSchemeOrNull", "(Landroid/net/Uri;)Ljava/lang/String;", "")]
		public unsafe static string GetSchemeOrNull (global::Android.Net.Uri p0)
		{
			if (id_getSchemeOrNull_Landroid_net_Uri_ == IntPtr.Zero)
				id_getSchemeOrNull_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "getSchemeOrNull", "(Landroid/net/Uri;)Ljava/lang/String;");
			// One slot is enough because the Java method takes only the Uri. The string result is
			// converted the same way as in GetRealPathFromUri.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return  JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSchemeOrNull_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getUriForFile_Ljava_io_File_;
		[global::Android.Runtime.Register ("getUriForFile", "(Ljava/io/File;)Landroid/net/Uri;", "")]
		public unsafe static global::Android.Net.Uri GetUriForFile (global::Java.IO.File p0)
		{
			if (id_getUriForFile_Ljava_io_File_ == IntPtr.Zero)
				id_getUriForFile_Ljava_io_File_ = JNIEnv.GetStaticMethodID (class_ref, "getUriForFile", "(Ljava/io/File;)Landroid/net/Uri;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// GetObject wraps the returned handle in an Android.Net.Uri and takes ownership of its
			// local reference. A null handle gives null.
			global::Android.Net.Uri __ret = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getUriForFile_Ljava_io_File_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getUriForQualifiedResource_Ljava_lang_String_I;
		[global::Android.Runtime.Register ("getUriForQualifiedResource", "(Ljava/lang/String;I)Landroid/net/Uri;", "")]
		public unsafe static global::Android.Net.Uri GetUriForQualifiedResource (string p0, int p1)
		{
			if (id_getUriForQualifiedResource_Ljava_lang_String_I == IntPtr.Zero)
				id_getUriForQualifiedResource_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "getUriForQualifiedResource", "(Ljava/lang/String;I)Landroid/net/Uri;");
			// The managed string becomes a Java string local reference that must outlive the call.
			// The finally block deletes it even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// Example: GetUriForQualifiedResource("pkg", 7) puts the Java string for "pkg" in
				// slot 0 and the int 7 in slot 1, matching the (Ljava/lang/String;I) signature.
				__args [1] = new JValue (p1);
				global::Android.Net.Uri __ret = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getUriForQualifiedResource_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_getUriForResourceId_I;
		[global::Android.Runtime.Register ("getUriForResourceId", "(I)Landroid/net/Uri;", "")]
		public unsafe static global::Android.Net.Uri GetUriForResourceId (int p0)
		{
			if (id_getUriForResourceId_I == IntPtr.Zero)
				id_getUriForResourceId_I = JNIEnv.GetStaticMethodID (class_ref, "getUriForResourceId", "(I)Landroid/net/Uri;");
			JValue* __args = stackalloc JValue [1];
			// The int goes straight into the JValue with no reference conversion, so nothing needs
			// freeing afterwards.
			__args [0] = new JValue (p0);
			global::Android.Net.Uri __ret = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getUriForResourceId_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_isDataUri_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("isDataUri", "(Landroid/net/Uri;)Z", "")]
		public unsafe static bool IsDataUri (global::Android.Net.Uri p0)
		{
			if (id_isDataUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_isDataUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "isDataUri", "(Landroid/net/Uri;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The JNI boolean result is returned as a bool. No reference is produced, so nothing
			// is released.
			bool __ret =  JNIEnv.CallStaticBooleanMethod (class_ref, id_isDataUri_Landroid_net_Uri_, __args);
			return __ret;
		}

		/// <summary>
		/// Each Is... wrapper from here to IsQualifiedResourceUri has this same shape, with its own
		/// cached method ID. Only the Java method name differs.
		/// </summary>
		static IntPtr id_isLocalAssetUri_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("isLocalAssetUri", "(Landroid/net/Uri;)Z", "")]
		public unsafe static bool IsLocalAssetUri (global::Android.Net.Uri p0)
		{
			if (id_isLocalAssetUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_isLocalAssetUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "isLocalAssetUri", "(Landroid/net/Uri;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Whatever the Java method decides is returned unchanged. This wrapper adds no scheme
			// check of its own.
			bool __ret =  JNIEnv.CallStaticBooleanMethod (class_ref, id_isLocalAssetUri_Landroid_net_Uri_, __args);
			return __ret;
		}

		static IntPtr id_isLocalCameraUri_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("isLocalCameraUri", "(Landroid/net/Uri;)Z", "")]
		public unsafe static bool IsLocalCameraUri (global::Android.Net.Uri p0)
		{
			if (id_isLocalCameraUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_isLocalCameraUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "isLocalCameraUri", "(Landroid/net/Uri;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Like the other checks, this passes the Uri through as-is and does no managed-side
			// test against the scheme constants below.
			bool __ret =  JNIEnv.CallStaticBooleanMethod (class_ref, id_isLocalCameraUri_Landroid_net_Uri_, __args);
			return __ret;
		}

		static IntPtr id_isLocalContactUri_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("isLocalContactUri", "(Landroid/net/Uri;)Z", "")]
		public unsafe static bool IsLocalContactUri (global::Android.Net.Uri p0)
		{
			if (id_isLocalContactUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_isLocalContactUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "isLocalContactUri", "(Landroid/net/Uri;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Uri is passed as a Java reference without copying, so no local reference is
			// created here that would need deleting.
			bool __ret =  JNIEnv.CallStaticBooleanMethod (class_ref, id_isLocalContactUri_Landroid_net_Uri_, __args);
			return __ret;
		}

		static IntPtr id_isLocalContentUri_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("isLocalContentUri", "(Landroid/net/Uri;)Z", "")]
		public unsafe static bool IsLocalContentUri (global::Android.Net.Uri p0)
		{
			if (id_isLocalContentUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_isLocalContentUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "isLocalContentUri", "(Landroid/net/Uri;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The call goes through class_ref as a static call, so no UriUtil instance is needed.
			bool __ret =  JNIEnv.CallStaticBooleanMethod (class_ref, id_isLocalContentUri_Landroid_net_Uri_, __args);
			return __ret;
		}

		static IntPtr id_isLocalFileUri_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("isLocalFileUri", "(Landroid/net/Uri;)Z", "")]
		public unsafe static bool IsLocalFileUri (global::Android.Net.Uri p0)
		{
			if (id_isLocalFileUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_isLocalFileUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "isLocalFileUri", "(Landroid/net/Uri;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The boolean comes back directly from CallStaticBooleanMethod with no wrapping step.
			bool __ret =  JNIEnv.CallStaticBooleanMethod (class_ref, id_isLocalFileUri_Landroid_net_Uri_, __args);
			return __ret;
		}

		static IntPtr id_isLocalResourceUri_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("isLocalResourceUri", "(Landroid/net/Uri;)Z", "")]
		public unsafe static bool IsLocalResourceUri (global::Android.Net.Uri p0)
		{
			if (id_isLocalResourceUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_isLocalResourceUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "isLocalResourceUri", "(Landroid/net/Uri;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// This is a separate Java method from IsQualifiedResourceUri below, with its own
			// cached ID.
			bool __ret =  JNIEnv.CallStaticBooleanMethod (class_ref, id_isLocalResourceUri_Landroid_net_Uri_, __args);
			return __ret;
		}

		static IntPtr id_isNetworkUri_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("isNetworkUri", "(Landroid/net/Uri;)Z", "")]
		public unsafe static bool IsNetworkUri (global::Android.Net.Uri p0)
		{
			if (id_isNetworkUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_isNetworkUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "isNetworkUri", "(Landroid/net/Uri;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result comes back unchanged from the Java isNetworkUri method.
			bool __ret =  JNIEnv.CallStaticBooleanMethod (class_ref, id_isNetworkUri_Landroid_net_Uri_, __args);
			return __ret;
		}

		static IntPtr id_isQualifiedResourceUri_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("isQualifiedResourceUri", "(Landroid/net/Uri;)Z", "")]
		public unsafe static bool IsQualifiedResourceUri (global::Android.Net.Uri p0)
		{
			if (id_isQualifiedResourceUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_isQualifiedResourceUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "isQualifiedResourceUri", "(Landroid/net/Uri;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// This is the last of the boolean checks and has the same argument packing as the
			// others.
			bool __ret =  JNIEnv.CallStaticBooleanMethod (class_ref, id_isQualifiedResourceUri_Landroid_net_Uri_, __args);
			return __ret;
		}

		static IntPtr id_parseUriOrNull_Ljava_lang_String_;
		[global::Android.Runtime.Register ("parseUriOrNull", "(Ljava/lang/String;)Landroid/net/Uri;", "")]
		public unsafe static global::Android.Net.Uri ParseUriOrNull (string p0)
		{
			if (id_parseUriOrNull_Ljava_lang_String_ == IntPtr.Zero)
				id_parseUriOrNull_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parseUriOrNull", "(Ljava/lang/String;)Landroid/net/Uri;");
			// The string argument is converted and freed as in GetUriForQualifiedResource, and a
			// null Java result is returned as a null Uri.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Android.Net.Uri __ret = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parseUriOrNull_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_uriToUrl_Landroid_net_Uri_;
		[global::Android.Runtime.Register ("uriToUrl", "(Landroid/net/Uri;)Ljava/net/URL;", "")]
		public unsafe static global::Java.Net.URL UriToUrl (global::Android.Net.Uri p0)
		{
			if (id_uriToUrl_Landroid_net_Uri_ == IntPtr.Zero)
				id_uriToUrl_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "uriToUrl", "(Landroid/net/Uri;)Ljava/net/URL;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result stays a Java.Net.URL wrapper rather than a managed System.Uri, and it
			// takes ownership of the returned local reference.
			global::Java.Net.URL __ret = global::Java.Lang.Object.GetObject<global::Java.Net.URL> (JNIEnv.CallStaticObjectMethod  (class_ref, id_uriToUrl_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

        /// <summary>
        /// C# constants are compiled into callers' code, so a changed value reaches a caller only
        /// after that caller is rebuilt. Register ties each constant to its Java field name.
        /// </summary>
        [global::Android.Runtime.Register ("DATA_SCHEME")]
        public const string DataScheme = "data";

        [global::Android.Runtime.Register ("HTTPS_SCHEME")]
        public const string HttpsScheme = "https";

        [global::Android.Runtime.Register ("HTTP_SCHEME")]
        public const string HttpScheme = "http";

        [global::Android.Runtime.Register ("LOCAL_ASSET_SCHEME")]
        public const string LocalAssetScheme = "asset";

        [global::Android.Runtime.Register ("LOCAL_CONTENT_SCHEME")]
        public const string LocalContentScheme = "content";

        [global::Android.Runtime.Register ("LOCAL_FILE_SCHEME")]
        public const string LocalFileScheme = "file";

        [global::Android.Runtime.Register ("LOCAL_RESOURCE_SCHEME")]
        public const string LocalResourceScheme = "res";

        /// <summary>
        /// This value contains a dot, unlike the other scheme names, so it must be matched as a
        /// whole string and not split on dots.
        /// </summary>
        [global::Android.Runtime.Register ("QUALIFIED_RESOURCE_SCHEME")]
        public const string QualifiedResourceScheme = "android.resource";

	}
}

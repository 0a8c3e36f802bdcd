/*
 * Exposes a Java preview-crawler class to managed code through JNI, and lets Java call back into a
 * managed override of its makePreview method. The class reference and method IDs are looked up on
 * first use and kept in static fields. Managed calls go to Java directly when the instance's type
 * is exactly TextCrawler. For a subclass they go non-virtually to the Java class's own method,
 * which keeps a managed override from calling itself in a loop. Calls that start in Java arrive
 * through the registered handler delegate, which turns the JNI handles into managed objects and
 * calls the virtual MakePreview.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Prilafen.Link.Preview {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='TextCrawler']"
	[global::Android.Runtime.Register ("com/prilafen/link/preview/TextCrawler", DoNotGenerateAcw=true)]
	public class TextCrawler : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='TextCrawler']/field[@name='ALL']"
		[Register ("ALL")]
		public const int All = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='TextCrawler']/field[@name='NONE']"
		[Register ("NONE")]
		public const int None = (int) -2;

		/// <summary>
		/// Starts as IntPtr.Zero and is filled in by the first FindClass call, which receives it by
		/// ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/prilafen/link/preview/TextCrawler", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this is what the methods below compare the runtime type
		/// against when choosing virtual or non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TextCrawler); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of the reference.
		/// </summary>
		protected TextCrawler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='TextCrawler']/constructor[@name='TextCrawler' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TextCrawler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have bound a handle, and in that case no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java counterpart of the runtime type is created
				// instead, so the Java object matches the managed subclass.
				if (GetType () != typeof (TextCrawler)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}


				// The constructor ID is looked up once and then reused for every later instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the constructor call are separate steps, so the handle is already
				// set on this wrapper before the Java constructor runs.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_extendedTrim_Ljava_lang_String_;
		static IntPtr id_makePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='TextCrawler']/method[@name='extendedTrim' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe global::Java.Lang.ICharSequence ExtendedTrim (global::Java.Lang.ICharSequence inputString)
		{
			if (id_extendedTrim_Ljava_lang_String_ == IntPtr.Zero)
				id_extendedTrim_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "extendedTrim", "(Ljava/lang/String;)Ljava/lang/String;");
			// The input is turned into a string with ToString and copied into a new local Java
			// string; a null input passes null to NewString.
			IntPtr native_inputString = JNIEnv.NewString (inputString == null ? null : inputString.ToString ());
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_inputString);
				// Exact type: a normal virtual call using the cached ID. Subclass: the method ID
				// is looked up on ThresholdClass each time and called non-virtually, so a managed
				// override is not entered again.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_extendedTrim_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef).JavaCast<global::Java.Lang.ICharSequence> ();
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "extendedTrim", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef).JavaCast<global::Java.Lang.ICharSequence> ();
			} finally {
				// Runs in finally so the local reference is released even when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_inputString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='TextCrawler']/method[@name='makePreview' and count(parameter)=4 and parameter[1][@type='com.prilafen.link.preview.LinkPreviewCallback'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='android.content.Context']]"
		[Register ("makePreview", "(Lcom/prilafen/link/preview/LinkPreviewCallback;Ljava/lang/String;ILandroid/content/Context;)V", "GetMakePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_Handler")]
		public virtual unsafe void MakePreview (global::Com.Prilafen.Link.Preview.ILinkPreviewCallback callback, string url, int position, global::Android.Content.Context context)
		{
			if (id_makePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_ == IntPtr.Zero)
				id_makePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "makePreview", "(Lcom/prilafen/link/preview/LinkPreviewCallback;Ljava/lang/String;ILandroid/content/Context;)V");
			// Only the URL needs a temporary local reference; the callback and context already
			// carry their own Java handles.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (callback);
				__args [1] = new JValue (native_url);
				__args [2] = new JValue (position);
				__args [3] = new JValue (context);
				// Dispatch follows the same rule as ExtendedTrim.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_makePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "makePreview", "(Lcom/prilafen/link/preview/LinkPreviewCallback;Ljava/lang/String;ILandroid/content/Context;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Holding the delegate in a static field builds it only once and keeps it reachable, so it
		/// is not garbage collected while Java can still call it.
		/// </summary>
		static Delegate cb_makePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_;
		static Delegate GetMakePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_Handler ()
		{
			if (cb_makePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_ == null)
				cb_makePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_MakePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_);
			return cb_makePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_;
		}

		/// <summary>
		/// Entry point for Java calls to makePreview. Every handle is wrapped with DoNotTransfer
		/// because these references belong to the JNI call and are not owned here.
		/// </summary>
		static void n_MakePreview_Lcom_prilafen_link_preview_LinkPreviewCallback_Ljava_lang_String_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback, IntPtr native_url, int position, IntPtr native_context)
		{
			global::Com.Prilafen.Link.Preview.TextCrawler __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Link.Preview.TextCrawler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Prilafen.Link.Preview.ILinkPreviewCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Link.Preview.ILinkPreviewCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual method means a managed override handles a call that started in
			// Java.
			__this.MakePreview (p0, p1, position, p3);
		}
#pragma warning restore 0169

	}
}

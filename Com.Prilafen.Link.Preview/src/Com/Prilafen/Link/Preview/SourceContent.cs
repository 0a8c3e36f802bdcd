using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Prilafen.Link.Preview {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='SourceContent']"
	[global::Android.Runtime.Register ("com/prilafen/link/preview/SourceContent", DoNotGenerateAcw=true)]
	public sealed partial class SourceContent : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/prilafen/link/preview/SourceContent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SourceContent); }
		}

		internal SourceContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_isCanRetry;
		public unsafe bool CanRetry {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='SourceContent']/method[@name='isCanRetry' and count(parameter)=0]"
			[Register ("isCanRetry", "()Z", "")]
			get {
				if (id_isCanRetry == IntPtr.Zero)
					id_isCanRetry = JNIEnv.GetMethodID (class_ref, "isCanRetry", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isCanRetry);
			}
		}

		static IntPtr id_getCannonicalUrl;
		public unsafe string CannonicalUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='SourceContent']/method[@name='getCannonicalUrl' and count(parameter)=0]"
			[Register ("getCannonicalUrl", "()Ljava/lang/String;", "")]
			get {
				if (id_getCannonicalUrl == IntPtr.Zero)
					id_getCannonicalUrl = JNIEnv.GetMethodID (class_ref, "getCannonicalUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCannonicalUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getDescription;
		public unsafe string Description {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='SourceContent']/method[@name='getDescription' and count(parameter)=0]"
			[Register ("getDescription", "()Ljava/lang/String;", "")]
			get {
				if (id_getDescription == IntPtr.Zero)
					id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getFinalUrl;
		public unsafe string FinalUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='SourceContent']/method[@name='getFinalUrl' and count(parameter)=0]"
			[Register ("getFinalUrl", "()Ljava/lang/String;", "")]
			get {
				if (id_getFinalUrl == IntPtr.Zero)
					id_getFinalUrl = JNIEnv.GetMethodID (class_ref, "getFinalUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFinalUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getImages;
		public unsafe global::System.Collections.Generic.IList<string> Images {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='SourceContent']/method[@name='getImages' and count(parameter)=0]"
			[Register ("getImages", "()Ljava/util/List;", "")]
			get {
				if (id_getImages == IntPtr.Zero)
					id_getImages = JNIEnv.GetMethodID (class_ref, "getImages", "()Ljava/util/List;");
				return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getImages), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTitle;
		public unsafe string Title {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='SourceContent']/method[@name='getTitle' and count(parameter)=0]"
			[Register ("getTitle", "()Ljava/lang/String;", "")]
			get {
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getUrl;
		public unsafe string Url {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.link.preview']/class[@name='SourceContent']/method[@name='getUrl' and count(parameter)=0]"
			[Register ("getUrl", "()Ljava/lang/String;", "")]
			get {
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}

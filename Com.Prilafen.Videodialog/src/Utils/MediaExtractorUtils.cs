/*
 * Lets .NET code call the Java getFirstVideoAndAudioTrack, which takes a MediaExtractor and
 * returns a TrackResult, and then read or write that result's six public Java fields. The static
 * call wraps the returned Java object in the nested TrackResult type. Each TrackResult property
 * goes back to the Java object on every access and caches only its field ID in a static, never the
 * value, so each read sees the field's current Java value and each write lands in Java at once.
 * Object and string setters create a JNI local reference for the value and delete it after the
 * write.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Prilafen.Videodialog.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='MediaExtractorUtils']"
	[global::Android.Runtime.Register ("com/prilafen/videodialog/utils/MediaExtractorUtils", DoNotGenerateAcw=true)]
	public class MediaExtractorUtils : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The outer class reference is cached in its own java_class_handle, separate from
				// the one TrackResult keeps for itself.
				return JNIEnv.FindClass ("com/prilafen/videodialog/utils/MediaExtractorUtils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaExtractorUtils); }
		}

		/// <summary>
		/// The runtime wraps existing Java instances through this constructor. There is no public
		/// constructor, so the static method is the only entry point.
		/// </summary>
		protected MediaExtractorUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static IntPtr id_getFirstVideoAndAudioTrack_Landroid_media_MediaExtractor_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='MediaExtractorUtils']/method[@name='getFirstVideoAndAudioTrack' and count(parameter)=1 and parameter[1][@type='android.media.MediaExtractor']]"
		[Register ("getFirstVideoAndAudioTrack", "(Landroid/media/MediaExtractor;)Lcom/prilafen/videodialog/utils/MediaExtractorUtils$TrackResult;", "")]
		public unsafe static global::Com.Prilafen.Videodialog.Utils.MediaExtractorUtils.TrackResult GetFirstVideoAndAudioTrack (global::Android.Media.MediaExtractor extractor)
		{
			// The lookup happens on the first call only, and the returned ID is reused for every
			// later call.
			if (id_getFirstVideoAndAudioTrack_Landroid_media_MediaExtractor_ == IntPtr.Zero)
				id_getFirstVideoAndAudioTrack_Landroid_media_MediaExtractor_ = JNIEnv.GetStaticMethodID (class_ref, "getFirstVideoAndAudioTrack", "(Landroid/media/MediaExtractor;)Lcom/prilafen/videodialog/utils/MediaExtractorUtils$TrackResult;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (extractor);
				// The returned local reference is handed to the TrackResult wrapper with
				// TransferLocalRef, so the wrapper takes over releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Utils.MediaExtractorUtils.TrackResult> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getFirstVideoAndAudioTrack_Landroid_media_MediaExtractor_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='MediaExtractorUtils$TrackResult']"
		[global::Android.Runtime.Register ("com/prilafen/videodialog/utils/MediaExtractorUtils$TrackResult", DoNotGenerateAcw=true)]
		public class TrackResult : global::Java.Lang.Object {

			/// <summary>
			/// Field IDs belong to the Java class and not to an instance, so a single static ID
			/// serves every TrackResult object.
			/// </summary>
			static IntPtr mAudioTrackFormat_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='MediaExtractorUtils$TrackResult']/field[@name='mAudioTrackFormat']"
			[Register ("mAudioTrackFormat")]
			public global::Android.Media.MediaFormat MAudioTrackFormat {
				get {
					// Inside TrackResult, class_ref names the nested class's own reference, which
					// hides the outer one, so the ID is resolved on the $TrackResult class that
					// declares the field.
					if (mAudioTrackFormat_jfieldId == IntPtr.Zero)
						mAudioTrackFormat_jfieldId = JNIEnv.GetFieldID (class_ref, "mAudioTrackFormat", "Landroid/media/MediaFormat;");
					// The field is read from Java on every access, and the new MediaFormat wrapper
					// owns the local reference that GetObjectField returns.
					return global::Java.Lang.Object.GetObject<global::Android.Media.MediaFormat> (JNIEnv.GetObjectField (Handle, mAudioTrackFormat_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (mAudioTrackFormat_jfieldId == IntPtr.Zero)
						mAudioTrackFormat_jfieldId = JNIEnv.GetFieldID (class_ref, "mAudioTrackFormat", "Landroid/media/MediaFormat;");
				// ToLocalJniHandle yields a new local reference for value. The finally deletes it
				// after SetField, so repeated sets do not pile up local references, while the Java
				// field keeps its own reference to the object.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, mAudioTrackFormat_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			static IntPtr mAudioTrackIndex_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='MediaExtractorUtils$TrackResult']/field[@name='mAudioTrackIndex']"
			[Register ("mAudioTrackIndex")]
			public int MAudioTrackIndex {
				get {
					if (mAudioTrackIndex_jfieldId == IntPtr.Zero)
						mAudioTrackIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "mAudioTrackIndex", "I");
					// An int field is read by value, so there is no reference to release, unlike
					// the object and string properties.
					return JNIEnv.GetIntField (Handle, mAudioTrackIndex_jfieldId);
				}
				set {
					if (mAudioTrackIndex_jfieldId == IntPtr.Zero)
						mAudioTrackIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "mAudioTrackIndex", "I");
					// The value is written straight into the Java field, and no managed copy is
					// kept.
					JNIEnv.SetField (Handle, mAudioTrackIndex_jfieldId, value);
				}
			}

			static IntPtr mAudioTrackMime_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='MediaExtractorUtils$TrackResult']/field[@name='mAudioTrackMime']"
			[Register ("mAudioTrackMime")]
			public string MAudioTrackMime {
				get {
					if (mAudioTrackMime_jfieldId == IntPtr.Zero)
						mAudioTrackMime_jfieldId = JNIEnv.GetFieldID (class_ref, "mAudioTrackMime", "Ljava/lang/String;");
					// GetString copies the Java string into a new .NET string, and with
					// TransferLocalRef it also releases the local reference to the Java string.
					return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, mAudioTrackMime_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (mAudioTrackMime_jfieldId == IntPtr.Zero)
						mAudioTrackMime_jfieldId = JNIEnv.GetFieldID (class_ref, "mAudioTrackMime", "Ljava/lang/String;");
				// NewString copies value into a new Java string. Deleting the local reference
				// afterwards is enough because the field now refers to that string and keeps it
				// alive.
				IntPtr local_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, mAudioTrackMime_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			static IntPtr mVideoTrackFormat_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='MediaExtractorUtils$TrackResult']/field[@name='mVideoTrackFormat']"
			[Register ("mVideoTrackFormat")]
			public global::Android.Media.MediaFormat MVideoTrackFormat {
				get {
					if (mVideoTrackFormat_jfieldId == IntPtr.Zero)
						mVideoTrackFormat_jfieldId = JNIEnv.GetFieldID (class_ref, "mVideoTrackFormat", "Landroid/media/MediaFormat;");
					// This is read the same way as the audio format, straight from the Java field
					// on each access.
					return global::Java.Lang.Object.GetObject<global::Android.Media.MediaFormat> (JNIEnv.GetObjectField (Handle, mVideoTrackFormat_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (mVideoTrackFormat_jfieldId == IntPtr.Zero)
						mVideoTrackFormat_jfieldId = JNIEnv.GetFieldID (class_ref, "mVideoTrackFormat", "Landroid/media/MediaFormat;");
				// The local reference is released after the write, matching the audio format
				// setter.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, mVideoTrackFormat_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			static IntPtr mVideoTrackIndex_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='MediaExtractorUtils$TrackResult']/field[@name='mVideoTrackIndex']"
			[Register ("mVideoTrackIndex")]
			public int MVideoTrackIndex {
				get {
					if (mVideoTrackIndex_jfieldId == IntPtr.Zero)
						mVideoTrackIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "mVideoTrackIndex", "I");
					// The video index is read from Java on each call, just as the audio index is.
					return JNIEnv.GetIntField (Handle, mVideoTrackIndex_jfieldId);
				}
				set {
					if (mVideoTrackIndex_jfieldId == IntPtr.Zero)
						mVideoTrackIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "mVideoTrackIndex", "I");
					JNIEnv.SetField (Handle, mVideoTrackIndex_jfieldId, value);
				}
			}

			static IntPtr mVideoTrackMime_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.prilafen.videodialog.utils']/class[@name='MediaExtractorUtils$TrackResult']/field[@name='mVideoTrackMime']"
			[Register ("mVideoTrackMime")]
			public string MVideoTrackMime {
				get {
					if (mVideoTrackMime_jfieldId == IntPtr.Zero)
						mVideoTrackMime_jfieldId = JNIEnv.GetFieldID (class_ref, "mVideoTrackMime", "Ljava/lang/String;");
					// Each read builds a fresh .NET string from the current Java value.
					return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, mVideoTrackMime_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (mVideoTrackMime_jfieldId == IntPtr.Zero)
						mVideoTrackMime_jfieldId = JNIEnv.GetFieldID (class_ref, "mVideoTrackMime", "Ljava/lang/String;");
				// The new Java string's local reference is deleted once the field holds it.
				IntPtr local_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, mVideoTrackMime_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The nested class has its own handle cache, filled on the first access to any
					// TrackResult field.
					return JNIEnv.FindClass ("com/prilafen/videodialog/utils/MediaExtractorUtils$TrackResult", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TrackResult); }
			}

			/// <summary>
			/// The runtime creates TrackResult wrappers through this constructor, including the one
			/// returned by GetFirstVideoAndAudioTrack.
			/// </summary>
			protected TrackResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// End of subclass.
		}
		// End of root class.
	}
}

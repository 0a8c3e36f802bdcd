/*
 * Exposes a Java transcoder object to managed code by forwarding each call across JNI and
 * converting arguments and results between managed objects and Java references. Callers get the
 * Java instance through Instance and then call one of three TranscodeVideo overloads. Each
 * overload caches a Java method ID, packs its arguments into a JValue array, calls Java and wraps
 * the returned Future. The n_ callbacks and their Get...Handler factories carry calls the other
 * way, from Java into managed overrides. The nested Listener is bridged both ways:
 * IListenerInvoker lets managed code call a listener that lives in Java, and IListenerImplementor
 * is a Java-visible listener that raises managed EventHandler fields through the two event-args
 * classes.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Prilafen.Videodialog
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.videodialog']/class[@name='MediaTranscoder']"
    [global::Android.Runtime.Register("com/prilafen/videodialog/MediaTranscoder", DoNotGenerateAcw = true)]
    public class MediaTranscoder : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached JNI class reference, filled in by JNIEnv.FindClass on the first use of class_ref
        /// and shared by every instance and by the static Instance getter.
        /// </summary>
        internal static IntPtr java_class_handle;
/// <summary>
/// Every class-level JNI lookup here goes through this property. Passing the field by ref lets
/// FindClass return the cached handle after the first successful lookup instead of searching again.
/// </summary>
internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/prilafen/videodialog/MediaTranscoder", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class used for non-virtual calls when the managed object is a subclass, so that the
		/// Java implementation in this class runs instead of dispatching back into a managed
		/// override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each TranscodeVideo overload compares this with GetType(). When they are equal, the
		/// object is exactly this wrapper type and an ordinary virtual Java call is made.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MediaTranscoder); }
		}

		/// <summary>
		/// Wraps an existing Java object handle, and transfer says whether this wrapper takes over
		/// the JNI reference. No public constructor is declared, so managed callers get instances
		/// from Instance or from Java.
		/// </summary>
		protected MediaTranscoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static method ID for getInstance. It stays zero until Instance is first read.
		/// </summary>
		static IntPtr id_getInstance;
		/// <summary>
		/// Calls the static Java getInstance on every read. Nothing is cached on the managed side,
		/// so each read costs one JNI call.
		/// </summary>
		public static unsafe global::Com.Prilafen.Videodialog.MediaTranscoder Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog']/class[@name='MediaTranscoder']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/prilafen/videodialog/MediaTranscoder;", "GetGetInstanceHandler")]
			get {
				// The lookup is lazy and has no lock. Threads that race here would each store the
				// same ID value.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/prilafen/videodialog/MediaTranscoder;");
				// TransferLocalRef hands the returned local reference to GetObject, which becomes
				// responsible for releasing it. A null Java result yields a null wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for the descriptor/path/strategy/listener overload, shared by all instances
		/// and filled on the first managed call.
		/// </summary>
		static IntPtr id_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the matching TranscodeVideo. The runtime asks for it
		/// when a managed subclass overrides that method, so that Java calls reach the override.
		/// The delegate is built once and then returned from the static field on every later
		/// request.
		/// </summary>
		static Delegate GetTranscodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_Handler ()
		{
			if (cb_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ == null)
				cb_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TranscodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_);
			return cb_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_;
		}

		/// <summary>
		/// Entry point from Java. It turns each raw JNI handle into a managed object or string,
		/// calls the virtual managed TranscodeVideo, and returns a fresh local reference to the
		/// resulting Future for the Java caller to own.
		/// </summary>
		static IntPtr n_TranscodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inFileDescriptor, IntPtr native_outPath, IntPtr native_outFormatStrategy, IntPtr native_listener)
		{
			// DoNotTransfer is used for every incoming handle because these references belong to
			// the Java caller for the length of this call.
			global::Com.Prilafen.Videodialog.MediaTranscoder __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.FileDescriptor inFileDescriptor = global::Java.Lang.Object.GetObject<global::Java.IO.FileDescriptor> (native_inFileDescriptor, JniHandleOwnership.DoNotTransfer);
			string outPath = JNIEnv.GetString (native_outPath, JniHandleOwnership.DoNotTransfer);
			global::Com.Prilafen.Videodialog.Format.IMediaFormatStrategy outFormatStrategy = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Format.IMediaFormatStrategy> (native_outFormatStrategy, JniHandleOwnership.DoNotTransfer);
			global::Com.Prilafen.Videodialog.MediaTranscoder.IListener listener = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so an overriding subclass's implementation runs. The base
			// implementation then reaches Java non-virtually through ThresholdClass.
			global::Java.Util.Concurrent.IFuture __ret = __this.TranscodeVideo (inFileDescriptor, outPath, outFormatStrategy, listener);
			// A null Future becomes a zero handle, which Java receives as null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog']/class[@name='MediaTranscoder']/method[@name='transcodeVideo' and count(parameter)=4 and parameter[1][@type='java.io.FileDescriptor'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.prilafen.videodialog.format.MediaFormatStrategy'] and parameter[4][@type='com.prilafen.videodialog.MediaTranscoder.Listener']]"
		[Register ("transcodeVideo", "(Ljava/io/FileDescriptor;Ljava/lang/String;Lcom/prilafen/videodialog/format/MediaFormatStrategy;Lcom/prilafen/videodialog/MediaTranscoder$Listener;)Ljava/util/concurrent/Future;", "GetTranscodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_Handler")]
		public virtual unsafe global::Java.Util.Concurrent.IFuture TranscodeVideo (global::Java.IO.FileDescriptor inFileDescriptor, string outPath, global::Com.Prilafen.Videodialog.Format.IMediaFormatStrategy outFormatStrategy, global::Com.Prilafen.Videodialog.MediaTranscoder.IListener listener)
		{
			// Looked up on class_ref, this wrapper's Java class, and reused for every later
			// virtual call of this overload.
			if (id_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ == IntPtr.Zero)
				id_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ = JNIEnv.GetMethodID (class_ref, "transcodeVideo", "(Ljava/io/FileDescriptor;Ljava/lang/String;Lcom/prilafen/videodialog/format/MediaFormatStrategy;Lcom/prilafen/videodialog/MediaTranscoder$Listener;)Ljava/util/concurrent/Future;");
			// The managed path becomes a new Java string local reference. JValue only copies the
			// handle, so the reference has to be deleted explicitly in the finally block.
			IntPtr native_outPath = JNIEnv.NewString (outPath);
			try {
				// Four slots in the order of the Java signature: descriptor, output path, format
				// strategy, listener. The object arguments are passed by the handles they already
				// hold.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (inFileDescriptor);
				__args [1] = new JValue (native_outPath);
				__args [2] = new JValue (outFormatStrategy);
				__args [3] = new JValue (listener);
				global::Java.Util.Concurrent.IFuture __ret;
				// Example: a plain MediaTranscoder from Instance takes the first branch. An
				// instance of a managed subclass takes the second branch, which calls the method
				// on ThresholdClass non-virtually, so a base call from an override does not loop
				// back into that override.
				if (GetType () == ThresholdType)
					__ret  = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IFuture> (JNIEnv.CallObjectMethod  (Handle, id_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret  = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IFuture> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transcodeVideo", "(Ljava/io/FileDescriptor;Ljava/lang/String;Lcom/prilafen/videodialog/format/MediaFormatStrategy;Lcom/prilafen/videodialog/MediaTranscoder$Listener;)Ljava/util/concurrent/Future;"), __args), JniHandleOwnership.TransferLocalRef);
				// The Future wrapper now owns the returned local reference.
				return __ret;
			} finally {
				// Runs whether the Java call returns or throws, so the output-path string
				// reference is released in both cases.
				JNIEnv.DeleteLocalRef (native_outPath);
			}
		}

		/// <summary>
		/// Cached handler delegate for Java-side calls of the three-argument overload, which takes
		/// no format strategy.
		/// </summary>
		static Delegate cb_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the Obsolete overload and built at most once.
		/// </summary>
		static Delegate GetTranscodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_Handler ()
		{
			if (cb_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ == null)
				cb_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TranscodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_);
			return cb_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_;
		}

		/// <summary>
		/// Same marshalling as the four-argument callback, without the strategy argument.
		/// </summary>
		static IntPtr n_TranscodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inFileDescriptor, IntPtr native_outPath, IntPtr native_listener)
		{
			global::Com.Prilafen.Videodialog.MediaTranscoder __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.FileDescriptor inFileDescriptor = global::Java.Lang.Object.GetObject<global::Java.IO.FileDescriptor> (native_inFileDescriptor, JniHandleOwnership.DoNotTransfer);
			string outPath = JNIEnv.GetString (native_outPath, JniHandleOwnership.DoNotTransfer);
			global::Com.Prilafen.Videodialog.MediaTranscoder.IListener listener = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the three-argument managed overload, which a subclass may override.
			global::Java.Util.Concurrent.IFuture __ret = __this.TranscodeVideo (inFileDescriptor, outPath, listener);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the overload marked Obsolete. Calls still go to the Java method with the
		/// matching three-argument signature.
		/// </summary>
		static IntPtr id_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog']/class[@name='MediaTranscoder']/method[@name='transcodeVideo' and count(parameter)=3 and parameter[1][@type='java.io.FileDescriptor'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.prilafen.videodialog.MediaTranscoder.Listener']]"
		[Obsolete ("deprecated")]
		[Register ("transcodeVideo", "(Ljava/io/FileDescriptor;Ljava/lang/String;Lcom/prilafen/videodialog/MediaTranscoder$Listener;)Ljava/util/concurrent/Future;", "GetTranscodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_Handler")]
		public virtual unsafe global::Java.Util.Concurrent.IFuture TranscodeVideo (global::Java.IO.FileDescriptor inFileDescriptor, string outPath, global::Com.Prilafen.Videodialog.MediaTranscoder.IListener listener)
		{
			// Filled on first use, like the other overloads' IDs.
			if (id_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ == IntPtr.Zero)
				id_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ = JNIEnv.GetMethodID (class_ref, "transcodeVideo", "(Ljava/io/FileDescriptor;Ljava/lang/String;Lcom/prilafen/videodialog/MediaTranscoder$Listener;)Ljava/util/concurrent/Future;");
			// The only Java string this overload creates. It is released in the finally block.
			IntPtr native_outPath = JNIEnv.NewString (outPath);
			try {
				// Three slots: descriptor, output path, listener.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (inFileDescriptor);
				__args [1] = new JValue (native_outPath);
				__args [2] = new JValue (listener);
				global::Java.Util.Concurrent.IFuture __ret;
				// Same dispatch choice as in the strategy overload: a virtual call for the exact
				// type, otherwise a non-virtual call on ThresholdClass.
				if (GetType () == ThresholdType)
					__ret  = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IFuture> (JNIEnv.CallObjectMethod  (Handle, id_transcodeVideo_Ljava_io_FileDescriptor_Ljava_lang_String_Lcom_prilafen_videodialog_MediaTranscoder_Listener_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret  = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IFuture> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transcodeVideo", "(Ljava/io/FileDescriptor;Ljava/lang/String;Lcom/prilafen/videodialog/MediaTranscoder$Listener;)Ljava/util/concurrent/Future;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deletes the output-path reference even when Java throws.
				JNIEnv.DeleteLocalRef (native_outPath);
			}
		}

		/// <summary>
		/// Cached handler delegate for Java calls of the path-based overload.
		/// </summary>
		static Delegate cb_transcodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the string/string overload.
		/// </summary>
		static Delegate GetTranscodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_Handler ()
		{
			if (cb_transcodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ == null)
				cb_transcodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TranscodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_);
			return cb_transcodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_;
		}

		/// <summary>
		/// Callback for the path-based overload. Both paths arrive as Java strings and are copied
		/// into managed strings before the managed method runs.
		/// </summary>
		static IntPtr n_TranscodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inPath, IntPtr native_outPath, IntPtr native_outFormatStrategy, IntPtr native_listener)
		{
			global::Com.Prilafen.Videodialog.MediaTranscoder __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string inPath = JNIEnv.GetString (native_inPath, JniHandleOwnership.DoNotTransfer);
			string outPath = JNIEnv.GetString (native_outPath, JniHandleOwnership.DoNotTransfer);
			global::Com.Prilafen.Videodialog.Format.IMediaFormatStrategy outFormatStrategy = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Format.IMediaFormatStrategy> (native_outFormatStrategy, JniHandleOwnership.DoNotTransfer);
			global::Com.Prilafen.Videodialog.MediaTranscoder.IListener listener = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to the managed path overload.
			global::Java.Util.Concurrent.IFuture __ret = __this.TranscodeVideo (inPath, outPath, outFormatStrategy, listener);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the overload that takes input and output paths as strings instead of a
		/// descriptor.
		/// </summary>
		static IntPtr id_transcodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog']/class[@name='MediaTranscoder']/method[@name='transcodeVideo' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.prilafen.videodialog.format.MediaFormatStrategy'] and parameter[4][@type='com.prilafen.videodialog.MediaTranscoder.Listener']]"
		[Register ("transcodeVideo", "(Ljava/lang/String;Ljava/lang/String;Lcom/prilafen/videodialog/format/MediaFormatStrategy;Lcom/prilafen/videodialog/MediaTranscoder$Listener;)Ljava/util/concurrent/Future;", "GetTranscodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_Handler")]
		public virtual unsafe global::Java.Util.Concurrent.IFuture TranscodeVideo (string inPath, string outPath, global::Com.Prilafen.Videodialog.Format.IMediaFormatStrategy outFormatStrategy, global::Com.Prilafen.Videodialog.MediaTranscoder.IListener listener)
		{
			// Looked up once on class_ref and reused afterwards.
			if (id_transcodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ == IntPtr.Zero)
				id_transcodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_ = JNIEnv.GetMethodID (class_ref, "transcodeVideo", "(Ljava/lang/String;Ljava/lang/String;Lcom/prilafen/videodialog/format/MediaFormatStrategy;Lcom/prilafen/videodialog/MediaTranscoder$Listener;)Ljava/util/concurrent/Future;");
			// Both paths become Java string local references before the try block, and both are
			// deleted in the finally block.
			IntPtr native_inPath = JNIEnv.NewString (inPath);
			IntPtr native_outPath = JNIEnv.NewString (outPath);
			try {
				// Example: TranscodeVideo("in.mp4", "out.mp4", strategy, listener) puts the two
				// new string handles in slots 0 and 1, and the handles already held by strategy
				// and listener in slots 2 and 3.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_inPath);
				__args [1] = new JValue (native_outPath);
				__args [2] = new JValue (outFormatStrategy);
				__args [3] = new JValue (listener);
				global::Java.Util.Concurrent.IFuture __ret;
				// A virtual call for an exact MediaTranscoder, a non-virtual call on
				// ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					__ret  = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IFuture> (JNIEnv.CallObjectMethod  (Handle, id_transcodeVideo_Ljava_lang_String_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Lcom_prilafen_videodialog_MediaTranscoder_Listener_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret  = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IFuture> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transcodeVideo", "(Ljava/lang/String;Ljava/lang/String;Lcom/prilafen/videodialog/format/MediaFormatStrategy;Lcom/prilafen/videodialog/MediaTranscoder$Listener;)Ljava/util/concurrent/Future;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deletes both strings in creation order after the call, including when Java
				// throws.
				JNIEnv.DeleteLocalRef (native_inPath);
				JNIEnv.DeleteLocalRef (native_outPath);
			}
		}

		/// <summary>
		/// Managed wrapper for a Java object that implements Listener but has no managed peer. Each
		/// interface method forwards to the Java object's own method by JNI.
		/// </summary>
		[Register ("com/prilafen/videodialog/MediaTranscoder$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Static reference to the Listener interface. Only Validate uses it, for the
			/// instance-of check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/prilafen/videodialog/MediaTranscoder$Listener");
			/// <summary>
			/// Global reference to the wrapped object's concrete Java class, owned by this instance
			/// and released in Dispose. The instance method IDs are looked up on it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject and returns the handle wrapped as an IListener.
			/// </summary>
			public static new IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor receives the handle. A Java object that does not
			/// implement Listener is rejected with an InvalidCastException naming its class, before
			/// any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.prilafen.videodialog.MediaTranscoder.Listener"));
				return handle;
			}

			/// <summary>
			/// Releases the class global reference before the base disposal. Zeroing the field
			/// makes a second Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that would die with the current JNI frame.
			/// It is promoted to a global reference and the local one is deleted at once.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Uses the concrete class of the wrapped object rather than the Listener interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// Never equal to a subclass type, since this invoker is sealed in practice by being
			/// internal and unextended here.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IListenerInvoker); }
			}

			/// <summary>
			/// Handler delegate for onTranscodeCanceled, created once. The interface's Register
			/// attribute names GetOnTranscodeCanceledHandler, so Java calls on a managed listener
			/// reach n_OnTranscodeCanceled.
			/// </summary>
			static Delegate cb_onTranscodeCanceled;
			static Delegate GetOnTranscodeCanceledHandler ()
			{
				if (cb_onTranscodeCanceled == null)
					cb_onTranscodeCanceled = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTranscodeCanceled);
				return cb_onTranscodeCanceled;
			}

			/// <summary>
			/// Resolves the managed listener behind the Java handle without taking ownership, then
			/// calls its OnTranscodeCanceled.
			/// </summary>
			static void n_OnTranscodeCanceled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Prilafen.Videodialog.MediaTranscoder.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnTranscodeCanceled ();
			}

#pragma warning disable 0169
			/// <summary>
			/// The method IDs in this class are per instance, not static, because they are looked
			/// up on this instance's concrete class.
			/// </summary>
			IntPtr id_onTranscodeCanceled;
			public void OnTranscodeCanceled ()
			{
				if (id_onTranscodeCanceled == IntPtr.Zero)
					id_onTranscodeCanceled = JNIEnv.GetMethodID (class_ref, "onTranscodeCanceled", "()V");
				// Calls the Java listener's onTranscodeCanceled with no arguments.
				JNIEnv.CallVoidMethod (Handle, id_onTranscodeCanceled);
			}

			/// <summary>
			/// Built once and handed out for Java-to-managed completion callbacks.
			/// </summary>
			static Delegate cb_onTranscodeCompleted;
			static Delegate GetOnTranscodeCompletedHandler ()
			{
				if (cb_onTranscodeCompleted == null)
					cb_onTranscodeCompleted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTranscodeCompleted);
				return cb_onTranscodeCompleted;
			}

			/// <summary>
			/// Forwards a Java completion callback to the managed listener.
			/// </summary>
			static void n_OnTranscodeCompleted (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Prilafen.Videodialog.MediaTranscoder.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnTranscodeCompleted ();
			}

			IntPtr id_onTranscodeCompleted;
			/// <summary>
			/// Calls the Java listener's onTranscodeCompleted. The ID is fetched on first use.
			/// </summary>
			public void OnTranscodeCompleted ()
			{
				if (id_onTranscodeCompleted == IntPtr.Zero)
					id_onTranscodeCompleted = JNIEnv.GetMethodID (class_ref, "onTranscodeCompleted", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onTranscodeCompleted);
			}

			/// <summary>
			/// Built once and handed out for failure callbacks.
			/// </summary>
			static Delegate cb_onTranscodeFailed_Ljava_lang_Exception_;
			static Delegate GetOnTranscodeFailed_Ljava_lang_Exception_Handler ()
			{
				if (cb_onTranscodeFailed_Ljava_lang_Exception_ == null)
					cb_onTranscodeFailed_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTranscodeFailed_Ljava_lang_Exception_);
				return cb_onTranscodeFailed_Ljava_lang_Exception_;
			}

			/// <summary>
			/// p0 is the Java exception that Java passes in. It is wrapped without taking ownership
			/// of its reference.
			/// </summary>
			static void n_OnTranscodeFailed_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Prilafen.Videodialog.MediaTranscoder.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTranscodeFailed (p0);
			}

			IntPtr id_onTranscodeFailed_Ljava_lang_Exception_;
			/// <summary>
			/// Sends the exception handle to the Java onTranscodeFailed in a one-slot argument
			/// array.
			/// </summary>
			public unsafe void OnTranscodeFailed (global::Java.Lang.Exception p0)
			{
				if (id_onTranscodeFailed_Ljava_lang_Exception_ == IntPtr.Zero)
					id_onTranscodeFailed_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onTranscodeFailed", "(Ljava/lang/Exception;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onTranscodeFailed_Ljava_lang_Exception_, __args);
			}

			/// <summary>
			/// Built once and handed out for progress callbacks.
			/// </summary>
			static Delegate cb_onTranscodeProgress_D;
			static Delegate GetOnTranscodeProgress_DHandler ()
			{
				if (cb_onTranscodeProgress_D == null)
					cb_onTranscodeProgress_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_OnTranscodeProgress_D);
				return cb_onTranscodeProgress_D;
			}

			/// <summary>
			/// The double arrives by value from JNI and is passed through as it is. No range is
			/// enforced here.
			/// </summary>
			static void n_OnTranscodeProgress_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::Com.Prilafen.Videodialog.MediaTranscoder.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.MediaTranscoder.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnTranscodeProgress (p0);
			}

			IntPtr id_onTranscodeProgress_D;
			/// <summary>
			/// JValue(double) packs the value as a Java double, matching the (D)V signature.
			/// </summary>
			public unsafe void OnTranscodeProgress (double p0)
			{
				if (id_onTranscodeProgress_D == IntPtr.Zero)
					id_onTranscodeProgress_D = JNIEnv.GetMethodID (class_ref, "onTranscodeProgress", "(D)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onTranscodeProgress_D, __args);
			}
#pragma warning restore 0169
		}

		/// <summary>
		/// Carries the exception from onTranscodeFailed to OnTranscodeFailedHandler subscribers
		/// through P0.
		/// </summary>
		public class TranscodeFailedEventArgs : global::System.EventArgs
		{
			public TranscodeFailedEventArgs (global::Java.Lang.Exception p0)
			{
				this.p0 = p0;
			}

			global::Java.Lang.Exception p0;
			public global::Java.Lang.Exception P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the progress value from onTranscodeProgress to subscribers unchanged in P0.
		/// </summary>
		public class TranscodeProgressEventArgs : global::System.EventArgs
		{
			public TranscodeProgressEventArgs (double p0)
			{
				this.p0 = p0;
			}

			double p0;
			public double P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Java-visible listener whose four callbacks raise the managed EventHandler fields. The
		/// Register name places its Java peer class under the mono package path.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/prilafen/videodialog/MediaTranscoder_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
			
			/// <summary>
			/// Passed as the sender to every handler, so subscribers see the object given at
			/// construction rather than this implementor.
			/// </summary>
			object sender;
			/// <summary>
			/// Two-step construction. StartCreateInstance makes the Java peer for the no-argument
			/// constructor, the base takes over that local reference, and FinishCreateInstance then
			/// runs the Java constructor on the registered handle.
			/// </summary>
			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/prilafen/videodialog/MediaTranscoder_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			
			/// <summary>
			/// These are public fields, not events. Callers combine or replace the delegates
			/// directly, and a field left null drops that callback.
			/// </summary>
			public global::System.EventHandler OnTranscodeCanceledHandler;
			public global::System.EventHandler OnTranscodeCompletedHandler;
			public global::System.EventHandler<TranscodeFailedEventArgs> OnTranscodeFailedHandler;
			public global::System.EventHandler<TranscodeProgressEventArgs> OnTranscodeProgressHandler;
			
			public void OnTranscodeCanceled ()
			{
				// Copying the field to a local before the null check means that a handler cleared
				// by another thread between the check and the call cannot cause a null
				// dereference.
				var __h = OnTranscodeCanceledHandler;
				// With no subscriber, the Java callback is ignored and nothing is raised.
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}
			
			public void OnTranscodeCompleted ()
			{
				// Same local-copy pattern as the cancel callback, with plain EventArgs.
				var __h = OnTranscodeCompletedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}
			
			public void OnTranscodeFailed (global::Java.Lang.Exception p0)
			{
				var __h = OnTranscodeFailedHandler;
				// A new args object is built for every failure callback.
				if (__h != null)
					__h (sender, new TranscodeFailedEventArgs (p0));
			}
			
			public void OnTranscodeProgress (double p0)
			{
				var __h = OnTranscodeProgressHandler;
				// Each progress report allocates new args. For example, a Java call with 0.5
				// reaches subscribers as P0 == 0.5.
				if (__h != null)
					__h (sender, new TranscodeProgressEventArgs (p0));
			}
			
			/// <summary>
			/// True only when all four handler fields are null. It reads the fields of value, so
			/// value must not be null.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.OnTranscodeCanceledHandler == null && value.OnTranscodeCompletedHandler == null && value.OnTranscodeFailedHandler == null && value.OnTranscodeProgressHandler == null;
			}
		}
		
		/// <summary>
		/// The third Register argument names IListenerInvoker, the type used to wrap a Java
		/// Listener that reaches managed code without a managed peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/prilafen/videodialog/MediaTranscoder$Listener", "", "Com.Prilafen.Videodialog.MediaTranscoder/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject {
			
			/// <summary>
			/// Each member's Register attribute gives the Java method name and JNI signature, and
			/// names the invoker's handler getter used for callbacks from Java.
			/// </summary>
			[global::Android.Runtime.Register ("onTranscodeCanceled", "()V", "GetOnTranscodeCanceledHandler:Com.Prilafen.Videodialog.MediaTranscoder/IListenerInvoker, VideoCompressor")]
			void OnTranscodeCanceled ();
			
			[global::Android.Runtime.Register ("onTranscodeCompleted", "()V", "GetOnTranscodeCompletedHandler:Com.Prilafen.Videodialog.MediaTranscoder/IListenerInvoker, VideoCompressor")]
			void OnTranscodeCompleted ();
			
			/// <summary>
			/// Takes one java.lang.Exception and returns nothing.
			/// </summary>
			[global::Android.Runtime.Register ("onTranscodeFailed", "(Ljava/lang/Exception;)V", "GetOnTranscodeFailed_Ljava_lang_Exception_Handler:Com.Prilafen.Videodialog.MediaTranscoder/IListenerInvoker, VideoCompressor")]
			void OnTranscodeFailed (global::Java.Lang.Exception p0);
			
			/// <summary>
			/// Java signature (D)V: one double argument, no result.
			/// </summary>
			[global::Android.Runtime.Register ("onTranscodeProgress", "(D)V", "GetOnTranscodeProgress_DHandler:Com.Prilafen.Videodialog.MediaTranscoder/IListenerInvoker, VideoCompressor")]
			void OnTranscodeProgress (double p0);
		}
}
}

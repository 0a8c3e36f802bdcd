/*
 * Exposes a Java transcoding engine to C# by forwarding every member over JNI to the Java class
 * com/prilafen/videodialog/engine/MediaTranscoderEngine. Calls run both ways. Managed callers
 * reach Java through lazily cached method IDs and JNIEnv call helpers. Java reaches managed
 * overrides through the static n_ methods, which the Get...Handler connectors named in each
 * Register attribute hand out. The wrapper enforces no call order among SetDataSource,
 * ProgressCallback and TranscodeVideo, because each member simply forwards to Java.
 * IProgressCallbackInvoker lets a Java callback object with no managed implementation be used
 * through IProgressCallback.
 */
using System;
using Android.Runtime;
using Android.Util;
using Java.Nio;
using Com.Prilafen.Videodialog.Format;
using Java.Interop;

namespace Com.Prilafen.Videodialog.Engine
{
    /// <summary>
    /// DoNotGenerateAcw marks the Java class as already existing, so this type binds to it instead
    /// of getting a Java stub of its own.
    /// </summary>
    [Register("com/prilafen/videodialog/engine/MediaTranscoderEngine", DoNotGenerateAcw=true)]
    public unsafe class MediaTranscoderEngine : Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class reference once FindClass has resolved it; class_ref passes it by
        /// ref so the lookup happens only on first use.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref => JNIEnv.FindClass("com/prilafen/videodialog/engine/MediaTranscoderEngine", ref java_class_handle);
        /// <summary>
        /// ThresholdClass and ThresholdType let every forwarding member tell an exact
        /// MediaTranscoderEngine apart from a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass => class_ref;
        protected override Type ThresholdType => typeof(MediaTranscoderEngine);

        /// <summary>
        /// Used by the runtime to wrap a Java instance that already exists; transfer says whether
        /// this wrapper takes over the given JNI reference.
        /// </summary>
        protected MediaTranscoderEngine(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor method ID, looked up only on the first construction of an exact
        /// MediaTranscoderEngine.
        /// </summary>
        static IntPtr id_ctor;

        [Register(".ctor", "()V", "")]
        public MediaTranscoderEngine() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when this object is being created as the peer of an existing
            // Java instance, so no second Java object may be made.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass needs an instance of its own Java peer class, so creation goes by
            // the runtime type rather than by the fixed <init> ID of this class.
            if (GetType() != typeof(MediaTranscoderEngine)) 
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // TransferLocalRef hands the new local reference to this wrapper, which then owns its
            // lifetime.
            SetHandle(JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Each cb_ delegate wraps one n_ method so Java can call it; each id_ field caches the JNI
        /// method ID of the matching Java member.
        /// </summary>
        static Delegate cb_getProgress;
        static IntPtr id_getProgress;
        static Delegate cb_getProgressCallback;
        static Delegate cb_setProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_;
        static IntPtr id_getProgressCallback;
        static IntPtr id_setProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_;
        static Delegate cb_setDataSource_Ljava_io_FileDescriptor_;
        static IntPtr id_setDataSource_Ljava_io_FileDescriptor_;
        static Delegate cb_transcodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_;
        static IntPtr id_transcodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_;

        public virtual double Progress {
            [Register ("getProgress", "()D", "GetGetProgressHandler")]
            get {
                if (id_getProgress == IntPtr.Zero)
                    id_getProgress = JNIEnv.GetMethodID (class_ref, "getProgress", "()D");
                // An exact instance calls virtually. A subclass calls non-virtually on the Java
                // class, because a virtual call would dispatch back into the subclass override
                // through n_GetProgress and recurse whenever that override calls base.Progress.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_getProgress);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getProgress", "()D"));
            }
        }

        /// <summary>
        /// Connector named in the Register attribute of the getter; the delegate is built once and
        /// reused for every later registration.
        /// </summary>
        private static Delegate GetGetProgressHandler ()
        {
            if (cb_getProgress == null)
                cb_getProgress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetProgress);
            return cb_getProgress;
        }

        /// <summary>
        /// Runs when Java calls getProgress on an instance whose managed type overrides Progress.
        /// DoNotTransfer leaves the incoming reference owned by JNI.
        /// </summary>
        static double n_GetProgress (IntPtr jnienv, IntPtr native__this)
        {
            MediaTranscoderEngine __this = Java.Lang.Object.GetObject<MediaTranscoderEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Progress;
        }

        public virtual MediaTranscoderEngine.IProgressCallback ProgressCallback {
            [Register ("getProgressCallback", "()Lcom/prilafen/videodialog/engine/MediaTranscoderEngine$ProgressCallback;", "GetGetProgressCallbackHandler")]
            get {
                if (id_getProgressCallback == IntPtr.Zero)
                    id_getProgressCallback = JNIEnv.GetMethodID (class_ref, "getProgressCallback", "()Lcom/prilafen/videodialog/engine/MediaTranscoderEngine$ProgressCallback;");
                // The returned local reference is transferred, so GetObject releases it after it
                // wraps or finds the managed object.
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<MediaTranscoderEngine.IProgressCallback> (JNIEnv.CallObjectMethod(Handle, id_getProgressCallback), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<MediaTranscoderEngine.IProgressCallback> (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getProgressCallback", "()Lcom/prilafen/videodialog/engine/MediaTranscoderEngine$ProgressCallback;")), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setProgressCallback", "(Lcom/prilafen/videodialog/engine/MediaTranscoderEngine$ProgressCallback;)V", "GetSetProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_Handler")]
            set {
                if (id_setProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_ == IntPtr.Zero)
                    id_setProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_ = JNIEnv.GetMethodID (class_ref, "setProgressCallback", "(Lcom/prilafen/videodialog/engine/MediaTranscoderEngine$ProgressCallback;)V");
                // stackalloc keeps the single JValue argument on the stack for the duration of the
                // call, with no heap allocation.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // Same virtual versus non-virtual choice as in the Progress getter, for the same
                // recursion reason.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProgressCallback", "(Lcom/prilafen/videodialog/engine/MediaTranscoderEngine$ProgressCallback;)V"), __args);
            }
        }

        private static Delegate GetGetProgressCallbackHandler ()
        {
            if (cb_getProgressCallback == null)
                cb_getProgressCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProgressCallback);
            return cb_getProgressCallback;
        }

        /// <summary>
        /// Converts the managed callback back into a JNI handle. ToLocalJniHandle returns a fresh
        /// local reference, which Java owns once the method returns.
        /// </summary>
        static IntPtr n_GetProgressCallback (IntPtr jnienv, IntPtr native__this)
        {
            MediaTranscoderEngine __this = Java.Lang.Object.GetObject<MediaTranscoderEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ProgressCallback);
        }

        private static Delegate GetSetProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_Handler ()
        {
            if (cb_setProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_ == null)
                cb_setProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_);
            return cb_setProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_;
        }

        /// <summary>
        /// Java passes both references as borrowed, so both are wrapped with DoNotTransfer before
        /// the managed setter is invoked.
        /// </summary>
        static void n_SetProgressCallback_Lcom_prilafen_videodialog_engine_MediaTranscoderEngine_ProgressCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_progressCallback)
        {
            MediaTranscoderEngine __this = Java.Lang.Object.GetObject<MediaTranscoderEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            MediaTranscoderEngine.IProgressCallback progressCallback = Java.Lang.Object.GetObject<MediaTranscoderEngine.IProgressCallback> (native_progressCallback, JniHandleOwnership.DoNotTransfer);
            __this.ProgressCallback = progressCallback;
        }

        // Metadata.xml XPath method reference: path="/package[@name='com.prilafen.videodialog.engine']/class[@name='MediaTranscoderEngine']/method[@name='setDataSource' and count(parameter)=1 and parameter[1][@type='java.io.FileDescriptor']]"
        [Register ("setDataSource", "(Ljava/io/FileDescriptor;)V", "GetSetDataSource_Ljava_io_FileDescriptor_Handler")]
        public virtual void SetDataSource (Java.IO.FileDescriptor fileDescriptor)
        {
            // The method ID is resolved against this class once; a subclass call instead resolves
            // the ID on each call against ThresholdClass.
            if (id_setDataSource_Ljava_io_FileDescriptor_ == IntPtr.Zero)
                id_setDataSource_Ljava_io_FileDescriptor_ = JNIEnv.GetMethodID (class_ref, "setDataSource", "(Ljava/io/FileDescriptor;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (fileDescriptor);
            // Exact instances dispatch virtually; subclasses bypass their own override and reach
            // the Java implementation directly.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setDataSource_Ljava_io_FileDescriptor_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataSource", "(Ljava/io/FileDescriptor;)V"), __args);
        }

        private static Delegate GetSetDataSource_Ljava_io_FileDescriptor_Handler ()
        {
            if (cb_setDataSource_Ljava_io_FileDescriptor_ == null)
                cb_setDataSource_Ljava_io_FileDescriptor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataSource_Ljava_io_FileDescriptor_);
            return cb_setDataSource_Ljava_io_FileDescriptor_;
        }

        /// <summary>
        /// Entry point from Java into a managed override of SetDataSource; the FileDescriptor is
        /// wrapped as a borrowed reference.
        /// </summary>
        static void n_SetDataSource_Ljava_io_FileDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileDescriptor)
        {
            MediaTranscoderEngine __this = Java.Lang.Object.GetObject<MediaTranscoderEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.IO.FileDescriptor fileDescriptor = Java.Lang.Object.GetObject<Java.IO.FileDescriptor> (native_fileDescriptor, JniHandleOwnership.DoNotTransfer);
            __this.SetDataSource (fileDescriptor);
        }

        // Metadata.xml XPath method reference: path="/package[@name='com.prilafen.videodialog.engine']/class[@name='MediaTranscoderEngine']/method[@name='transcodeVideo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.prilafen.videodialog.format.MediaFormatStrategy']]"
        [Register ("transcodeVideo", "(Ljava/lang/String;Lcom/prilafen/videodialog/format/MediaFormatStrategy;)V", "GetTranscodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Handler")]
        public virtual void TranscodeVideo (string outputPath, Com.Prilafen.Videodialog.Format.IMediaFormatStrategy formatStrategy)
        {
            if (id_transcodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_ == IntPtr.Zero)
                id_transcodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_ = JNIEnv.GetMethodID (class_ref, "transcodeVideo", "(Ljava/lang/String;Lcom/prilafen/videodialog/format/MediaFormatStrategy;)V");
            // Creates a Java string as a local reference, which the finally block must delete in
            // every case.
            IntPtr native_outputPath = JNIEnv.NewString (outputPath);
            try {
                // Two slots, in the order of the Java signature: the output path string first,
                // then the format strategy object.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_outputPath);
                __args [1] = new JValue (formatStrategy);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_transcodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transcodeVideo", "(Ljava/lang/String;Lcom/prilafen/videodialog/format/MediaFormatStrategy;)V"), __args);
            } finally {
                // Deleting the local reference even when the Java call throws keeps the string
                // from lingering in the thread's local reference table, whose size is limited.
                JNIEnv.DeleteLocalRef (native_outputPath);
            }
        }

        private static Delegate GetTranscodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_Handler ()
        {
            if (cb_transcodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_ == null)
                cb_transcodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TranscodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_);
            return cb_transcodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_;
        }

        /// <summary>
        /// Converts each raw argument into its managed form (a .NET string for the path, an
        /// IMediaFormatStrategy for the strategy) before calling the managed override.
        /// </summary>
        static void n_TranscodeVideo_Ljava_lang_String_Lcom_prilafen_videodialog_format_MediaFormatStrategy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outputPath, IntPtr native_formatStrategy)
        {
            MediaTranscoderEngine __this = Java.Lang.Object.GetObject<MediaTranscoderEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string outputPath = JNIEnv.GetString (native_outputPath, JniHandleOwnership.DoNotTransfer);
            Com.Prilafen.Videodialog.Format.IMediaFormatStrategy formatStrategy = Java.Lang.Object.GetObject<Com.Prilafen.Videodialog.Format.IMediaFormatStrategy> (native_formatStrategy, JniHandleOwnership.DoNotTransfer);
            __this.TranscodeVideo (outputPath, formatStrategy);
        }

        // Metadata.xml XPath interface reference: path="/package[@name='com.prilafen.videodialog.engine']/class[@name='MediaTranscoderEngine']/interface[@name='ProgressCallback']"
        [Register ("com/prilafen/videodialog/engine/MediaTranscoderEngine$ProgressCallback", "", "Com.Prilafen.Videodialog.Engine.MediaTranscoderEngine/IProgressCallbackInvoker")]
        public interface IProgressCallback : IJavaObject, IDisposable {
            /// <summary>
            /// The connector string names the handler method and the invoker type in the
            /// VideoCompressor assembly, so a managed implementation can receive onProgress calls
            /// from Java.
            /// </summary>
            [Register ("onProgress", "(D)V", "GetOnProgress_DHandler:Com.Prilafen.Videodialog.Engine.MediaTranscoderEngine/IProgressCallbackInvoker, VideoCompressor")]
            void OnProgress (double p0);
        }

        /// <summary>
        /// Wraps a Java object that implements ProgressCallback but has no managed peer, so managed
        /// code can call OnProgress on it.
        /// </summary>
        [Register ("com/prilafen/videodialog/engine/MediaTranscoderEngine$ProgressCallback", DoNotGenerateAcw=true)]
        internal class IProgressCallbackInvoker : Java.Lang.Object, IProgressCallback {
            /// <summary>
            /// Global reference to the wrapped object's own runtime class, not to the interface; it
            /// also serves as ThresholdClass.
            /// </summary>
            IntPtr class_ref;

            public static IProgressCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IProgressCallback> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor stores the handle, so an object that does not
            /// implement ProgressCallback is rejected with its actual Java class name in the
            /// message.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
                                JNIEnv.GetClassNameFromInstance (handle), "com.prilafen.videodialog.engine.MediaTranscoderEngine.ProgressCallback"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference and zeroes the field first, so a second Dispose
            /// cannot delete the same reference twice.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            protected override IntPtr ThresholdClass {
                get { return this.class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IProgressCallbackInvoker); }
            }

            public IProgressCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference; it is promoted to a global one so it
                // outlives the current JNI frame, then the local one is freed.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate cb_onProgress_D;
            /// <summary>
            /// Kept per instance, not static, because the ID is looked up against this object's own
            /// class, which can differ between wrapped objects.
            /// </summary>
            IntPtr id_onProgress_D;
            /// <summary>
            /// Interface class used only by Validate for the instance-of check.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("com/prilafen/videodialog/engine/MediaTranscoderEngine$ProgressCallback");

            /// <summary>
            /// Always dispatches virtually, because the Java object supplies the implementation of
            /// the interface method.
            /// </summary>
            unsafe public void OnProgress (double p0)
            {
                if (id_onProgress_D == IntPtr.Zero)
                    id_onProgress_D = JNIEnv.GetMethodID (class_ref, "onProgress", "(D)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_onProgress_D, __args);
            }

            private static Delegate GetOnProgress_DHandler ()
            {
                if (cb_onProgress_D == null)
                    cb_onProgress_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_OnProgress_D);
                return cb_onProgress_D;
            }

            /// <summary>
            /// Runs when Java invokes onProgress on an object backed by a managed
            /// IProgressCallback; it resolves that managed object and passes the double through
            /// unchanged.
            /// </summary>
            static void n_OnProgress_D (IntPtr jnienv, IntPtr native__this, double p0)
            {
                IProgressCallback __this = Java.Lang.Object.GetObject<IProgressCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnProgress (p0);
            }

        }
    }
}

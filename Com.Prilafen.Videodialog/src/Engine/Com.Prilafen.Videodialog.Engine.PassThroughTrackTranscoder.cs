/*
 * Exposes a Java transcoder class to managed code by forwarding every call through JNI to the Java
 * object behind Handle. The constructor hands the extractor, track index, muxer and sample type to
 * the Java constructor, and each property or method looks up its Java method ID once and caches it
 * in a static field. When the runtime type is a managed subclass, calls go non-virtually to this
 * class's Java code, and the n_ callbacks let Java reach managed overrides.
 */
using System;
using Android.Runtime;

namespace Com.Prilafen.Videodialog.Engine
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='PassThroughTrackTranscoder']"
	[global::Android.Runtime.Register ("com/prilafen/videodialog/engine/PassThroughTrackTranscoder", DoNotGenerateAcw=true)]
	public class PassThroughTrackTranscoder : global::Java.Lang.Object, global::Com.Prilafen.Videodialog.Engine.ITrackTranscoder {
		/// <summary>
		/// Global reference to the Java class, filled on first use of class_ref and reused
		/// afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle through the ref argument the first time, so
				// later reads return the cached class without another lookup.
				return JNIEnv.FindClass ("com/prilafen/videodialog/engine/PassThroughTrackTranscoder", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base object compares against this class to choose between virtual and non-virtual
		/// Java calls in the members below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Matches ThresholdClass: when GetType() equals this type, the instance is exactly this
		/// binding and not a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PassThroughTrackTranscoder); }
		}

		/// <summary>
		/// Used when a managed wrapper is created for a Java object that already exists; transfer
		/// decides whether the wrapper takes over the given reference.
		/// </summary>
		protected PassThroughTrackTranscoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI method ID of the four-argument Java constructor, looked up once and cached.
		/// </summary>
		static IntPtr id_ctor_Landroid_media_MediaExtractor_ILcom_prilafen_videodialog_engine_QueuedMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='PassThroughTrackTranscoder']/constructor[@name='PassThroughTrackTranscoder' and count(parameter)=4 and parameter[1][@type='android.media.MediaExtractor'] and parameter[2][@type='int'] and parameter[3][@type='com.prilafen.videodialog.engine.QueuedMuxer'] and parameter[4][@type='com.prilafen.videodialog.engine.QueuedMuxer.SampleType']]"
		[Register (".ctor", "(Landroid/media/MediaExtractor;ILcom/prilafen/videodialog/engine/QueuedMuxer;Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;)V", "")]
		public unsafe PassThroughTrackTranscoder (global::Android.Media.MediaExtractor extractor, int trackIndex, global::Com.Prilafen.Videodialog.Engine.QueuedMuxer muxer, global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType sampleType)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java side created this object first and the peer is
			// already bound, so no second Java instance may be made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/media/MediaExtractor;ILcom/prilafen/videodialog/engine/QueuedMuxer;Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;)V";
			try {
				// One JValue per parameter, in the order the signature in __id lists them.
				// Changing the argument order breaks the match with the Java constructor.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (extractor);
				__args [1] = new JValue (trackIndex);
				__args [2] = new JValue (muxer);
				__args [3] = new JValue (sampleType);
				// A managed subclass has its own Java wrapper class, so the instance is created
				// from GetType() by signature rather than from this class's cached constructor ID.
				if (GetType () != typeof (PassThroughTrackTranscoder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Cached lazily so only the first construction pays for the method lookup.
				if (id_ctor_Landroid_media_MediaExtractor_ILcom_prilafen_videodialog_engine_QueuedMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_ == IntPtr.Zero)
					id_ctor_Landroid_media_MediaExtractor_ILcom_prilafen_videodialog_engine_QueuedMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
				// TransferLocalRef lets the wrapper adopt the local reference returned by the
				// create call, so the caller does not have to free it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_media_MediaExtractor_ILcom_prilafen_videodialog_engine_QueuedMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_, __args),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only after SetHandle has bound the handle, so
				// callbacks made during construction already find this managed peer.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_media_MediaExtractor_ILcom_prilafen_videodialog_engine_QueuedMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached so the delegate is built once and stays reachable while Java holds it as a native
		/// method.
		/// </summary>
		static Delegate cb_getDeterminedFormat;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on DeterminedFormat; the runtime calls it to bind the
		/// Java method to n_GetDeterminedFormat for managed subclasses.
		/// </summary>
		static Delegate GetGetDeterminedFormatHandler ()
		{
			if (cb_getDeterminedFormat == null)
				cb_getDeterminedFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeterminedFormat);
			return cb_getDeterminedFormat;
		}

		static IntPtr n_GetDeterminedFormat (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this is borrowed from the current JNI call and must
			// not be released by the wrapper.
			global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference, which Java owns after the
			// call returns.
			return JNIEnv.ToLocalJniHandle (__this.DeterminedFormat);
		}
#pragma warning restore 0169

		static IntPtr id_getDeterminedFormat;
		public virtual unsafe global::Android.Media.MediaFormat DeterminedFormat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='PassThroughTrackTranscoder']/method[@name='getDeterminedFormat' and count(parameter)=0]"
			[Register ("getDeterminedFormat", "()Landroid/media/MediaFormat;", "GetGetDeterminedFormatHandler")]
			get {
				// The method ID is looked up on first access and then reused on every later read.
				if (id_getDeterminedFormat == IntPtr.Zero)
					id_getDeterminedFormat = JNIEnv.GetMethodID (class_ref, "getDeterminedFormat", "()Landroid/media/MediaFormat;");

				// An exact instance dispatches virtually. A subclass calls this class's Java
				// method non-virtually, so an override that calls base does not loop back into
				// itself through Java. The non-virtual path looks up the method ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Media.MediaFormat> (JNIEnv.CallObjectMethod (Handle, id_getDeterminedFormat), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Media.MediaFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeterminedFormat", "()Landroid/media/MediaFormat;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isFinished;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached delegate scheme as GetGetDeterminedFormatHandler, for isFinished.
		/// </summary>
		static Delegate GetIsFinishedHandler ()
		{
			if (cb_isFinished == null)
				cb_isFinished = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFinished);
			return cb_isFinished;
		}

		static bool n_IsFinished (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual managed property, so a subclass override answers Java's
			// call.
			return __this.IsFinished;
		}
#pragma warning restore 0169

		static IntPtr id_isFinished;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='PassThroughTrackTranscoder']/method[@name='isFinished' and count(parameter)=0]"
		public virtual unsafe bool IsFinished {
			[Register ("isFinished", "()Z", "GetIsFinishedHandler")]
			get {
				if (id_isFinished == IntPtr.Zero)
					id_isFinished = JNIEnv.GetMethodID (class_ref, "isFinished", "()Z");

				// Same virtual or non-virtual choice as in DeterminedFormat, returning the Java
				// boolean.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isFinished);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFinished", "()Z"));
			}
		}

		static Delegate cb_getWrittenPresentationTimeUs;
#pragma warning disable 0169
		/// <summary>
		/// Registers n_GetWrittenPresentationTimeUs for the Java method with signature ()J, whose J
		/// marks a long return.
		/// </summary>
		static Delegate GetGetWrittenPresentationTimeUsHandler ()
		{
			if (cb_getWrittenPresentationTimeUs == null)
				cb_getWrittenPresentationTimeUs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetWrittenPresentationTimeUs);
			return cb_getWrittenPresentationTimeUs;
		}

		static long n_GetWrittenPresentationTimeUs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property's long unchanged as Java's return value.
			return __this.WrittenPresentationTimeUs;
		}
#pragma warning restore 0169

		static IntPtr id_getWrittenPresentationTimeUs;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='PassThroughTrackTranscoder']/method[@name='getWrittenPresentationTimeUs' and count(parameter)=0]"
		public virtual unsafe long WrittenPresentationTimeUs {
			[Register ("getWrittenPresentationTimeUs", "()J", "GetGetWrittenPresentationTimeUsHandler")]
			get {
				if (id_getWrittenPresentationTimeUs == IntPtr.Zero)
					id_getWrittenPresentationTimeUs = JNIEnv.GetMethodID (class_ref, "getWrittenPresentationTimeUs", "()J");

				// CallLongMethod matches the J return type in the cached signature; using a
				// different call variant would misread the result.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getWrittenPresentationTimeUs);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWrittenPresentationTimeUs", "()J"));
			}
		}

		static Delegate cb_release;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate that lets Java's release() reach a managed Release
		/// override.
		/// </summary>
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Void callback, so Java gets no value back and any effect comes from the managed
			// Release.
			__this.Release ();
		}
#pragma warning restore 0169

		static IntPtr id_release;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='PassThroughTrackTranscoder']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");

			// Exact instances call release() virtually; subclasses call this class's Java
			// release() non-virtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_release);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()V"));
		}

		static Delegate cb_setup;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate that lets Java's setup() reach a managed Setup override.
		/// </summary>
		static Delegate GetSetupHandler ()
		{
			if (cb_setup == null)
				cb_setup = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Setup);
			return cb_setup;
		}

		static void n_Setup (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's setup() call to the managed virtual Setup.
			__this.Setup ();
		}
#pragma warning restore 0169

		static IntPtr id_setup;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='PassThroughTrackTranscoder']/method[@name='setup' and count(parameter)=0]"
		[Register ("setup", "()V", "GetSetupHandler")]
		public virtual unsafe void Setup ()
		{
			if (id_setup == IntPtr.Zero)
				id_setup = JNIEnv.GetMethodID (class_ref, "setup", "()V");

			// Same dispatch rule as Release, applied to the Java setup() method.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setup);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setup", "()V"));
		}

		static Delegate cb_stepPipeline;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate that lets Java's stepPipeline() reach a managed
		/// StepPipeline override.
		/// </summary>
		static Delegate GetStepPipelineHandler ()
		{
			if (cb_stepPipeline == null)
				cb_stepPipeline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_StepPipeline);
			return cb_stepPipeline;
		}

		static bool n_StepPipeline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.PassThroughTrackTranscoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives the boolean returned by the managed StepPipeline, whether that comes
			// from an override or from this class.
			return __this.StepPipeline ();
		}
#pragma warning restore 0169

		static IntPtr id_stepPipeline;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='PassThroughTrackTranscoder']/method[@name='stepPipeline' and count(parameter)=0]"
		[Register ("stepPipeline", "()Z", "GetStepPipelineHandler")]
		public virtual unsafe bool StepPipeline ()
		{
			if (id_stepPipeline == IntPtr.Zero)
				id_stepPipeline = JNIEnv.GetMethodID (class_ref, "stepPipeline", "()Z");

			// The boolean comes straight from the Java stepPipeline(), virtually for exact
			// instances and non-virtually for subclasses.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_stepPipeline);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stepPipeline", "()Z"));
		}

	}
}

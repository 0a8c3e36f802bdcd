/*
 * Binds a Java muxer-queue class to .NET: the managed QueuedMuxer proxy holds a JNI handle to its
 * Java object and forwards SetOutputFormat and WriteSampleData through JNI, while static n_
 * callbacks let Java calls reach managed overrides. The nested Listener interface is bridged both
 * ways: IListenerInvoker wraps a Java listener so managed code can call OnDetermineOutputFormat,
 * and IListenerImplementor is a Java-visible object that raises a managed EventHandler when Java
 * calls it. SampleType mirrors a Java enum whose AUDIO and VIDEO constants, valueOf and values are
 * reached through JNI. Method and field IDs are looked up on first use and kept in fields for
 * later calls.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Prilafen.Videodialog.Engine
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='QueuedMuxer']"
	[global::Android.Runtime.Register ("com/prilafen/videodialog/engine/QueuedMuxer", DoNotGenerateAcw=true)]
	public class QueuedMuxer : global::Java.Lang.Object
	{

		/// <summary>
		/// Holds the cached Java class reference; class_ref passes it by ref to JNIEnv.FindClass so
		/// the class lookup is done once and later reads reuse the stored value.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/prilafen/videodialog/engine/QueuedMuxer", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the virtual methods tell whether the runtime type
		/// is exactly QueuedMuxer or a managed subclass, which picks the call style in
		/// SetOutputFormat and WriteSampleData.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (QueuedMuxer); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// JNI reference or leaves it to the caller.
		/// </summary>
		protected QueuedMuxer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, looked up the first time an exact QueuedMuxer is created and
		/// reused afterwards.
		/// </summary>
		static IntPtr id_ctor_Landroid_media_MediaMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_Listener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='QueuedMuxer']/constructor[@name='QueuedMuxer' and count(parameter)=2 and parameter[1][@type='android.media.MediaMuxer'] and parameter[2][@type='com.prilafen.videodialog.engine.QueuedMuxer.Listener']]"
		[Register (".ctor", "(Landroid/media/MediaMuxer;Lcom/prilafen/videodialog/engine/QueuedMuxer$Listener;)V", "")]
		public unsafe QueuedMuxer (global::Android.Media.MediaMuxer muxer, global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.IListener listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this wrapper, so
			// creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/media/MediaMuxer;Lcom/prilafen/videodialog/engine/QueuedMuxer$Listener;)V";
			try {
				// Two JValues in the order of the Java signature: the muxer first, then the
				// listener.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (muxer);
				__args [1] = new JValue (listener);
				// For a managed subclass the Java peer is created from the subclass's own
				// registered Java type, so Java-side calls can reach managed overrides; the cached
				// constructor ID belongs to the base class only.
				if (GetType () != typeof (QueuedMuxer)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle first takes ownership of the local reference from
					// StartCreateInstance, then FinishCreateInstance runs the constructor on that
					// object with the same arguments.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Exact-type path: the <init> ID is fetched once, then the object is created and
				// initialized against class_ref.
				if (id_ctor_Landroid_media_MediaMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_Listener_ == IntPtr.Zero)
					id_ctor_Landroid_media_MediaMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_Listener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/media/MediaMuxer;Lcom/prilafen/videodialog/engine/QueuedMuxer$Listener;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_media_MediaMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_Listener_, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_media_MediaMuxer_Lcom_prilafen_videodialog_engine_QueuedMuxer_Listener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java-to-managed registration uses for setOutputFormat; the Register
		/// attribute on SetOutputFormat names the getter below.
		/// </summary>
		static Delegate cb_setOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once through JNINativeWrapper.CreateDelegate and keeps it in the
		/// static field, returning that same instance on every later call.
		/// </summary>
		static Delegate GetSetOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_Handler ()
		{
			if (cb_setOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_ == null)
				cb_setOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_);
			return cb_setOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_;
		}

		/// <summary>
		/// Runs when Java calls setOutputFormat on the peer of a managed object: wraps the raw
		/// this, sample-type and format handles without taking ownership (DoNotTransfer), then
		/// dispatches virtually to SetOutputFormat.
		/// </summary>
		static void n_SetOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sampleType, IntPtr native_format)
		{
			global::Com.Prilafen.Videodialog.Engine.QueuedMuxer __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.QueuedMuxer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType sampleType = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType> (native_sampleType, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.MediaFormat format = global::Java.Lang.Object.GetObject<global::Android.Media.MediaFormat> (native_format, JniHandleOwnership.DoNotTransfer);
			__this.SetOutputFormat (sampleType, format);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for Java setOutputFormat, filled on the first call.
		/// </summary>
		static IntPtr id_setOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='QueuedMuxer']/method[@name='setOutputFormat' and count(parameter)=2 and parameter[1][@type='com.prilafen.videodialog.engine.QueuedMuxer.SampleType'] and parameter[2][@type='android.media.MediaFormat']]"
		[Register ("setOutputFormat", "(Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;Landroid/media/MediaFormat;)V", "GetSetOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_Handler")]
		public virtual unsafe void SetOutputFormat (global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType sampleType, global::Android.Media.MediaFormat format)
		{
			if (id_setOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_ == IntPtr.Zero)
				id_setOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_ = JNIEnv.GetMethodID (class_ref, "setOutputFormat", "(Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;Landroid/media/MediaFormat;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (sampleType);
				__args [1] = new JValue (format);

				// An exact QueuedMuxer gets a normal virtual Java call. A subclass gets a
				// nonvirtual call against ThresholdClass instead, so a managed override that calls
				// base.SetOutputFormat reaches the Java implementation rather than bouncing back
				// into the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOutputFormat_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Landroid_media_MediaFormat_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOutputFormat", "(Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;Landroid/media/MediaFormat;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate behind the Java-to-managed path for writeSampleData, built once by the getter
		/// below.
		/// </summary>
		static Delegate cb_writeSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_;
#pragma warning disable 0169
		static Delegate GetWriteSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_Handler ()
		{
			if (cb_writeSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ == null)
				cb_writeSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_);
			return cb_writeSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_;
		}

		/// <summary>
		/// Converts the four raw handles to managed wrappers without taking ownership and
		/// dispatches virtually to WriteSampleData.
		/// </summary>
		static void n_WriteSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sampleType, IntPtr native_byteBuf, IntPtr native_bufferInfo)
		{
			global::Com.Prilafen.Videodialog.Engine.QueuedMuxer __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.QueuedMuxer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType sampleType = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType> (native_sampleType, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuf = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuf, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.MediaCodec.BufferInfo bufferInfo = global::Java.Lang.Object.GetObject<global::Android.Media.MediaCodec.BufferInfo> (native_bufferInfo, JniHandleOwnership.DoNotTransfer);
			__this.WriteSampleData (sampleType, byteBuf, bufferInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for Java writeSampleData, filled on the first call.
		/// </summary>
		static IntPtr id_writeSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='QueuedMuxer']/method[@name='writeSampleData' and count(parameter)=3 and parameter[1][@type='com.prilafen.videodialog.engine.QueuedMuxer.SampleType'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='android.media.MediaCodec.BufferInfo']]"
		[Register ("writeSampleData", "(Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;Ljava/nio/ByteBuffer;Landroid/media/MediaCodec$BufferInfo;)V", "GetWriteSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_Handler")]
		public virtual unsafe void WriteSampleData (global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType sampleType, global::Java.Nio.ByteBuffer byteBuf, global::Android.Media.MediaCodec.BufferInfo bufferInfo)
		{
			if (id_writeSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ == IntPtr.Zero)
				id_writeSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ = JNIEnv.GetMethodID (class_ref, "writeSampleData", "(Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;Ljava/nio/ByteBuffer;Landroid/media/MediaCodec$BufferInfo;)V");
			try {
				// Three JValues matching the Java signature order: sample type, buffer, then
				// buffer info.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (sampleType);
				__args [1] = new JValue (byteBuf);
				__args [2] = new JValue (bufferInfo);

				// Same exact-type versus subclass split as in SetOutputFormat.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeSampleData_Lcom_prilafen_videodialog_engine_QueuedMuxer_SampleType_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeSampleData", "(Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;Ljava/nio/ByteBuffer;Landroid/media/MediaCodec$BufferInfo;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Wraps a Java object that implements the Listener interface so managed code can call it;
		/// IListener names this class as its invoker, so wrapping a Java listener handle as
		/// IListener produces this type.
		/// </summary>
		[Register ("com/prilafen/videodialog/engine/QueuedMuxer$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Interface class reference, read by Validate only.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/prilafen/videodialog/engine/QueuedMuxer$Listener");
			/// <summary>
			/// Per-instance global reference to the concrete class of the wrapped object, used for
			/// method ID lookups and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IListenerInvoker); }
			}

			// This overload allows public static methods to use the DoNotTransfer
			// semantic CLR objects expect.
			public static global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Passes transfer through unchanged, so a caller that must keep its reference can
				// pass DoNotTransfer.
				return global::Java.Lang.Object.GetObject<Com.Prilafen.Videodialog.Engine.QueuedMuxer.IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base constructor's argument, so a handle whose object does not implement
			/// Listener throws InvalidCastException before the wrapper takes the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.prilafen.videodialog.engine.QueuedMuxer.Listener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes the field, so a second Dispose skips
			/// the delete, then lets the base release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference; it is promoted to a global one that
				// outlives the current JNI frame, and the local one is deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate used when Java calls onDetermineOutputFormat on a managed IListener, built
			/// once by the getter below.
			/// </summary>
			static Delegate cb_onDetermineOutputFormat;
#pragma warning disable 0169
			static Delegate GetOnDetermineOutputFormatHandler ()
			{
				if (cb_onDetermineOutputFormat == null)
					cb_onDetermineOutputFormat = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDetermineOutputFormat);
				return cb_onDetermineOutputFormat;
			}

			/// <summary>
			/// Wraps the Java this handle as IListener without taking ownership and calls its
			/// managed OnDetermineOutputFormat.
			/// </summary>
			static void n_OnDetermineOutputFormat (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDetermineOutputFormat ();
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than static because the ID is looked up on each wrapped
			/// object's own class, which may differ between instances.
			/// </summary>
			IntPtr id_onDetermineOutputFormat;
			public void OnDetermineOutputFormat ()
			{
				if (id_onDetermineOutputFormat == IntPtr.Zero)
					id_onDetermineOutputFormat = JNIEnv.GetMethodID (class_ref, "onDetermineOutputFormat", "()V");
				// Plain virtual void call with no arguments on the wrapped Java object.
				JNIEnv.CallVoidMethod (Handle, id_onDetermineOutputFormat);
			}
		}

		/// <summary>
		/// Java-visible listener registered under a mono/ name; each Java call to
		/// onDetermineOutputFormat is turned into a call of the managed Handler.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/prilafen/videodialog/engine/QueuedMuxer_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Passed as the sender argument every time Handler is raised.
			/// </summary>
			object sender;
			/// <summary>
			/// Creates the Java peer through its parameterless constructor and takes ownership of
			/// the resulting local reference.
			/// </summary>
			public IListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/prilafen/videodialog/engine/QueuedMuxer_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public delegate field; null means no subscriber, and OnDetermineOutputFormat then
			/// does nothing.
			/// </summary>
			public EventHandler Handler;

			public void OnDetermineOutputFormat ()
			{
				// The field is copied to a local before the null check, so a change to Handler
				// between the check and the call cannot lead to invoking null.
				var __h = Handler;
				if (__h != null)
					__h (this.sender, new EventArgs ());
			}

			/// <summary>
			/// True once no delegate remains in Handler; value itself is dereferenced, so passing
			/// null throws NullReferenceException.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='QueuedMuxer']/interface[@name='QueuedMuxer.Listener']"
		[Register ("com/prilafen/videodialog/engine/QueuedMuxer$Listener", "", "Com.Prilafen.Videodialog.Engine.QueuedMuxer/IListenerInvoker")]
		public interface IListener : IJavaObject, IDisposable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='QueuedMuxer']/interface[@name='QueuedMuxer.Listener']/method[@name='onDetermineOutputFormat' and count(parameter)=0]"
			[Register ("onDetermineOutputFormat", "()V", "GetOnDetermineOutputFormatHandler:Com.Prilafen.Videodialog.Engine.QueuedMuxer/IListenerInvoker, VideoCompressor")]
			void OnDetermineOutputFormat ();
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.videodialog.engine']/class[@name='QueuedMuxer$SampleType']"
		[global::Android.Runtime.Register ("com/prilafen/videodialog/engine/QueuedMuxer$SampleType", DoNotGenerateAcw=true)]
		public sealed class SampleType : global::Java.Lang.Enum {

			/// <summary>
			/// Each read fetches the Java static AUDIO field anew, with only its field ID cached,
			/// and hands the returned local reference to the wrapper.
			/// </summary>
			[Register ("AUDIO")]
			public static global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType Audio {
				get {
					if (AUDIO_jfieldId == IntPtr.Zero)
						AUDIO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUDIO", "Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;");
					return global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType> (JNIEnv.GetStaticObjectField (class_ref, AUDIO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for AUDIO, filled on first read.
			/// </summary>
			static IntPtr AUDIO_jfieldId;

			/// <summary>
			/// Same pattern as Audio, for the VIDEO constant.
			/// </summary>
			[Register ("VIDEO")]
			public static global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType Video {
				get {
					if (VIDEO_jfieldId == IntPtr.Zero)
						VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO", "Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;");
					return global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType> (JNIEnv.GetStaticObjectField (class_ref, VIDEO_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for VIDEO, filled on first read.
			/// </summary>
			static IntPtr VIDEO_jfieldId;

			/// <summary>
			/// Class reference cache for the enum type, separate from the one for QueuedMuxer.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/prilafen/videodialog/engine/QueuedMuxer$SampleType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SampleType); }
			}

			/// <summary>
			/// Wraps an existing Java enum constant; used when a handle is converted to SampleType.
			/// </summary>
			internal SampleType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static method ID for valueOf, filled on first call.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;", "")]
			public static unsafe new global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;");
				// Converts name to a local Java string, deleted in finally whether or not the call
				// throws; Java enum valueOf accepts only an exact constant name such as "AUDIO",
				// so a name like "audio" is rejected.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
				// The returned local reference is transferred to the wrapper, so no separate
				// delete is needed for it.
				var __rsval = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rsval;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Static method ID for values, filled on first call.
			/// </summary>
			static IntPtr id_values;
			[Register ("values", "()[Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;", "")]
			public static unsafe new global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/prilafen/videodialog/engine/QueuedMuxer$SampleType;");
				try {
					// GetArray converts the returned Java array to a managed SampleType[] and
					// takes ownership of the array's local reference; with AUDIO and VIDEO
					// present, the result holds at least those constants.
					return (global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Prilafen.Videodialog.Engine.QueuedMuxer.SampleType));
				} finally {
				}
			}
		}
	}
}

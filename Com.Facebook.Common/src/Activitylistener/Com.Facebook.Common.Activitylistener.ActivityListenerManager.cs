/*
 * Wraps a Java class so .NET code can drive it over JNI. Each wrapper holds a handle to a Java
 * object and forwards calls to it by looking up Java class and method IDs, which are cached in
 * static fields on first use. The static Register call passes a listener and an Android Context on
 * to a Java static method. The nested Listener wraps a Java subclass built around one listener.
 * Both constructors skip creation when a handle already exists; for managed subclasses they create
 * the Java instance from the runtime type rather than the fixed class.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Activitylistener {
	[global::Android.Runtime.Register ("com/facebook/common/activitylistener/ActivityListenerManager", DoNotGenerateAcw=true)]
	public class ActivityListenerManager : global::Java.Lang.Object {

		/// <summary>
		/// Cache for the Java class reference: JNIEnv.FindClass fills it on the first read of
		/// class_ref and returns it on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/common/activitylistener/ActivityListenerManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type that this wrapper
		/// level binds to for the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ActivityListenerManager); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected ActivityListenerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.common.activitylistener']/class[@name='ActivityListenerManager']/constructor[@name='ActivityListenerManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ActivityListenerManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so a second Java instance
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is built from the runtime type with
				// the "()V" signature, so the subclass's own Java peer class is instantiated
				// instead of this class.
				if (GetType () != typeof (ActivityListenerManager)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance returns a local reference, which SetHandle takes over
				// through TransferLocalRef. FinishCreateInstance then runs the Java constructor on
				// that object.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Method ID of the Java static register method; it stays zero until the first call fills
		/// it.
		/// </summary>
		static IntPtr id_register_Lcom_facebook_common_activitylistener_ActivityListener_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.activitylistener']/class[@name='ActivityListenerManager']/method[@name='register' and count(parameter)=2 and parameter[1][@type='com.facebook.common.activitylistener.ActivityListener'] and parameter[2][@type='android.content.Context']]"
		[Register ("register", "(Lcom/facebook/common/activitylistener/ActivityListener;Landroid/content/Context;)V", "")]
		public static unsafe void Register (global::Com.Facebook.Common.Activitylistener.IActivityListener p0, global::Android.Content.Context p1)
		{
			if (id_register_Lcom_facebook_common_activitylistener_ActivityListener_Landroid_content_Context_ == IntPtr.Zero)
				id_register_Lcom_facebook_common_activitylistener_ActivityListener_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "register", "(Lcom/facebook/common/activitylistener/ActivityListener;Landroid/content/Context;)V");
			// The arguments go into a two-slot stack array in Java parameter order, with the
			// listener first and the Context second, to match the signature string.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_register_Lcom_facebook_common_activitylistener_ActivityListener_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Wraps the Java inner class ActivityListenerManager$Listener, which derives from the
		/// class behind BaseActivityListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/facebook/common/activitylistener/ActivityListenerManager$Listener", DoNotGenerateAcw=true)]
		public class Listener : global::Com.Facebook.Common.Activitylistener.BaseActivityListener {

			/// <summary>
			/// The new modifier hides the base wrapper's cache, so this class looks up and keeps
			/// its own Java class rather than reusing the base class reference.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/common/activitylistener/ActivityListenerManager$Listener", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Listener); }
			}

			protected Listener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Lcom_facebook_common_activitylistener_ActivityListener_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.common.activitylistener']/class[@name='ActivityListenerManager.Listener']/constructor[@name='ActivityListenerManager.Listener' and count(parameter)=1 and parameter[1][@type='com.facebook.common.activitylistener.ActivityListener']]"
			[Register (".ctor", "(Lcom/facebook/common/activitylistener/ActivityListener;)V", "")]
			public unsafe Listener (global::Com.Facebook.Common.Activitylistener.IActivityListener p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The listener is packed before the branch because both creation paths pass it
					// to the Java constructor.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// A managed subclass gets its Java instance from its runtime type, as in the
					// outer constructor, and this path never touches the cached constructor ID.
					if (GetType () != typeof (Listener)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Lcom/facebook/common/activitylistener/ActivityListener;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Lcom/facebook/common/activitylistener/ActivityListener;)V", __args);
						return;
					}

					// The one-argument constructor ID is looked up against this class only once.
					if (id_ctor_Lcom_facebook_common_activitylistener_ActivityListener_ == IntPtr.Zero)
						id_ctor_Lcom_facebook_common_activitylistener_ActivityListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/facebook/common/activitylistener/ActivityListener;)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_facebook_common_activitylistener_ActivityListener_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_facebook_common_activitylistener_ActivityListener_, __args);
				} finally {
				}
			}

		}

	}
}

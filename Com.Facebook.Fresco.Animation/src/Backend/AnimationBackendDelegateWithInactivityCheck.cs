/*
 * Managed wrapper over the Java AnimationBackendDelegateWithInactivityCheck class, reached through
 * JNI: two millisecond properties, two static factory overloads, and a listener setter with a .NET
 * event built on top of it. Each call from C# looks up its JNI method ID once and caches it. It
 * then calls the Java method virtually when the instance is exactly this type, or non-virtually
 * against this Java class when it is a managed subclass. The static n_ methods, whose delegates
 * are cached by the Get…Handler methods, are the entry points Java uses to reach managed
 * overrides. The Inactivity event keeps one weakly held implementor object and installs it through
 * SetInactivityListener; the nested invoker wraps listeners that come from Java.
 */
using System;
using Android.Runtime;
using Com.Facebook.Common.Time;
using Java.Util.Concurrent;
using Java.Lang;

namespace Com.Facebook.Fresco.Animation.Backend
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']"
	[global::Android.Runtime.Register ("com/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.facebook.fresco.animation.backend.AnimationBackend"})]
	public class AnimationBackendDelegateWithInactivityCheck : global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegate
	{
		// Cache slot for the global class reference; it stays IntPtr.Zero until class_ref is first
		// read.
		static IntPtr java_class_handle;

		// Passing java_class_handle by ref lets FindClass resolve the class on first access and
		// return the stored reference afterwards, so every method-ID lookup below shares one
		// lookup.
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck", ref java_class_handle);
			}
		}

		// Paired with ThresholdType, this tells the members below which Java class to target when
		// a non-virtual call is needed for a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnimationBackendDelegateWithInactivityCheck); }
		}

		// Used when an existing Java object is wrapped; transfer states whether this wrapper takes
		// over the JNI reference or leaves it with the caller.
		protected AnimationBackendDelegateWithInactivityCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Delegate cached on first request so that Java-to-managed registration reuses a single
		// delegate instance.
		static Delegate cb_getInactivityCheckPollingTimeMs;
#pragma warning disable 0169
		// Named in the Register attribute of the getter, so the runtime can call it to obtain the
		// native callback when a managed subclass overrides InactivityCheckPollingTimeMs.
		static Delegate GetGetInactivityCheckPollingTimeMsHandler ()
		{
			if (cb_getInactivityCheckPollingTimeMs == null)
				cb_getInactivityCheckPollingTimeMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetInactivityCheckPollingTimeMs);
			return cb_getInactivityCheckPollingTimeMs;
		}

		// Java calls this when it invokes the getter on a managed subclass instance. DoNotTransfer
		// is used because the Java caller still owns the handle, and the virtual property read
		// then reaches the managed override.
		static long n_GetInactivityCheckPollingTimeMs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InactivityCheckPollingTimeMs;
		}
#pragma warning restore 0169

		static Delegate cb_setInactivityCheckPollingTimeMs_J;
#pragma warning disable 0169
		static Delegate GetSetInactivityCheckPollingTimeMs_JHandler ()
		{
			if (cb_setInactivityCheckPollingTimeMs_J == null)
				cb_setInactivityCheckPollingTimeMs_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetInactivityCheckPollingTimeMs_J);
			return cb_setInactivityCheckPollingTimeMs_J;
		}

		// Setter counterpart: p0 is the raw Java long, written through the virtual property so
		// that any managed override runs.
		static void n_SetInactivityCheckPollingTimeMs_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InactivityCheckPollingTimeMs = p0;
		}
#pragma warning restore 0169

		// Method IDs are resolved against class_ref on first use and then reused for the lifetime
		// of the process.
		static IntPtr id_getInactivityCheckPollingTimeMs;
		static IntPtr id_setInactivityCheckPollingTimeMs_J;
		// Polling interval in milliseconds, stored on the Java object; the getter and setter are
		// plain JNI calls with no managed-side caching of the value.
		public virtual unsafe long InactivityCheckPollingTimeMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']/method[@name='getInactivityCheckPollingTimeMs' and count(parameter)=0]"
			[Register ("getInactivityCheckPollingTimeMs", "()J", "GetGetInactivityCheckPollingTimeMsHandler")]
			get {
				if (id_getInactivityCheckPollingTimeMs == IntPtr.Zero)
					id_getInactivityCheckPollingTimeMs = JNIEnv.GetMethodID (class_ref, "getInactivityCheckPollingTimeMs", "()J");
				// An exact-type instance can use a normal virtual call. For a managed subclass, a
				// virtual call would dispatch back into the managed override, and an override that
				// calls base would recurse, so the Java implementation of this class is called
				// non-virtually instead. That branch looks the method ID up on every call.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getInactivityCheckPollingTimeMs);
				else
					return JNIEnv.CallNonvirtualLongMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInactivityCheckPollingTimeMs", "()J"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']/method[@name='setInactivityCheckPollingTimeMs' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setInactivityCheckPollingTimeMs", "(J)V", "GetSetInactivityCheckPollingTimeMs_JHandler")]
			set {
				if (id_setInactivityCheckPollingTimeMs_J == IntPtr.Zero)
					id_setInactivityCheckPollingTimeMs_J = JNIEnv.GetMethodID (class_ref, "setInactivityCheckPollingTimeMs", "(J)V");
				// A single stack slot carries the long argument; stack memory is released when the
				// setter returns, so nothing needs freeing.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setInactivityCheckPollingTimeMs_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInactivityCheckPollingTimeMs", "(J)V"), __args);
			}
		}

		static Delegate cb_getInactivityThresholdMs;
#pragma warning disable 0169
		static Delegate GetGetInactivityThresholdMsHandler ()
		{
			if (cb_getInactivityThresholdMs == null)
				cb_getInactivityThresholdMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetInactivityThresholdMs);
			return cb_getInactivityThresholdMs;
		}

		// Entry point from Java for the threshold getter, following the same pattern as
		// n_GetInactivityCheckPollingTimeMs.
		static long n_GetInactivityThresholdMs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InactivityThresholdMs;
		}
#pragma warning restore 0169

		static Delegate cb_setInactivityThresholdMs_J;
#pragma warning disable 0169
		static Delegate GetSetInactivityThresholdMs_JHandler ()
		{
			if (cb_setInactivityThresholdMs_J == null)
				cb_setInactivityThresholdMs_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetInactivityThresholdMs_J);
			return cb_setInactivityThresholdMs_J;
		}

		static void n_SetInactivityThresholdMs_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InactivityThresholdMs = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getInactivityThresholdMs;
		static IntPtr id_setInactivityThresholdMs_J;
		// Inactivity threshold in milliseconds, read from and written to the Java object using the
		// same exact-type or non-virtual dispatch as the polling interval.
		public virtual unsafe long InactivityThresholdMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']/method[@name='getInactivityThresholdMs' and count(parameter)=0]"
			[Register ("getInactivityThresholdMs", "()J", "GetGetInactivityThresholdMsHandler")]
			get {
				if (id_getInactivityThresholdMs == IntPtr.Zero)
					id_getInactivityThresholdMs = JNIEnv.GetMethodID (class_ref, "getInactivityThresholdMs", "()J");
				// Same dispatch rule as the polling-interval getter: a virtual call for this exact
				// type, and a non-virtual call against ThresholdClass for subclasses.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getInactivityThresholdMs);
				else
					return JNIEnv.CallNonvirtualLongMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInactivityThresholdMs", "()J"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']/method[@name='setInactivityThresholdMs' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setInactivityThresholdMs", "(J)V", "GetSetInactivityThresholdMs_JHandler")]
			set {
				if (id_setInactivityThresholdMs_J == IntPtr.Zero)
					id_setInactivityThresholdMs_J = JNIEnv.GetMethodID (class_ref, "setInactivityThresholdMs", "(J)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setInactivityThresholdMs_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInactivityThresholdMs", "(J)V"), __args);
			}
		}

		// Field names include the full JNI signature because the two CreateForBackend overloads
		// share one Java method name.
		static IntPtr id_createForBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Lcom_facebook_common_time_MonotonicClock_Ljava_util_concurrent_ScheduledExecutorService_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']/method[@name='createForBackend' and count(parameter)=3 and parameter[1][@type='com.facebook.fresco.animation.backend.AnimationBackend'] and parameter[2][@type='com.facebook.common.time.MonotonicClock'] and parameter[3][@type='java.util.concurrent.ScheduledExecutorService']]"
		[Register ("createForBackend", "(Lcom/facebook/fresco/animation/backend/AnimationBackend;Lcom/facebook/common/time/MonotonicClock;Ljava/util/concurrent/ScheduledExecutorService;)Lcom/facebook/fresco/animation/backend/AnimationBackendDelegate;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.facebook.fresco.animation.backend.AnimationBackend & com.facebook.fresco.animation.backend.AnimationBackendDelegateWithInactivityCheck.InactivityListener"})]
		public static unsafe global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegate CreateForBackend (global::Java.Lang.Object p0, global::Com.Facebook.Common.Time.IMonotonicClock p1, global::Java.Util.Concurrent.IScheduledExecutorService p2)
		{
			if (id_createForBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Lcom_facebook_common_time_MonotonicClock_Ljava_util_concurrent_ScheduledExecutorService_ == IntPtr.Zero)
				id_createForBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Lcom_facebook_common_time_MonotonicClock_Ljava_util_concurrent_ScheduledExecutorService_ = JNIEnv.GetStaticMethodID (class_ref, "createForBackend", "(Lcom/facebook/fresco/animation/backend/AnimationBackend;Lcom/facebook/common/time/MonotonicClock;Ljava/util/concurrent/ScheduledExecutorService;)Lcom/facebook/fresco/animation/backend/AnimationBackendDelegate;");
			// Only p0 is converted to an explicit local reference, because it is typed as a plain
			// Object. The interface arguments are passed to JValue directly and use their existing
			// handles.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// TransferLocalRef hands the returned local reference to the new wrapper, so no
				// separate DeleteLocalRef is needed for the result.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegate> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createForBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Lcom_facebook_common_time_MonotonicClock_Ljava_util_concurrent_ScheduledExecutorService_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the local reference created for p0 is
				// always released and local references do not pile up across calls.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_createForBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_Lcom_facebook_common_time_MonotonicClock_Ljava_util_concurrent_ScheduledExecutorService_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']/method[@name='createForBackend' and count(parameter)=4 and parameter[1][@type='com.facebook.fresco.animation.backend.AnimationBackend'] and parameter[2][@type='com.facebook.fresco.animation.backend.AnimationBackendDelegateWithInactivityCheck.InactivityListener'] and parameter[3][@type='com.facebook.common.time.MonotonicClock'] and parameter[4][@type='java.util.concurrent.ScheduledExecutorService']]"
		[Register ("createForBackend", "(Lcom/facebook/fresco/animation/backend/AnimationBackend;Lcom/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck$InactivityListener;Lcom/facebook/common/time/MonotonicClock;Ljava/util/concurrent/ScheduledExecutorService;)Lcom/facebook/fresco/animation/backend/AnimationBackendDelegate;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.facebook.fresco.animation.backend.AnimationBackend"})]
		public static unsafe global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegate CreateForBackend (global::Java.Lang.Object p0, global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListener p1, global::Com.Facebook.Common.Time.IMonotonicClock p2, global::Java.Util.Concurrent.IScheduledExecutorService p3)
		{
			if (id_createForBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_Lcom_facebook_common_time_MonotonicClock_Ljava_util_concurrent_ScheduledExecutorService_ == IntPtr.Zero)
				id_createForBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_Lcom_facebook_common_time_MonotonicClock_Ljava_util_concurrent_ScheduledExecutorService_ = JNIEnv.GetStaticMethodID (class_ref, "createForBackend", "(Lcom/facebook/fresco/animation/backend/AnimationBackend;Lcom/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck$InactivityListener;Lcom/facebook/common/time/MonotonicClock;Ljava/util/concurrent/ScheduledExecutorService;)Lcom/facebook/fresco/animation/backend/AnimationBackendDelegate;");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegate> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createForBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_Lcom_facebook_common_time_MonotonicClock_Ljava_util_concurrent_ScheduledExecutorService_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_;
#pragma warning disable 0169
		static Delegate GetSetInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_Handler ()
		{
			if (cb_setInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_ == null)
				cb_setInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_);
			return cb_setInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_;
		}

		// Java calls this for a managed subclass that overrides SetInactivityListener; both the
		// target and the listener handle stay owned by Java (DoNotTransfer).
		static void n_SetInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Produces the managed view of the listener, either an existing managed peer or a
			// wrapper over a Java implementation, before it is passed on to the override.
			global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListener p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInactivityListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']/method[@name='setInactivityListener' and count(parameter)=1 and parameter[1][@type='com.facebook.fresco.animation.backend.AnimationBackendDelegateWithInactivityCheck.InactivityListener']]"
		[Register ("setInactivityListener", "(Lcom/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck$InactivityListener;)V", "GetSetInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_Handler")]
		public virtual unsafe void SetInactivityListener (global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListener p0)
		{
			if (id_setInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_ == IntPtr.Zero)
				id_setInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_ = JNIEnv.GetMethodID (class_ref, "setInactivityListener", "(Lcom/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck$InactivityListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setInactivityListener_Lcom_facebook_fresco_animation_backend_AnimationBackendDelegateWithInactivityCheck_InactivityListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInactivityListener", "(Lcom/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck$InactivityListener;)V"), __args);
		}

		// Holds the event's implementor weakly so this wrapper does not keep it alive. If it has
		// been collected, the next add creates a fresh one.
		WeakReference weak_implementor_SetInactivityListener;

		// .NET event over the single-listener Java setter. Adding the first handler creates an
		// implementor and installs it through SetInactivityListener; later handlers join that
		// implementor's delegate.
		public event EventHandler Inactivity {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListener, global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListenerImplementor> (
						ref weak_implementor_SetInactivityListener,
						__CreateIInactivityListenerImplementor,
						SetInactivityListener,
						__h => __h.Handler += value);
			}
			// Removing a handler shrinks the implementor's delegate. Once __IsEmpty reports no
			// handlers left, SetInactivityListener(null) clears the Java listener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListener, global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListenerImplementor> (
						ref weak_implementor_SetInactivityListener,
						global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListenerImplementor.__IsEmpty,
						__v => SetInactivityListener (null),
						__h => __h.Handler -= value);
			}
		}

		// Factory used by the event's add path; passing this makes the delegate instance the
		// sender of every Inactivity event.
		AnimationBackendDelegateWithInactivityCheck.IInactivityListenerImplementor __CreateIInactivityListenerImplementor ()
		{
#pragma warning disable 0618
			return new global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListenerImplementor (this);
#pragma warning restore 0618
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']/interface[@name='AnimationBackendDelegateWithInactivityCheck.InactivityListener']"
		[Register ("com/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck$InactivityListener", "", "Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck/IInactivityListenerInvoker")]
		public interface IInactivityListener : IJavaObject
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackendDelegateWithInactivityCheck']/interface[@name='AnimationBackendDelegateWithInactivityCheck.InactivityListener']/method[@name='onInactive' and count(parameter)=0]"
			[Register ("onInactive", "()V", "GetOnInactiveHandler:Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck/IInactivityListenerInvoker, Fresco.Animated.Drawable")]
			void OnInactive ();
		}

		// Wraps a Java object that implements InactivityListener, so managed code can call
		// OnInactive on it.
		[global::Android.Runtime.Register ("com/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck$InactivityListener", DoNotGenerateAcw=true)]
		internal class IInactivityListenerInvoker : global::Java.Lang.Object, IInactivityListener {

			/// <summary>
			/// Interface class resolved once, when the type initializes; it is used only by
			/// Validate to check instances.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck$InactivityListener");
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object. It is owned by
			/// this invoker and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static new IInactivityListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so a handle that does not
			/// implement the Java interface fails with InvalidCastException and no wrapper is
			/// built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.fresco.animation.backend.AnimationBackendDelegateWithInactivityCheck.InactivityListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference at most once: zeroing it makes a second Dispose skip the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which would not outlive the current JNI
			/// frame. It is promoted to a global reference for later calls and the local one is
			/// deleted right away.
			/// </summary>
			public IInactivityListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onInactive;
	#pragma warning disable 0169
			static Delegate GetOnInactiveHandler ()
			{
				if (cb_onInactive == null)
					cb_onInactive = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInactive);
				return cb_onInactive;
			}

			/// <summary>
			/// Java-to-managed path for onInactive, resolving the managed listener peer from the
			/// handle without taking ownership.
			/// </summary>
			static void n_OnInactive (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.AnimationBackendDelegateWithInactivityCheck.IInactivityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnInactive ();
			}
	#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID, because each invoker may wrap a different concrete Java
			/// class.
			/// </summary>
			IntPtr id_onInactive;
			/// <summary>
			/// Calls the Java listener's onInactive, resolving the method ID against the object's
			/// own runtime class on first use.
			/// </summary>
			public void OnInactive ()
			{
				if (id_onInactive == IntPtr.Zero)
					id_onInactive = JNIEnv.GetMethodID (class_ref, "onInactive", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInactive);
			}

			/// <summary>
			/// Gives the base class the wrapped object's runtime class rather than the interface
			/// class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IInactivityListenerInvoker); }
			}
		}

		// Managed listener backed by its own Java peer class, so the Java side can hold it and
		// call onInactive.
		[global::Android.Runtime.Register ("mono/com/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck_InactivityListenerImplementor")]
		internal sealed class IInactivityListenerImplementor : global::Java.Lang.Object, IInactivityListener {
			/// <summary>
			/// Object reported as the sender of each event; in this file it is the delegate that
			/// created the implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java peer through its no-argument constructor in two steps, and takes
			/// ownership of the returned local reference.
			/// </summary>
			public IInactivityListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/facebook/fresco/animation/backend/AnimationBackendDelegateWithInactivityCheck_InactivityListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Multicast delegate holding every handler added through the Inactivity event; null
			/// means none remain.
			/// </summary>
			public EventHandler Handler;

#pragma warning disable 0169
			/// <summary>
			/// Called when the Java side reports inactivity. Each registered handler receives the
			/// stored sender and a new EventArgs instance.
			/// </summary>
			public void OnInactive ()
			{
				// Copies the delegate first so a handler removed on another thread between the
				// null check and the call cannot cause a null invocation.
				EventHandler __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Used by the event's remove path to decide whether the Java listener should be
			/// cleared.
			/// </summary>
			internal static bool __IsEmpty (IInactivityListenerImplementor value)
			{
				return value.Handler == null;
			}
#pragma warning restore 0169
		}
	}
}

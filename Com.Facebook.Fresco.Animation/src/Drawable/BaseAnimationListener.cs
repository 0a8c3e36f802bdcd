/*
 * Binds the Java BaseAnimationListener class, which implements IAnimationListener with five
 * callbacks: frame, repeat, reset, start and stop. Each callback has three parts. A lazily built
 * delegate, named in the Register attribute, hands Java calls to a static n_ bridge. The bridge
 * resolves the managed peer and drawable and calls the public virtual method. Called from managed
 * code, that virtual method invokes the Java implementation through a cached method ID. Subclasses
 * override the virtual methods to receive events; calling base from an override reaches Java's own
 * implementation. Class handle, IDs and delegates are static and shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Drawable
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='BaseAnimationListener']"
	[global::Android.Runtime.Register ("com/facebook/fresco/animation/drawable/BaseAnimationListener", DoNotGenerateAcw=true)]
	public class BaseAnimationListener : global::Java.Lang.Object, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener {

		/// <summary>
		/// JNIEnv.FindClass fills this on the first class_ref read and reuses it on later reads. It
		/// is shared by the constructor and every method-ID lookup below.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/fresco/animation/drawable/BaseAnimationListener", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType. Each callback method compares GetType() with ThresholdType to
		/// decide whether to call Java virtually or to call this class's Java method nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseAnimationListener); }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed. transfer
		/// states who owns the incoming reference.
		/// </summary>
		protected BaseAnimationListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the Java no-argument constructor ID. It is looked up only on the exact-type path
		/// of the constructor and then reused.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='BaseAnimationListener']/constructor[@name='BaseAnimationListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BaseAnimationListener ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a peer was already attached before this body ran, so no new
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object has to be an instance of the subclass's own
			// Java class, or Java callbacks would not reach the overrides. Creation is keyed by
			// the managed type and "()V".
			if (GetType () != typeof (BaseAnimationListener)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split in two so that SetHandle takes over the local reference from
				// StartCreateInstance before FinishCreateInstance completes construction.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Exact-type path: allocation uses the cached class_ref and id_ctor, then the same
			// handle-then-finish order as the subclass path.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached callback delegate for onAnimationFrame. It stays null until the handler getter is
		/// first asked for it.
		/// </summary>
		static Delegate cb_onAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this getter by the name given in OnAnimationFrame's Register
		/// attribute. The wrapper from JNINativeWrapper is built once and then returned from the
		/// cache.
		/// </summary>
		static Delegate GetOnAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_IHandler ()
		{
			if (cb_onAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I == null)
				cb_onAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I);
			return cb_onAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I;
		}

		/// <summary>
		/// Receives Java's onAnimationFrame. The Action signature has four parameters: JNI env,
		/// this, drawable and the int.
		/// </summary>
		static void n_OnAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// Both handles are wrapped with DoNotTransfer, so the JNI references stay owned by the
			// calling frame and are not released here.
			global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routed through the virtual method, so a subclass override receives the call. Without
			// an override, the base method calls back into Java.
			__this.OnAnimationFrame (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_onAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='BaseAnimationListener']/method[@name='onAnimationFrame' and count(parameter)=2 and parameter[1][@type='com.facebook.fresco.animation.drawable.AnimatedDrawable2'] and parameter[2][@type='int']]"
		[Register ("onAnimationFrame", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;I)V", "GetOnAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_IHandler")]
		public virtual unsafe void OnAnimationFrame (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0, int p1)
		{
			// The method ID is cached on the first call. Later calls skip GetMethodID on the
			// branch that uses it.
			if (id_onAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I == IntPtr.Zero)
				id_onAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I = JNIEnv.GetMethodID (class_ref, "onAnimationFrame", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;I)V");
			// Two slots: index 0 holds the drawable reference and index 1 the int, matching the
			// order in (Lcom/…/AnimatedDrawable2;I)V.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// On the exact type, a virtual call dispatches normally. A subclass instead calls the
			// Java method of this class nonvirtually, so a base call from its override does not
			// loop back into itself. That branch looks up its ID on each call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAnimationFrame", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;I)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onAnimationRepeat. It has the same life cycle as the frame delegate:
		/// built on first request and kept for all instances.
		/// </summary>
		static Delegate cb_onAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnAnimationRepeat's Register attribute. The Action takes three handles: env,
		/// this and the drawable.
		/// </summary>
		static Delegate GetOnAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler ()
		{
			if (cb_onAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ == null)
				cb_onAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_);
			return cb_onAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
		}

		/// <summary>
		/// Java-to-managed bridge for onAnimationRepeat. It resolves the peer and the single
		/// drawable argument, then dispatches through the virtual method.
		/// </summary>
		static void n_OnAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnimationRepeat (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onAnimationRepeat. It is zero until the first managed call to
		/// OnAnimationRepeat fills it.
		/// </summary>
		static IntPtr id_onAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='BaseAnimationListener']/method[@name='onAnimationRepeat' and count(parameter)=1 and parameter[1][@type='com.facebook.fresco.animation.drawable.AnimatedDrawable2']]"
		[Register ("onAnimationRepeat", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V", "GetOnAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler")]
		public virtual unsafe void OnAnimationRepeat (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			if (id_onAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ == IntPtr.Zero)
				id_onAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ = JNIEnv.GetMethodID (class_ref, "onAnimationRepeat", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V");
			// One slot is enough here, since the signature carries only the drawable.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The same exact-type versus subclass dispatch rule as OnAnimationFrame, here with
			// signature (Lcom/…/AnimatedDrawable2;)V.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAnimationRepeat", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onAnimationReset. It is built on first request by the getter below.
		/// </summary>
		static Delegate cb_onAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
#pragma warning disable 0169
		static Delegate GetOnAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler ()
		{
			if (cb_onAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ == null)
				cb_onAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_);
			return cb_onAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
		}

		/// <summary>
		/// Bridge for Java's onAnimationReset. The peer and drawable are looked up with
		/// DoNotTransfer, and the call goes on to the virtual OnAnimationReset.
		/// </summary>
		static void n_OnAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnimationReset (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onAnimationReset, cached after its first lookup in OnAnimationReset.
		/// </summary>
		static IntPtr id_onAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='BaseAnimationListener']/method[@name='onAnimationReset' and count(parameter)=1 and parameter[1][@type='com.facebook.fresco.animation.drawable.AnimatedDrawable2']]"
		[Register ("onAnimationReset", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V", "GetOnAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler")]
		public virtual unsafe void OnAnimationReset (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			if (id_onAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ == IntPtr.Zero)
				id_onAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ = JNIEnv.GetMethodID (class_ref, "onAnimationReset", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A subclass takes the nonvirtual branch, which reaches the Java onAnimationReset of
			// this class rather than dispatching back to the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAnimationReset", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onAnimationStart. It stays null until the handler getter first runs.
		/// </summary>
		static Delegate cb_onAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
#pragma warning disable 0169
		static Delegate GetOnAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler ()
		{
			if (cb_onAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ == null)
				cb_onAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_);
			return cb_onAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
		}

		/// <summary>
		/// Bridge for Java's onAnimationStart. It resolves the managed objects and calls the
		/// virtual method so overrides see the event.
		/// </summary>
		static void n_OnAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnimationStart (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onAnimationStart. It is filled once and reused by the exact-type branch.
		/// </summary>
		static IntPtr id_onAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='BaseAnimationListener']/method[@name='onAnimationStart' and count(parameter)=1 and parameter[1][@type='com.facebook.fresco.animation.drawable.AnimatedDrawable2']]"
		[Register ("onAnimationStart", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V", "GetOnAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler")]
		public virtual unsafe void OnAnimationStart (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			if (id_onAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ == IntPtr.Zero)
				id_onAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ = JNIEnv.GetMethodID (class_ref, "onAnimationStart", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The exact type calls virtually with the cached ID. A subclass calls this class's
			// Java onAnimationStart nonvirtually with a freshly looked-up ID.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAnimationStart", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for onAnimationStop, the last of the five callbacks. It is built lazily
		/// like the others.
		/// </summary>
		static Delegate cb_onAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
#pragma warning disable 0169
		static Delegate GetOnAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler ()
		{
			if (cb_onAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ == null)
				cb_onAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_);
			return cb_onAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
		}

		/// <summary>
		/// Bridge for Java's onAnimationStop. The peer lookup and DoNotTransfer wrapping are the
		/// same as for the other single-argument callbacks.
		/// </summary>
		static void n_OnAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.BaseAnimationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnimationStop (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onAnimationStop. It is cached on the first managed call.
		/// </summary>
		static IntPtr id_onAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='BaseAnimationListener']/method[@name='onAnimationStop' and count(parameter)=1 and parameter[1][@type='com.facebook.fresco.animation.drawable.AnimatedDrawable2']]"
		[Register ("onAnimationStop", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V", "GetOnAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler")]
		public virtual unsafe void OnAnimationStop (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			if (id_onAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ == IntPtr.Zero)
				id_onAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_ = JNIEnv.GetMethodID (class_ref, "onAnimationStop", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// This is the same dispatch rule as the other callbacks. Because the branch is picked
			// from the runtime type on each call, an overriding subclass calling base still
			// reaches Java's onAnimationStop of this class.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAnimationStop", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V"), __args);
		}
	}
}

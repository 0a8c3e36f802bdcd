/*
 * Binds the Java AnimatedDrawable2DebugDrawListener class, so managed code can create it, call its
 * onDraw, and subclass it to receive onDraw callbacks from Java. Calls from Java arrive at the
 * static n_OnDraw bridge, which finds the managed peer and runs the virtual OnDraw. Calls from
 * managed code go the other way, through a cached JNI method ID. The class handle, constructor ID,
 * method ID and callback delegate are static, filled on first use and shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Drawable
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2DebugDrawListener']"
	[global::Android.Runtime.Register ("com/facebook/fresco/animation/drawable/AnimatedDrawable2DebugDrawListener", DoNotGenerateAcw=true)]
	public class AnimatedDrawable2DebugDrawListener : global::Java.Lang.Object, global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener {

		/// <summary>
		/// JNIEnv.FindClass fills this through its ref argument on the first lookup, so later reads
		/// of class_ref reuse the same handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/fresco/animation/drawable/AnimatedDrawable2DebugDrawListener", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the binding level. OnDraw compares the runtime
		/// type against ThresholdType to choose between a virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnimatedDrawable2DebugDrawListener); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base class whether to take
		/// over the reference or leave it with the caller.
		/// </summary>
		protected AnimatedDrawable2DebugDrawListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2DebugDrawListener']/constructor[@name='AnimatedDrawable2DebugDrawListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AnimatedDrawable2DebugDrawListener ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the peer was set up before this body ran, so
			// creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own Java class so that Java calls reach
			// its overrides. That is why StartCreateInstance gets the managed type and the
			// no-argument signature here, not this class's constructor ID.
			if (GetType () != typeof (AnimatedDrawable2DebugDrawListener)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// The handle is set between starting and finishing creation, so the managed object
				// already owns the reference when FinishCreateInstance completes construction.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// On the exact-type path, the constructor ID is looked up once and cached for later
			// instances.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnDraw's Register attribute. It builds the callback delegate around n_OnDraw
		/// through JNINativeWrapper on the first request and returns the cached delegate
		/// afterwards.
		/// </summary>
		static Delegate GetOnDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJHandler ()
		{
			if (cb_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ == null)
				cb_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, bool, bool, long, long, long, long, long, long, long>) n_OnDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ);
			return cb_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ;
		}

		/// <summary>
		/// Entry point for Java's onDraw on a managed subclass. Both object arguments are resolved
		/// to managed wrappers with DoNotTransfer, which leaves the JNI references with the caller.
		/// The call then goes through the virtual OnDraw so overrides run.
		/// </summary>
		static void n_OnDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, bool p3, bool p4, long p5, long p6, long p7, long p8, long p9, long p10, long p11)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2DebugDrawListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2DebugDrawListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnDraw (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11);
		}
#pragma warning restore 0169

		static IntPtr id_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2DebugDrawListener']/method[@name='onDraw' and count(parameter)=12 and parameter[1][@type='com.facebook.fresco.animation.drawable.AnimatedDrawable2'] and parameter[2][@type='com.facebook.fresco.animation.frame.FrameScheduler'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='long'] and parameter[7][@type='long'] and parameter[8][@type='long'] and parameter[9][@type='long'] and parameter[10][@type='long'] and parameter[11][@type='long'] and parameter[12][@type='long']]"
		[Register ("onDraw", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;Lcom/facebook/fresco/animation/frame/FrameScheduler;IZZJJJJJJJ)V", "GetOnDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJHandler")]
		public virtual unsafe void OnDraw (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0, global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler p1, int p2, bool p3, bool p4, long p5, long p6, long p7, long p8, long p9, long p10, long p11)
		{
			if (id_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ == IntPtr.Zero)
				id_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;Lcom/facebook/fresco/animation/frame/FrameScheduler;IZZJJJJJJJ)V");
			// Twelve JValue slots on the stack, one per parameter in signature order: the two
			// object references, the int, two booleans and seven longs, matching IZZJJJJJJJ.
			JValue* __args = stackalloc JValue [12];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			__args [7] = new JValue (p7);
			__args [8] = new JValue (p8);
			__args [9] = new JValue (p9);
			__args [10] = new JValue (p10);
			__args [11] = new JValue (p11);
			// On the exact type, a normal virtual call is made. For a subclass, this class's Java
			// onDraw is called nonvirtually, so a base call from an override does not dispatch
			// back into that managed override and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDraw", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;Lcom/facebook/fresco/animation/frame/FrameScheduler;IZZJJJJJJJ)V"), __args);
		}
	}
}

/*
 * Lets managed code create, drive and subclass the Java AnimatedDrawable2 over JNI. Each managed
 * member looks up its JNI method ID once, packs its arguments into JValue buffers and calls the
 * Java method on Handle. For a managed subclass it calls the Java base implementation
 * nonvirtually, so overrides do not call back into themselves. In the other direction, each cb_
 * field, handler getter and n_ method let Java reach a subclass's managed overrides. The two
 * listener setters are also exposed as .NET events through implementor objects held by weak
 * reference. The nested DrawListener types adapt Java listener objects to managed code and managed
 * handlers to Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Drawable {



	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']"
	[global::Android.Runtime.Register ("com/facebook/fresco/animation/drawable/AnimatedDrawable2", DoNotGenerateAcw=true)]
	public class AnimatedDrawable2 : global::Android.Graphics.Drawables.Drawable, global::Android.Graphics.Drawables.IAnimatable, global::Com.Facebook.Drawable.Base.IDrawableWithCaches {
		/// <summary>
		/// FindClass stores the looked-up Java class here on first access to class_ref and reuses
		/// it afterwards, so the name lookup happens once per process rather than on every call.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base Drawable's class_ref so that method IDs in this class are resolved
		/// against the AnimatedDrawable2 Java class, not against Drawable.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/fresco/animation/drawable/AnimatedDrawable2", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own implementations the nonvirtual call branches reach. Together
		/// with ThresholdType it decides how every member below dispatches.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() with this value. They are equal only for a plain
		/// AnimatedDrawable2, and only then is normal virtual Java dispatch used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AnimatedDrawable2); }
		}

		/// <summary>
		/// The runtime uses this constructor when it wraps a Java instance that already exists.
		/// transfer says whether the wrapper takes over the incoming reference and releases it, or
		/// leaves it to the caller.
		/// </summary>
		protected AnimatedDrawable2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI ID of the no-argument Java constructor. It stays zero until the first plain
		/// AnimatedDrawable2 is built, and after that it is reused by every instance.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/constructor[@name='AnimatedDrawable2' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AnimatedDrawable2 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this object is already bound to a Java instance, so creating
			// a second one would orphan it. The constructor returns without allocating.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the instance is created from the subclass's own Java
				// peer class, looked up through GetType(). Java calls to overridden methods then
				// route back into managed code, which a plain AnimatedDrawable2 instance would not
				// do.
				if (GetType () != typeof (AnimatedDrawable2)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle binds the new Java object to this wrapper before
					// FinishCreateInstance runs. Anything that needs the managed peer during that
					// step can therefore already find it.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The plain-instance path resolves the constructor ID against class_ref once and
				// caches it in id_ctor for later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the local reference returned by StartCreateInstance to
				// the wrapper, so the wrapper keeps its own reference and the local one is
				// released.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached JNI ID of the one-argument constructor that takes an AnimationBackend. It is
		/// filled on the first plain construction through that overload.
		/// </summary>
		static IntPtr id_ctor_Lcom_facebook_fresco_animation_backend_AnimationBackend_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/constructor[@name='AnimatedDrawable2' and count(parameter)=1 and parameter[1][@type='com.facebook.fresco.animation.backend.AnimationBackend']]"
		[Register (".ctor", "(Lcom/facebook/fresco/animation/backend/AnimationBackend;)V", "")]
		public unsafe AnimatedDrawable2 (global::Com.Facebook.Fresco.Animation.Backend.IAnimationBackend p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JValue on the stack holds the backend argument for both creation steps. It
				// is valid only inside this constructor call.
				JValue* __args = stackalloc JValue [1];
				// The JValue carries p0's Java reference; a null backend is passed to Java as a
				// null reference.
				__args [0] = new JValue (p0);
				// This follows the same subclass rule as the no-argument constructor, but it
				// passes the JNI signature and the argument buffer so the peer's matching
				// constructor is chosen.
				if (GetType () != typeof (AnimatedDrawable2)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/facebook/fresco/animation/backend/AnimationBackend;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/facebook/fresco/animation/backend/AnimationBackend;)V", __args);
					return;
				}

				// The ID is resolved against the exact
				// "(Lcom/facebook/fresco/animation/backend/AnimationBackend;)V" signature.
				// Changing the parameter type in Java without changing this string makes
				// GetMethodID fail.
				if (id_ctor_Lcom_facebook_fresco_animation_backend_AnimationBackend_ == IntPtr.Zero)
					id_ctor_Lcom_facebook_fresco_animation_backend_AnimationBackend_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/facebook/fresco/animation/backend/AnimationBackend;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_facebook_fresco_animation_backend_AnimationBackend_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_facebook_fresco_animation_backend_AnimationBackend_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate that Java uses to call the managed AnimationBackend getter. It is
		/// built lazily by the handler getter below.
		/// </summary>
		static Delegate cb_getAnimationBackend;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the AnimationBackend getter names this method. The runtime
		/// calls it when it binds a managed subclass's Java peer, and it wraps
		/// n_GetAnimationBackend once and caches the result.
		/// </summary>
		static Delegate GetGetAnimationBackendHandler ()
		{
			if (cb_getAnimationBackend == null)
				cb_getAnimationBackend = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnimationBackend);
			return cb_getAnimationBackend;
		}

		/// <summary>
		/// Java calls this entry when getAnimationBackend runs on a subclass peer. It finds the
		/// existing managed object without taking over the caller's reference (DoNotTransfer) and
		/// reads the virtual property, so a managed override answers.
		/// </summary>
		static IntPtr n_GetAnimationBackend (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference that the Java caller owns, because
			// the managed backend's own reference must stay valid after the call.
			return JNIEnv.ToLocalJniHandle (__this.AnimationBackend);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Java-to-managed setAnimationBackend path.
		/// </summary>
		static Delegate cb_setAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the setter's Register attribute. It creates the n_ wrapper delegate on first
		/// request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetSetAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Handler ()
		{
			if (cb_setAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_ == null)
				cb_setAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_);
			return cb_setAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_;
		}

		/// <summary>
		/// Both incoming handles are wrapped with DoNotTransfer because JNI owns them for the
		/// duration of the call. The virtual property setter then runs, so a subclass override sees
		/// the new backend.
		/// </summary>
		static void n_SetAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Backend.IAnimationBackend p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.IAnimationBackend> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AnimationBackend = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the getter, resolved on first use.
		/// </summary>
		static IntPtr id_getAnimationBackend;
		/// <summary>
		/// Cached method ID for the setter. It is separate from the getter's because the two Java
		/// methods have different signatures.
		/// </summary>
		static IntPtr id_setAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_;
		/// <summary>
		/// A virtual property, so subclasses can override either accessor. Java reaches those
		/// overrides through the n_ callbacks above.
		/// </summary>
		public unsafe virtual global::Com.Facebook.Fresco.Animation.Backend.IAnimationBackend AnimationBackend {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='getAnimationBackend' and count(parameter)=0]"
			[Register ("getAnimationBackend", "()Lcom/facebook/fresco/animation/backend/AnimationBackend;", "GetGetAnimationBackendHandler")]
			get {
				// The ID comes from class_ref, AnimatedDrawable2's Java class, so it is valid for
				// any instance of this class or a subclass.
				if (id_getAnimationBackend == IntPtr.Zero)
					id_getAnimationBackend = JNIEnv.GetMethodID (class_ref, "getAnimationBackend", "()Lcom/facebook/fresco/animation/backend/AnimationBackend;");
				try {

					// When the runtime type is exactly AnimatedDrawable2, a normal virtual call is
					// correct. For a managed subclass a virtual call would land on the peer's
					// override, which calls back into managed code and, through base, here again
					// in an endless loop. The else branch instead calls the Java implementation on
					// ThresholdClass nonvirtually, looking the ID up on each call.
					// TransferLocalRef lets GetObject take over the returned local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.IAnimationBackend> (JNIEnv.CallObjectMethod  (Handle, id_getAnimationBackend), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Backend.IAnimationBackend> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAnimationBackend", "()Lcom/facebook/fresco/animation/backend/AnimationBackend;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='setAnimationBackend' and count(parameter)=1 and parameter[1][@type='com.facebook.fresco.animation.backend.AnimationBackend']]"
			[Register ("setAnimationBackend", "(Lcom/facebook/fresco/animation/backend/AnimationBackend;)V", "GetSetAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_Handler")]
			set {
				// Resolved once and shared by all instances, as for the getter.
				if (id_setAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_ == IntPtr.Zero)
					id_setAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_ = JNIEnv.GetMethodID (class_ref, "setAnimationBackend", "(Lcom/facebook/fresco/animation/backend/AnimationBackend;)V");
				try {
					// A one-element JValue buffer carries the new backend to Java; a null value
					// becomes a null Java reference.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// The same virtual/nonvirtual choice as the getter, for the same reason: it
					// keeps a subclass's base.AnimationBackend setter from looping back into
					// itself.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAnimationBackend_Lcom_facebook_fresco_animation_backend_AnimationBackend_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnimationBackend", "(Lcom/facebook/fresco/animation/backend/AnimationBackend;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getDroppedFrames path.
		/// </summary>
		static Delegate cb_getDroppedFrames;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetDroppedFrames. The Func type's long return matches the JNI "()J"
		/// signature.
		/// </summary>
		static Delegate GetGetDroppedFramesHandler ()
		{
			if (cb_getDroppedFrames == null)
				cb_getDroppedFrames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDroppedFrames);
			return cb_getDroppedFrames;
		}

		/// <summary>
		/// Runs when Java calls getDroppedFrames on a subclass peer. It returns the managed
		/// property's value directly, since a primitive long needs no reference handling.
		/// </summary>
		static long n_GetDroppedFrames (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DroppedFrames;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getDroppedFrames, resolved on first read.
		/// </summary>
		static IntPtr id_getDroppedFrames;
		/// <summary>
		/// A read-only virtual property whose value comes from the Java getDroppedFrames method as
		/// a 64-bit long.
		/// </summary>
		public virtual long DroppedFrames {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='getDroppedFrames' and count(parameter)=0]"
			[Register ("getDroppedFrames", "()J", "GetGetDroppedFramesHandler")]
			get {
				if (id_getDroppedFrames == IntPtr.Zero)
					id_getDroppedFrames = JNIEnv.GetMethodID (class_ref, "getDroppedFrames", "()J");
				try {

					// Uses CallLongMethod on a plain instance and CallNonvirtualLongMethod on
					// ThresholdClass for a subclass, which keeps an override calling base from
					// recursing.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getDroppedFrames);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDroppedFrames", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getFrameCount path.
		/// </summary>
		static Delegate cb_getFrameCount;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetFrameCount once; the int return corresponds to the "()I" signature.
		/// </summary>
		static Delegate GetGetFrameCountHandler ()
		{
			if (cb_getFrameCount == null)
				cb_getFrameCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameCount);
			return cb_getFrameCount;
		}

		/// <summary>
		/// Java entry for getFrameCount on a subclass peer. It returns whatever the managed
		/// FrameCount, or its override, yields.
		/// </summary>
		static int n_GetFrameCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getFrameCount.
		/// </summary>
		static IntPtr id_getFrameCount;
		/// <summary>
		/// Read-only frame count from Java as a 32-bit int. Each read is a fresh JNI call; nothing
		/// is cached on the managed side.
		/// </summary>
		public virtual int FrameCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='getFrameCount' and count(parameter)=0]"
			[Register ("getFrameCount", "()I", "GetGetFrameCountHandler")]
			get {
				if (id_getFrameCount == IntPtr.Zero)
					id_getFrameCount = JNIEnv.GetMethodID (class_ref, "getFrameCount", "()I");
				try {

					// Uses the same dispatch rule as the other members, with the int variants of
					// the JNI call helpers.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getFrameCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameCount", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed isInfiniteAnimation path.
		/// </summary>
		static Delegate cb_isInfiniteAnimation;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_IsInfiniteAnimation; the bool return corresponds to the "()Z" signature.
		/// </summary>
		static Delegate GetIsInfiniteAnimationHandler ()
		{
			if (cb_isInfiniteAnimation == null)
				cb_isInfiniteAnimation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInfiniteAnimation);
			return cb_isInfiniteAnimation;
		}

		/// <summary>
		/// Lets a managed override of IsInfiniteAnimation answer Java callers on a subclass peer.
		/// </summary>
		static bool n_IsInfiniteAnimation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInfiniteAnimation;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of isInfiniteAnimation.
		/// </summary>
		static IntPtr id_isInfiniteAnimation;
		/// <summary>
		/// Read-only flag taken from Java's isInfiniteAnimation.
		/// </summary>
		public virtual bool IsInfiniteAnimation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='isInfiniteAnimation' and count(parameter)=0]"
			[Register ("isInfiniteAnimation", "()Z", "GetIsInfiniteAnimationHandler")]
			get {
				if (id_isInfiniteAnimation == IntPtr.Zero)
					id_isInfiniteAnimation = JNIEnv.GetMethodID (class_ref, "isInfiniteAnimation", "()Z");
				try {

					// Uses the boolean JNI call variants, chosen by the same type check as the
					// other members.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isInfiniteAnimation);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInfiniteAnimation", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed isRunning path.
		/// </summary>
		static Delegate cb_isRunning;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_IsRunning for registration on a subclass peer.
		/// </summary>
		static Delegate GetIsRunningHandler ()
		{
			if (cb_isRunning == null)
				cb_isRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRunning);
			return cb_isRunning;
		}

		/// <summary>
		/// Java entry for isRunning. It forwards to the managed IsRunning, so an override answers
		/// Java callers of the IAnimatable method.
		/// </summary>
		static bool n_IsRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRunning;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of isRunning.
		/// </summary>
		static IntPtr id_isRunning;
		/// <summary>
		/// Provides the running state needed by the IAnimatable interface this class implements,
		/// together with Start and Stop.
		/// </summary>
		public virtual bool IsRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='isRunning' and count(parameter)=0]"
			[Register ("isRunning", "()Z", "GetIsRunningHandler")]
			get {
				if (id_isRunning == IntPtr.Zero)
					id_isRunning = JNIEnv.GetMethodID (class_ref, "isRunning", "()Z");
				try {

					// Reads the state from Java on every access; virtual on a plain instance,
					// nonvirtual on ThresholdClass for a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isRunning);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRunning", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getLoopCount path.
		/// </summary>
		static Delegate cb_getLoopCount;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetLoopCount; "()I" means an int result.
		/// </summary>
		static Delegate GetGetLoopCountHandler ()
		{
			if (cb_getLoopCount == null)
				cb_getLoopCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLoopCount);
			return cb_getLoopCount;
		}

		/// <summary>
		/// Forwards Java's getLoopCount call to the managed property so subclass overrides take
		/// part.
		/// </summary>
		static int n_GetLoopCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoopCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getLoopCount.
		/// </summary>
		static IntPtr id_getLoopCount;
		/// <summary>
		/// Read-only loop count as an int from Java. Its value and meaning are decided entirely on
		/// the Java side.
		/// </summary>
		public virtual int LoopCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='getLoopCount' and count(parameter)=0]"
			[Register ("getLoopCount", "()I", "GetGetLoopCountHandler")]
			get {
				if (id_getLoopCount == IntPtr.Zero)
					id_getLoopCount = JNIEnv.GetMethodID (class_ref, "getLoopCount", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLoopCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLoopCount", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getLoopDurationMs path.
		/// </summary>
		static Delegate cb_getLoopDurationMs;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetLoopDurationMs; "()J" gives a long result.
		/// </summary>
		static Delegate GetGetLoopDurationMsHandler ()
		{
			if (cb_getLoopDurationMs == null)
				cb_getLoopDurationMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLoopDurationMs);
			return cb_getLoopDurationMs;
		}

		/// <summary>
		/// Forwards Java's getLoopDurationMs call to the managed property.
		/// </summary>
		static long n_GetLoopDurationMs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoopDurationMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getLoopDurationMs.
		/// </summary>
		static IntPtr id_getLoopDurationMs;
		/// <summary>
		/// Read-only loop duration taken from Java as a long.
		/// </summary>
		public virtual long LoopDurationMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='getLoopDurationMs' and count(parameter)=0]"
			[Register ("getLoopDurationMs", "()J", "GetGetLoopDurationMsHandler")]
			get {
				if (id_getLoopDurationMs == IntPtr.Zero)
					id_getLoopDurationMs = JNIEnv.GetMethodID (class_ref, "getLoopDurationMs", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getLoopDurationMs);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLoopDurationMs", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getOpacity path.
		/// </summary>
		static Delegate cb_getOpacity;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetOpacity. Java callers on a subclass peer reach the managed Opacity
		/// through it.
		/// </summary>
		static Delegate GetGetOpacityHandler ()
		{
			if (cb_getOpacity == null)
				cb_getOpacity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOpacity);
			return cb_getOpacity;
		}

		/// <summary>
		/// Lets a managed override of Opacity answer Java code that asks the drawable for its
		/// opacity.
		/// </summary>
		static int n_GetOpacity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Opacity;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getOpacity, resolved against this class rather than Drawable.
		/// </summary>
		static IntPtr id_getOpacity;
		/// <summary>
		/// Overrides Drawable.Opacity so the value comes from AnimatedDrawable2's own getOpacity
		/// implementation rather than the base Drawable binding.
		/// </summary>
		public override int Opacity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='getOpacity' and count(parameter)=0]"
			[Register ("getOpacity", "()I", "GetGetOpacityHandler")]
			get {
				if (id_getOpacity == IntPtr.Zero)
					id_getOpacity = JNIEnv.GetMethodID (class_ref, "getOpacity", "()I");
				try {

					// For subclasses the nonvirtual call targets AnimatedDrawable2's getOpacity,
					// so base.Opacity inside an override returns this class's Java result.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getOpacity);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOpacity", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getStartTimeMs path.
		/// </summary>
		static Delegate cb_getStartTimeMs;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetStartTimeMs; "()J" gives a long result.
		/// </summary>
		static Delegate GetGetStartTimeMsHandler ()
		{
			if (cb_getStartTimeMs == null)
				cb_getStartTimeMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStartTimeMs);
			return cb_getStartTimeMs;
		}

		/// <summary>
		/// Forwards Java's getStartTimeMs call to the managed property.
		/// </summary>
		static long n_GetStartTimeMs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartTimeMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getStartTimeMs.
		/// </summary>
		static IntPtr id_getStartTimeMs;
		/// <summary>
		/// Read-only start time as a long from Java. The managed side neither stores nor converts
		/// it.
		/// </summary>
		public virtual long StartTimeMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='getStartTimeMs' and count(parameter)=0]"
			[Register ("getStartTimeMs", "()J", "GetGetStartTimeMsHandler")]
			get {
				if (id_getStartTimeMs == IntPtr.Zero)
					id_getStartTimeMs = JNIEnv.GetMethodID (class_ref, "getStartTimeMs", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getStartTimeMs);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStartTimeMs", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed draw path.
		/// </summary>
		static Delegate cb_draw_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_Draw_Landroid_graphics_Canvas_, whose Action signature carries the canvas
		/// as a raw handle.
		/// </summary>
		static Delegate GetDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_ == null)
				cb_draw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Draw_Landroid_graphics_Canvas_);
			return cb_draw_Landroid_graphics_Canvas_;
		}

		/// <summary>
		/// Java calls this while drawing a subclass peer. The canvas handle is wrapped with
		/// DoNotTransfer because the caller still owns it, and the virtual Draw then runs so a
		/// managed override can paint.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Draw (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of draw(Canvas).
		/// </summary>
		static IntPtr id_draw_Landroid_graphics_Canvas_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='draw' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("draw", "(Landroid/graphics/Canvas;)V", "GetDraw_Landroid_graphics_Canvas_Handler")]
		public override unsafe void Draw (global::Android.Graphics.Canvas p0)
		{
			if (id_draw_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_draw_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "draw", "(Landroid/graphics/Canvas;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A subclass's base.Draw reaches AnimatedDrawable2's Java draw nonvirtually
				// instead of bouncing back into the managed override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_draw_Landroid_graphics_Canvas_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "draw", "(Landroid/graphics/Canvas;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed dropCaches path.
		/// </summary>
		static Delegate cb_dropCaches;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_DropCaches; it takes no arguments beyond the JNI environment and the
		/// instance.
		/// </summary>
		static Delegate GetDropCachesHandler ()
		{
			if (cb_dropCaches == null)
				cb_dropCaches = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DropCaches);
			return cb_dropCaches;
		}

		/// <summary>
		/// Java entry for dropCaches. It runs the managed DropCaches, or its override, on the
		/// existing wrapper.
		/// </summary>
		static void n_DropCaches (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DropCaches ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of dropCaches.
		/// </summary>
		static IntPtr id_dropCaches;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='dropCaches' and count(parameter)=0]"
		[Register ("dropCaches", "()V", "GetDropCachesHandler")]
		public virtual void DropCaches ()
		{
			if (id_dropCaches == IntPtr.Zero)
				id_dropCaches = JNIEnv.GetMethodID (class_ref, "dropCaches", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_dropCaches);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dropCaches", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed jumpToFrame path.
		/// </summary>
		static Delegate cb_jumpToFrame_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_JumpToFrame_I; the int parameter corresponds to the "(I)V" signature.
		/// </summary>
		static Delegate GetJumpToFrame_IHandler ()
		{
			if (cb_jumpToFrame_I == null)
				cb_jumpToFrame_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_JumpToFrame_I);
			return cb_jumpToFrame_I;
		}

		/// <summary>
		/// Forwards Java's jumpToFrame call with its int argument unchanged to the managed method.
		/// </summary>
		static void n_JumpToFrame_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.JumpToFrame (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of jumpToFrame(int).
		/// </summary>
		static IntPtr id_jumpToFrame_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='jumpToFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("jumpToFrame", "(I)V", "GetJumpToFrame_IHandler")]
		public virtual unsafe void JumpToFrame (int p0)
		{
			if (id_jumpToFrame_I == IntPtr.Zero)
				id_jumpToFrame_I = JNIEnv.GetMethodID (class_ref, "jumpToFrame", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_jumpToFrame_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jumpToFrame", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed setAlpha path.
		/// </summary>
		static Delegate cb_setAlpha_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_SetAlpha_I for registration on subclass peers.
		/// </summary>
		static Delegate GetSetAlpha_IHandler ()
		{
			if (cb_setAlpha_I == null)
				cb_setAlpha_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAlpha_I);
			return cb_setAlpha_I;
		}

		/// <summary>
		/// Forwards Java's setAlpha call so a managed override of SetAlpha sees the value.
		/// </summary>
		static void n_SetAlpha_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlpha (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setAlpha(int).
		/// </summary>
		static IntPtr id_setAlpha_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='setAlpha' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAlpha", "(I)V", "GetSetAlpha_IHandler")]
		public override unsafe void SetAlpha (int p0)
		{
			if (id_setAlpha_I == IntPtr.Zero)
				id_setAlpha_I = JNIEnv.GetMethodID (class_ref, "setAlpha", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAlpha_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAlpha", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed setAnimationListener path.
		/// </summary>
		static Delegate cb_setAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps the n_ method that receives the listener handle from Java.
		/// </summary>
		static Delegate GetSetAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_Handler ()
		{
			if (cb_setAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_ == null)
				cb_setAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_);
			return cb_setAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_;
		}

		/// <summary>
		/// Wraps the incoming listener handle with DoNotTransfer and calls the virtual
		/// SetAnimationListener, so overrides see listener changes made from Java.
		/// </summary>
		static void n_SetAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAnimationListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setAnimationListener.
		/// </summary>
		static IntPtr id_setAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='setAnimationListener' and count(parameter)=1 and parameter[1][@type='com.facebook.fresco.animation.drawable.AnimationListener']]"
		[Register ("setAnimationListener", "(Lcom/facebook/fresco/animation/drawable/AnimationListener;)V", "GetSetAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_Handler")]
		public virtual unsafe void SetAnimationListener (global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener p0)
		{
			if (id_setAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_ == IntPtr.Zero)
				id_setAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_ = JNIEnv.GetMethodID (class_ref, "setAnimationListener", "(Lcom/facebook/fresco/animation/drawable/AnimationListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAnimationListener_Lcom_facebook_fresco_animation_drawable_AnimationListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnimationListener", "(Lcom/facebook/fresco/animation/drawable/AnimationListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed setColorFilter path.
		/// </summary>
		static Delegate cb_setColorFilter_Landroid_graphics_ColorFilter_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_SetColorFilter_Landroid_graphics_ColorFilter_.
		/// </summary>
		static Delegate GetSetColorFilter_Landroid_graphics_ColorFilter_Handler ()
		{
			if (cb_setColorFilter_Landroid_graphics_ColorFilter_ == null)
				cb_setColorFilter_Landroid_graphics_ColorFilter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetColorFilter_Landroid_graphics_ColorFilter_);
			return cb_setColorFilter_Landroid_graphics_ColorFilter_;
		}

		/// <summary>
		/// Wraps the incoming ColorFilter handle without taking it over and forwards it to the
		/// virtual SetColorFilter.
		/// </summary>
		static void n_SetColorFilter_Landroid_graphics_ColorFilter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.ColorFilter p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.ColorFilter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetColorFilter (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setColorFilter(ColorFilter).
		/// </summary>
		static IntPtr id_setColorFilter_Landroid_graphics_ColorFilter_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='setColorFilter' and count(parameter)=1 and parameter[1][@type='android.graphics.ColorFilter']]"
		[Register ("setColorFilter", "(Landroid/graphics/ColorFilter;)V", "GetSetColorFilter_Landroid_graphics_ColorFilter_Handler")]
		public override unsafe void SetColorFilter (global::Android.Graphics.ColorFilter p0)
		{
			if (id_setColorFilter_Landroid_graphics_ColorFilter_ == IntPtr.Zero)
				id_setColorFilter_Landroid_graphics_ColorFilter_ = JNIEnv.GetMethodID (class_ref, "setColorFilter", "(Landroid/graphics/ColorFilter;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setColorFilter_Landroid_graphics_ColorFilter_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setColorFilter", "(Landroid/graphics/ColorFilter;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed setDrawListener path.
		/// </summary>
		static Delegate cb_setDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps the n_ method that receives a DrawListener handle from Java.
		/// </summary>
		static Delegate GetSetDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_Handler ()
		{
			if (cb_setDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_ == null)
				cb_setDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_);
			return cb_setDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_;
		}

		/// <summary>
		/// GetObject for IDrawListener either returns an existing managed implementation or wraps a
		/// Java-only listener in IDrawListenerInvoker before the virtual setter runs.
		/// </summary>
		static void n_SetDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDrawListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setDrawListener. The '$' in the signature names the nested Java
		/// DrawListener type.
		/// </summary>
		static IntPtr id_setDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='setDrawListener' and count(parameter)=1 and parameter[1][@type='com.facebook.fresco.animation.drawable.AnimatedDrawable2.DrawListener']]"
		[Register ("setDrawListener", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2$DrawListener;)V", "GetSetDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_Handler")]
		public virtual unsafe void SetDrawListener (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener p0)
		{
			if (id_setDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_ == IntPtr.Zero)
				id_setDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_ = JNIEnv.GetMethodID (class_ref, "setDrawListener", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2$DrawListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDrawListener_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_DrawListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDrawListener", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2$DrawListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed setFrameSchedulingDelayMs path.
		/// </summary>
		static Delegate cb_setFrameSchedulingDelayMs_J;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_SetFrameSchedulingDelayMs_J; the long parameter corresponds to "(J)V".
		/// </summary>
		static Delegate GetSetFrameSchedulingDelayMs_JHandler ()
		{
			if (cb_setFrameSchedulingDelayMs_J == null)
				cb_setFrameSchedulingDelayMs_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetFrameSchedulingDelayMs_J);
			return cb_setFrameSchedulingDelayMs_J;
		}

		/// <summary>
		/// Forwards Java's setFrameSchedulingDelayMs call to the managed method.
		/// </summary>
		static void n_SetFrameSchedulingDelayMs_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFrameSchedulingDelayMs (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setFrameSchedulingDelayMs(long).
		/// </summary>
		static IntPtr id_setFrameSchedulingDelayMs_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='setFrameSchedulingDelayMs' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setFrameSchedulingDelayMs", "(J)V", "GetSetFrameSchedulingDelayMs_JHandler")]
		public virtual unsafe void SetFrameSchedulingDelayMs (long p0)
		{
			if (id_setFrameSchedulingDelayMs_J == IntPtr.Zero)
				id_setFrameSchedulingDelayMs_J = JNIEnv.GetMethodID (class_ref, "setFrameSchedulingDelayMs", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFrameSchedulingDelayMs_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFrameSchedulingDelayMs", "(J)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed setFrameSchedulingOffsetMs path.
		/// </summary>
		static Delegate cb_setFrameSchedulingOffsetMs_J;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_SetFrameSchedulingOffsetMs_J.
		/// </summary>
		static Delegate GetSetFrameSchedulingOffsetMs_JHandler ()
		{
			if (cb_setFrameSchedulingOffsetMs_J == null)
				cb_setFrameSchedulingOffsetMs_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetFrameSchedulingOffsetMs_J);
			return cb_setFrameSchedulingOffsetMs_J;
		}

		/// <summary>
		/// Forwards Java's setFrameSchedulingOffsetMs call to the managed method.
		/// </summary>
		static void n_SetFrameSchedulingOffsetMs_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFrameSchedulingOffsetMs (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setFrameSchedulingOffsetMs(long).
		/// </summary>
		static IntPtr id_setFrameSchedulingOffsetMs_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='setFrameSchedulingOffsetMs' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setFrameSchedulingOffsetMs", "(J)V", "GetSetFrameSchedulingOffsetMs_JHandler")]
		public virtual unsafe void SetFrameSchedulingOffsetMs (long p0)
		{
			if (id_setFrameSchedulingOffsetMs_J == IntPtr.Zero)
				id_setFrameSchedulingOffsetMs_J = JNIEnv.GetMethodID (class_ref, "setFrameSchedulingOffsetMs", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFrameSchedulingOffsetMs_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFrameSchedulingOffsetMs", "(J)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed start path.
		/// </summary>
		static Delegate cb_start;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_Start for registration on subclass peers.
		/// </summary>
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Java entry for start. It runs the managed Start so overrides of this IAnimatable member
		/// are honoured.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of start().
		/// </summary>
		static IntPtr id_start;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_start);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed stop path.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_Stop.
		/// </summary>
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Java entry for stop. It runs the managed Stop or its override.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of stop().
		/// </summary>
		static IntPtr id_stop;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/class[@name='AnimatedDrawable2']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stop);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Weak reference to the single IAnimationListenerImplementor shared by all five animation
		/// events. The Java side keeps the implementor through SetAnimationListener, and holding it
		/// weakly here avoids a second strong link from the drawable.
		/// </summary>
		WeakReference weak_implementor_SetAnimationListener;
		/// <summary>
		/// Exposes the listener's frame callback as a .NET event. All five animation events feed
		/// handlers into the same implementor instance.
		/// </summary>
		public event EventHandler<global::Com.Facebook.Fresco.Animation.Drawable.AnimationFrameEventArgs> AnimationFrame {
			add {
				// AddEventHandler creates the implementor through
				// __CreateIAnimationListenerImplementor and hands it to SetAnimationListener when
				// none is held, then adds the handler to its OnAnimationFrameHandler field.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
						ref weak_implementor_SetAnimationListener,
						__CreateIAnimationListenerImplementor,
						SetAnimationListener,
						(__h) => __h.OnAnimationFrameHandler += value);
			}
			remove {
					// RemoveEventHandler detaches the handler. When __IsEmpty reports that no
					// handler of any of the five events remains, it calls
					// SetAnimationListener(null) so Java stops calling the implementor.
					global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
							ref weak_implementor_SetAnimationListener,
							global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor.__IsEmpty,
							(__v) => SetAnimationListener (null),
							(__h) => __h.OnAnimationFrameHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor with AnimationFrame, so adding a repeat handler after a frame
		/// handler reuses the existing Java listener instead of replacing it.
		/// </summary>
		public event EventHandler<global::Com.Facebook.Fresco.Animation.Drawable.AnimationRepeatEventArgs> AnimationRepeat {
			add {
				// Adds to OnAnimationRepeatHandler, creating and installing the shared implementor
				// only if none is held.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
						ref weak_implementor_SetAnimationListener,
						__CreateIAnimationListenerImplementor,
						SetAnimationListener,
						(__h) => __h.OnAnimationRepeatHandler += value);
			}
			remove {
					// The listener is cleared only once every event's handler list on the
					// implementor is empty, not just this one.
					global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
							ref weak_implementor_SetAnimationListener,
							global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor.__IsEmpty,
							(__v) => SetAnimationListener (null),
							(__h) => __h.OnAnimationRepeatHandler -= value);
			}
		}

		/// <summary>
		/// Reset callbacks routed through the same shared implementor as the other animation
		/// events.
		/// </summary>
		public event EventHandler<global::Com.Facebook.Fresco.Animation.Drawable.AnimationResetEventArgs> AnimationReset {
			add {
				// Adds to OnAnimationResetHandler on the shared implementor, creating it on first
				// use.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
						ref weak_implementor_SetAnimationListener,
						__CreateIAnimationListenerImplementor,
						SetAnimationListener,
						(__h) => __h.OnAnimationResetHandler += value);
			}
			remove {
					// Removes the reset handler and clears the Java listener only if nothing else
					// is subscribed.
					global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
							ref weak_implementor_SetAnimationListener,
							global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor.__IsEmpty,
							(__v) => SetAnimationListener (null),
							(__h) => __h.OnAnimationResetHandler -= value);
			}
		}

		/// <summary>
		/// Start callbacks from the shared listener implementor.
		/// </summary>
		public event EventHandler<global::Com.Facebook.Fresco.Animation.Drawable.AnimationStartEventArgs> AnimationStart {
			add {
				// Adds to OnAnimationStartHandler on the shared implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
						ref weak_implementor_SetAnimationListener,
						__CreateIAnimationListenerImplementor,
						SetAnimationListener,
						(__h) => __h.OnAnimationStartHandler += value);
			}
			remove {
					// Removes the start handler, with the same all-empty rule for clearing the
					// Java listener.
					global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
							ref weak_implementor_SetAnimationListener,
							global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor.__IsEmpty,
							(__v) => SetAnimationListener (null),
							(__h) => __h.OnAnimationStartHandler -= value);
			}
		}

		/// <summary>
		/// Stop callbacks from the shared listener implementor.
		/// </summary>
		public event EventHandler<global::Com.Facebook.Fresco.Animation.Drawable.AnimationStopEventArgs> AnimationStop {
			add {
				// Adds to OnAnimationStopHandler on the shared implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
						ref weak_implementor_SetAnimationListener,
						__CreateIAnimationListenerImplementor,
						SetAnimationListener,
						(__h) => __h.OnAnimationStopHandler += value);
			}
			remove {
					// Removes the stop handler and clears the Java listener when all five handler
					// lists are empty.
					global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListener, global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor>(
							ref weak_implementor_SetAnimationListener,
							global::Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerImplementor.__IsEmpty,
							(__v) => SetAnimationListener (null),
							(__h) => __h.OnAnimationStopHandler -= value);
			}
		}

		/// <summary>
		/// Factory passed to AddEventHandler. It passes this drawable to the implementor, which
		/// uses it as the sender of raised events.
		/// </summary>
		IAnimationListenerImplementor __CreateIAnimationListenerImplementor ()
		{
			return new IAnimationListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the draw-listener implementor behind DrawEvent. It is separate from
		/// the animation listener's, because the two Java setters hold independent listeners.
		/// </summary>
		WeakReference weak_implementor_SetDrawListener;
		/// <summary>
		/// Exposes the Java DrawListener's onDraw callback as a .NET event carrying DrawEventArgs.
		/// </summary>
		public event EventHandler<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.DrawEventArgs> DrawEvent {
			add {
				// On first subscription it creates an IDrawListenerImplementor, installs it with
				// SetDrawListener and then appends the handler to its Handler field.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener, global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListenerImplementor>(
						ref weak_implementor_SetDrawListener,
						__CreateIDrawListenerImplementor,
						SetDrawListener,
						(__h) => __h.Handler += value);
			}
			remove {
					// Removes the handler; when IDrawListenerImplementor.__IsEmpty finds Handler
					// null, SetDrawListener(null) detaches it from Java.
					global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener, global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListenerImplementor>(
							ref weak_implementor_SetDrawListener,
							global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListenerImplementor.__IsEmpty,
							(__v) => SetDrawListener (null),
							(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for DrawEvent; it passes this drawable as the sender for raised events.
		/// </summary>
		IDrawListenerImplementor __CreateIDrawListenerImplementor ()
		{
			return new IDrawListenerImplementor (this);
		}

		/// <summary>
		/// Wraps a Java object that implements DrawListener but has no managed implementation, so
		/// managed code can call its onDraw. IDrawListener's Register attribute names this class
		/// for that purpose.
		/// </summary>
		[global::Android.Runtime.Register ("com/facebook/fresco/animation/drawable/AnimatedDrawable2$DrawListener", DoNotGenerateAcw=true)]
		internal class IDrawListenerInvoker : global::Java.Lang.Object, IDrawListener {
			/// <summary>
			/// Global reference to the wrapped object's own Java class. Method IDs are resolved
			/// against it because the object's concrete class is not known in advance.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Looked up once when the type is first initialised and used only by Validate to check
			/// that a handle really implements DrawListener.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/fresco/animation/drawable/AnimatedDrawable2$DrawListener");

			/// <summary>
			/// Returns the per-instance class reference, so ThresholdClass differs from one wrapped
			/// object to the next.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IDrawListenerInvoker); }
			}

			/// <summary>
			/// Hides Java.Lang.Object.GetObject with a typed version that returns an existing
			/// managed peer for the handle or builds a wrapper for it.
			/// </summary>
			public new static global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor's argument list, so the type check happens before
			/// any binding. A handle of another type throws InvalidCastException naming both
			/// classes.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.facebook.fresco.animation.drawable.AnimatedDrawable2.DrawListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference before base disposal and zeroes it, so a second
			/// Dispose does not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Takes a local reference to the object's class, promotes it to a global one that
			/// outlives this JNI frame, then deletes the local reference.
			/// </summary>
			public IDrawListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate used when Java calls onDraw on a peer whose listener is implemented
			/// in managed code.
			/// </summary>
			static Delegate cb_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ;
#pragma warning disable 0169
			/// <summary>
			/// Lazily wraps the n_ method. The Action's parameter list mirrors the JNI signature:
			/// two objects, an int, two booleans and seven longs.
			/// </summary>
			static Delegate GetOnDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJHandler ()
			{
				if (cb_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ == null)
					cb_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, bool, bool, long, long, long, long, long, long, long>) n_OnDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ);
				return cb_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ;
			}

			/// <summary>
			/// Converts the two object handles without taking them over and passes the int, both
			/// booleans and all seven longs through unchanged to the managed OnDraw.
			/// </summary>
			static void n_OnDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, bool p3, bool p4, long p5, long p6, long p7, long p8, long p9, long p10, long p11)
			{
				global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.IDrawListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnDraw (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than static, because class_ref belongs to each wrapped
			/// object and a method ID is resolved per class.
			/// </summary>
			IntPtr id_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ;
			/// <summary>
			/// Calls the Java listener's onDraw with all twelve arguments.
			/// </summary>
			public unsafe void OnDraw (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0, global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler p1, int p2, bool p3, bool p4, long p5, long p6, long p7, long p8, long p9, long p10, long p11)
			{
				if (id_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ == IntPtr.Zero)
					id_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;Lcom/facebook/fresco/animation/frame/FrameScheduler;IZZJJJJJJJ)V");
				// Twelve stack slots, one per argument. Their order has to match the "IZZJJJJJJJ"
				// part of the signature after the two object arguments, or Java reads wrong
				// values.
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
				// A plain virtual call is enough here, since this invoker only wraps
				// Java-implemented listeners and has no managed override to loop back into.
				JNIEnv.CallVoidMethod (Handle, id_onDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJ, __args);
			}

		}

		/// <summary>
		/// Carries the twelve onDraw arguments to DrawEvent handlers exactly as Java supplied them,
		/// each exposed read-only as P0 to P11.
		/// </summary>
		public class DrawEventArgs : global::System.EventArgs {

			/// <summary>
			/// Only stores the values; it neither validates nor copies the object arguments.
			/// </summary>
			public DrawEventArgs (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0, global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler p1, int p2, bool p3, bool p4, long p5, long p6, long p7, long p8, long p9, long p10, long p11)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
				this.p3 = p3;
				this.p4 = p4;
				this.p5 = p5;
				this.p6 = p6;
				this.p7 = p7;
				this.p8 = p8;
				this.p9 = p9;
				this.p10 = p10;
				this.p11 = p11;
			}

			/// <summary>
			/// The drawable argument. Its getter below returns the same reference that was passed
			/// in.
			/// </summary>
			global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0;
			public global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 P0 {
				get { return p0; }
			}
			/// <summary>
			/// The frame scheduler argument, stored by reference.
			/// </summary>
			global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler p1;
			public global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler P1 {
				get { return p1; }
			}
			/// <summary>
			/// The int argument, in the position of the "I" in the JNI signature.
			/// </summary>
			int p2;
			public int P2 {
				get { return p2; }
			}
			/// <summary>
			/// The first of the two boolean arguments.
			/// </summary>
			bool p3;
			public bool P3 {
				get { return p3; }
			}
			bool p4;
			public bool P4 {
				get { return p4; }
			}
			/// <summary>
			/// The first of seven long arguments. Through p11 they keep the order Java passed them.
			/// </summary>
			long p5;
			public long P5 {
				get { return p5; }
			}
			long p6;
			public long P6 {
				get { return p6; }
			}
			long p7;
			public long P7 {
				get { return p7; }
			}
			long p8;
			public long P8 {
				get { return p8; }
			}
			long p9;
			public long P9 {
				get { return p9; }
			}
			long p10;
			public long P10 {
				get { return p10; }
			}
			long p11;
			public long P11 {
				get { return p11; }
			}
		}

		/// <summary>
		/// The Java side of DrawEvent. It is registered under its own Java class name, and that
		/// Java class's onDraw calls back into the managed OnDraw below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/facebook/fresco/animation/drawable/AnimatedDrawable2_DrawListenerImplementor")]
		internal sealed class IDrawListenerImplementor : global::Java.Lang.Object, IDrawListener {
			/// <summary>
			/// The drawable given by __CreateIDrawListenerImplementor; it becomes the sender of
			/// every DrawEvent raised.
			/// </summary>
			object sender;
			
			/// <summary>
			/// Creates the Java peer through its no-argument constructor and takes over the
			/// returned local reference before storing the sender.
			/// </summary>
			public IDrawListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/facebook/fresco/animation/drawable/AnimatedDrawable2_DrawListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Multicast delegate that the DrawEvent add and remove accessors change. When it is
			/// null, the implementor has no subscribers.
			/// </summary>
			public global::System.EventHandler<global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.DrawEventArgs> Handler;

			/// <summary>
			/// Called from Java on each onDraw. It packs the twelve arguments into a DrawEventArgs
			/// and raises Handler with the drawable as sender.
			/// </summary>
			public void OnDraw (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0, global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler p1, int p2, bool p3, bool p4, long p5, long p6, long p7, long p8, long p9, long p10, long p11)
			{
				// Copying Handler to a local first means a handler removed on another thread
				// between the null check and the call cannot cause a null dereference.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2.DrawEventArgs (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11));
			}

			/// <summary>
			/// RemoveEventHandler calls this after each removal. True means the draw listener can
			/// be detached from Java.
			/// </summary>
			internal static bool __IsEmpty (IDrawListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// The managed form of the Java nested DrawListener interface. The third Register argument
		/// names IDrawListenerInvoker as the type used to wrap Java implementations.
		/// </summary>
		[global::Android.Runtime.Register ("com/facebook/fresco/animation/drawable/AnimatedDrawable2$DrawListener", "", "Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2/IDrawListenerInvoker")]
		public interface IDrawListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The connector string names the invoker's handler getter and its assembly. The
			/// runtime uses it to wire a managed implementation's onDraw to Java.
			/// </summary>
			[global::Android.Runtime.Register ("onDraw", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;Lcom/facebook/fresco/animation/frame/FrameScheduler;IZZJJJJJJJ)V", "GetOnDraw_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Lcom_facebook_fresco_animation_frame_FrameScheduler_IZZJJJJJJJHandler:Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2/IDrawListenerInvoker, Fresco.Animated.Drawable")]
			void OnDraw (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0, global::Com.Facebook.Fresco.Animation.Frame.IFrameScheduler p1, int p2, bool p3, bool p4, long p5, long p6, long p7, long p8, long p9, long p10, long p11);

		}
	}
}

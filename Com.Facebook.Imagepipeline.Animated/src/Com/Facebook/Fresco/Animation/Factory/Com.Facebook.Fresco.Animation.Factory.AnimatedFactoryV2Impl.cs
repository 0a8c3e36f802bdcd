/*
 * Wraps a Java class so managed code can call its getAnimatedDrawableFactory method, and so a
 * managed subclass can override that method and be reached from Java. Class and method handles are
 * looked up once and cached in static fields. The managed method picks a virtual or a nonvirtual
 * JNI call depending on whether the runtime type is this class or a subclass. The static handler
 * and its n_ callback route Java calls back into the managed virtual method.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Factory
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.fresco.animation.factory']/class[@name='AnimatedFactoryV2Impl']"
	[Register ("com/facebook/fresco/animation/factory/AnimatedFactoryV2Impl", DoNotGenerateAcw=true)]
	public class AnimatedFactoryV2Impl : global::Java.Lang.Object {
		/// <summary>
		/// Cache filled by JNIEnv.FindClass through the ref parameter; it stays zero until
		/// class_ref is first read.
		/// </summary>
		internal  static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the class handle, so the
				// lookup is done on the first read only.
				return JNIEnv.FindClass ("com/facebook/fresco/animation/factory/AnimatedFactoryV2Impl", ref java_class_handle);
			}
		}
		/// <summary>
		/// Used in GetAnimatedDrawableFactory to look up the method for the nonvirtual call made
		/// for subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() to tell an exact instance of this class from a managed
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AnimatedFactoryV2Impl); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the handle's reference.
		/// </summary>
		protected AnimatedFactoryV2Impl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getAnimatedDrawableFactory_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on GetAnimatedDrawableFactory names this handler; it builds the
		/// delegate on first use and returns the cached one after that.
		/// </summary>
		static Delegate GetGetAnimatedDrawableFactory_Landroid_content_Context_Handler ()
		{
			if (cb_getAnimatedDrawableFactory_Landroid_content_Context_ == null)
				cb_getAnimatedDrawableFactory_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAnimatedDrawableFactory_Landroid_content_Context_);
			return cb_getAnimatedDrawableFactory_Landroid_content_Context_;
		}

		/// <summary>
		/// Called from Java with the JNI environment, the receiver and the Context argument; it
		/// returns the result as a JNI handle.
		/// </summary>
		static IntPtr n_GetAnimatedDrawableFactory_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the incoming references belong to the JNI call, not to the
			// wrappers made here.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Fresco.Animation.Factory.AnimatedFactoryV2Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method so a managed override runs, then turns its result
			// into a local JNI reference for Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetAnimatedDrawableFactory (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache; IntPtr.Zero means not yet looked up.
		/// </summary>
		static IntPtr id_getAnimatedDrawableFactory_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.fresco.animation.factory']/class[@name='AnimatedFactoryV2Impl']/method[@name='getAnimatedDrawableFactory' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getAnimatedDrawableFactory", "(Landroid/content/Context;)Lcom/facebook/imagepipeline/drawable/DrawableFactory;", "GetGetAnimatedDrawableFactory_Landroid_content_Context_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Drawable.IDrawableFactory GetAnimatedDrawableFactory (global::Android.Content.Context p0)
		{
			if (id_getAnimatedDrawableFactory_Landroid_content_Context_ == IntPtr.Zero)
				id_getAnimatedDrawableFactory_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getAnimatedDrawableFactory", "(Landroid/content/Context;)Lcom/facebook/imagepipeline/drawable/DrawableFactory;");
			// One stack-allocated JValue, matching the method's single Context parameter.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Com.Facebook.Imagepipeline.Drawable.IDrawableFactory __ret;
			// An exact instance uses a normal virtual call. A subclass instead makes a nonvirtual
			// call to the Java implementation, which would otherwise dispatch back into the
			// managed override; that method ID is looked up on each such call.
			if (GetType () == ThresholdType)
				__ret =  global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Drawable.IDrawableFactory> (JNIEnv.CallObjectMethod (Handle, id_getAnimatedDrawableFactory_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret =  global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Drawable.IDrawableFactory> (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAnimatedDrawableFactory", "(Landroid/content/Context;)Lcom/facebook/imagepipeline/drawable/DrawableFactory;"), __args), JniHandleOwnership.TransferLocalRef);
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// it.
			return __ret;
		}

	}
}

/*
 * Connects managed code to Java objects implementing AnimatedDrawableBackendProvider in both
 * directions. Calling Get from managed code sends an AnimatedImageResult and a Rect to the Java
 * object and wraps the AnimatedDrawableBackend it returns. A Java call into a managed
 * implementation arrives at n_Get_..., which unwraps the arguments and returns the result as a
 * local reference. The constructor validates the handle and holds the object's class, which Get
 * uses for its method lookup and Dispose releases.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Animated.Impl
{
    [Register("com/facebook/imagepipeline/animated/impl/AnimatedDrawableBackendProvider", DoNotGenerateAcw = true)]
    internal class IAnimatedDrawableBackendProviderInvoker : Java.Lang.Object, IAnimatedDrawableBackendProvider
    {
        /// <summary>
        /// The interface's class, found once when the type is initialized and used only by
        /// Validate.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/facebook/imagepipeline/animated/impl/AnimatedDrawableBackendProvider");

        IntPtr class_ref;

        protected override IntPtr ThresholdClass {
            get { return this.class_ref; }
        }

        protected override System.Type ThresholdType {
            get { return typeof(IAnimatedDrawableBackendProviderInvoker); }
        }

        public static new IAnimatedDrawableBackendProvider GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject<IAnimatedDrawableBackendProvider>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Rejects any handle whose object is not an AnimatedDrawableBackendProvider, throwing
            // InvalidCastException with its real class name. This runs before the base constructor
            // stores the handle.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new System.InvalidCastException(
                    string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.facebook.imagepipeline.animated.impl.AnimatedDrawableBackendProvider"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            // Cleared after release so repeated Dispose calls do not free the same reference
            // again.
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IAnimatedDrawableBackendProviderInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // Keeps the object's concrete class as a global reference for method lookups on later
            // calls; the local reference is deleted straight away.
            var local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_;
#pragma warning disable 0169
        static Delegate GetGet_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_Handler()
        {
            // Created once and held statically, which keeps the delegate alive for as long as Java
            // may call it.
            if (cb_get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_ == null)
                cb_get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_);
            return cb_get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_;
        }

        static IntPtr n_Get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = GetObject<global::Com.Facebook.Imagepipeline.Animated.Impl.IAnimatedDrawableBackendProvider>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // All three references from Java are borrowed from the call frame, so every wrapper
            // uses DoNotTransfer. The backend from Get is returned as a new local reference.
            var p0 = GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedImageResult>(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = GetObject<global::Android.Graphics.Rect>(native_p1, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Get(p0, p1));
        }
#pragma warning restore 0169

        IntPtr id_get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_;
        public unsafe global::Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackend Get(global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedImageResult p0, global::Android.Graphics.Rect p1)
        {
            // Cached per invoker on first use. The signature string must match the Java get method
            // exactly or the lookup fails.
            if (id_get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_ == IntPtr.Zero)
                id_get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_ = JNIEnv.GetMethodID(class_ref, "get", "(Lcom/facebook/imagepipeline/animated/base/AnimatedImageResult;Landroid/graphics/Rect;)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableBackend;");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // The wrapper for the returned backend owns its local reference (TransferLocalRef).
            return GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackend>(JNIEnv.CallObjectMethod(Handle, id_get_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_, __args), JniHandleOwnership.TransferLocalRef);
        }
    }
}

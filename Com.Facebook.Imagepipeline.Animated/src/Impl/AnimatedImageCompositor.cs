/*
 * Exposes the Java AnimatedImageCompositor to managed code. A constructor creates the Java object
 * from a drawable backend and a callback, and RenderFrame forwards a frame index and target Bitmap
 * to Java. The nested ICallback declares what Java asks of the callback: a cached bitmap by index,
 * and a notice of an intermediate result. ICallbackInvoker carries those calls both ways between a
 * Java callback object and that interface. FrameNeededResult reads the four Java enum constants
 * through static fields. Class, method and field lookups happen on first use and are cached in
 * fields, so later calls skip the JNI search.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Imagepipeline.Animated.Impl
{
    [global::Android.Runtime.Register("com/facebook/imagepipeline/animated/impl/AnimatedImageCompositor", DoNotGenerateAcw = true)]
    public class AnimatedImageCompositor : global::Java.Lang.Object
    {
        // interface callback
        [global::Android.Runtime.Register("com/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$Callback", "", "Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor/ICallbackInvoker")]
        public interface ICallback : IJavaObject, IDisposable
        {
           /// <summary>
           /// The third Register argument names a handler method and invoker type that the runtime
           /// finds by name when a managed class implements this interface. That name lookup is how
           /// the Get...Handler methods in ICallbackInvoker are reached.
           /// </summary>
           [global::Android.Runtime.Register("getCachedBitmap", "(I)Lcom/facebook/common/references/CloseableReference;", "GetGetCachedBitmap_IHandler:Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor/ICallbackInvoker, Fresco.Animated.Base")]
           global::Com.Facebook.Common.References.CloseableReference
           GetCachedBitmap(int p0);

           [global::Android.Runtime.Register("onIntermediateResult", "(ILandroid/graphics/Bitmap;)V", "GetOnIntermediateResult_ILandroid_graphics_Bitmap_Handler:Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor/ICallbackInvoker, Fresco.Animated.Base")]
           void
           OnIntermediateResult(int p0, Android.Graphics.Bitmap p1);
        }

        // inner class Callback
        [global::Android.Runtime.Register("com/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$Callback", DoNotGenerateAcw = true)]
        internal class ICallbackInvoker : global::Java.Lang.Object, global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.ICallback
        {
            /// <summary>
            /// The interface's class, found once and used only by Validate. The per-object
            /// class_ref below is what method lookups use.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$Callback");

            /// <summary>
            /// This instance field hides the outer class's static class_ref inside the invoker, so
            /// lookups here use the callback object's own class.
            /// </summary>
            private IntPtr class_ref;

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (ICallbackInvoker); }
            }

            public static new global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.ICallback
            GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.ICallback> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                // Throws InvalidCastException naming the object's actual Java class when the
                // handle does not implement Callback. Since it runs as the base-constructor
                // argument, no wrapper is built for such a handle.
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.facebook.imagepipeline.animated.impl.AnimatedImageCompositor.Callback"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (class_ref);
                // Cleared so a repeated Dispose skips the delete.
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public ICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // The local reference from GetObjectClass is valid only in the current JNI frame,
                // so a global copy is kept for later method lookups and the local one is freed
                // right away.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate cb_getCachedBitmap_I;
#pragma warning disable 0169
            static Delegate GetGetCachedBitmap_IHandler ()
            {
                // Built once and held in a static field. This keeps the delegate from being
                // collected while Java can still call it, and every registration reuses the same
                // instance.
                if (cb_getCachedBitmap_I == null)
                    cb_getCachedBitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetCachedBitmap_I);
                return cb_getCachedBitmap_I;
            }

            static IntPtr n_GetCachedBitmap_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                // Java calls this with the callback object and a frame index. The peer is borrowed
                // (DoNotTransfer), and the returned CloseableReference goes back to Java as a new
                // local reference.
                return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetCachedBitmap (p0));
            }
#pragma warning restore 0169

            IntPtr id_getCachedBitmap_I;
            public unsafe global::Com.Facebook.Common.References.CloseableReference GetCachedBitmap (int p0)
            {
                // Method ID resolved once per invoker against class_ref; the one-slot JValue array
                // lives on the stack only for this call.
                if (id_getCachedBitmap_I == IntPtr.Zero)
                    id_getCachedBitmap_I = JNIEnv.GetMethodID (class_ref, "getCachedBitmap", "(I)Lcom/facebook/common/references/CloseableReference;");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // The wrapper takes ownership of the returned local reference (TransferLocalRef)
                // and is then responsible for releasing it.
                return global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.References.CloseableReference> (JNIEnv.CallObjectMethod (Handle, id_getCachedBitmap_I, __args), JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_onIntermediateResult_ILandroid_graphics_Bitmap_;
#pragma warning disable 0169
            static Delegate GetOnIntermediateResult_ILandroid_graphics_Bitmap_Handler ()
            {
                if (cb_onIntermediateResult_ILandroid_graphics_Bitmap_ == null)
                    cb_onIntermediateResult_ILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnIntermediateResult_ILandroid_graphics_Bitmap_);
                return cb_onIntermediateResult_ILandroid_graphics_Bitmap_;
            }

            static void n_OnIntermediateResult_ILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Bitmap, like the callback object, is a reference owned by the JNI call
                // frame, so its wrapper does not take ownership.
                var p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
                __this.OnIntermediateResult (p0, p1);
            }
#pragma warning restore 0169

            IntPtr id_onIntermediateResult_ILandroid_graphics_Bitmap_;
            public unsafe void OnIntermediateResult (int p0, global::Android.Graphics.Bitmap p1)
            {
                if (id_onIntermediateResult_ILandroid_graphics_Bitmap_ == IntPtr.Zero)
                    id_onIntermediateResult_ILandroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "onIntermediateResult", "(ILandroid/graphics/Bitmap;)V");
                // Slots follow Java parameter order: the int index first, then the Bitmap's
                // handle.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod (Handle, id_onIntermediateResult_ILandroid_graphics_Bitmap_, __args);
            }
        }


        // FrameNeededResult 
        [global::Android.Runtime.Register("com/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$FrameNeededResult", DoNotGenerateAcw=true)]
        public sealed class FrameNeededResult : global::Java.Lang.Enum
        {

            /// <summary>
            /// Field IDs for the four enum constants. Each is looked up on the first access of its
            /// property and shared by every later access.
            /// </summary>
            static IntPtr ABORT_jfieldId;

            static IntPtr NOT_REQUIRED_jfieldId;

            static IntPtr REQUIRED_jfieldId;

            static IntPtr SKIP_jfieldId;

            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    // Only the first access searches for the class; later ones return the
                    // reference cached in java_class_handle.
                    return JNIEnv.FindClass ("com/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$FrameNeededResult", ref java_class_handle);
                }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (FrameNeededResult); }
            }

            /// <summary>
            /// Internal, so outside code cannot build instances; the constant wrappers come from
            /// GetObject in the properties below.
            /// </summary>
            internal FrameNeededResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
        
            [global::Android.Runtime.Register("ABORT")]
            public static global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.FrameNeededResult Abort {
                get {
                        // Only the field ID is cached. Each access reads the Java static field
                        // again and wraps the returned local reference anew.
                        if (ABORT_jfieldId == IntPtr.Zero)
                            ABORT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ABORT", "Lcom/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$FrameNeededResult;");
                        return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.FrameNeededResult> (JNIEnv.GetStaticObjectField (class_ref, ABORT_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("NOT_REQUIRED")]
            public static global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.FrameNeededResult NotRequired {
                get {
                        // Same lookup-once, read-every-time pattern as Abort, for the NOT_REQUIRED
                        // constant.
                        if (NOT_REQUIRED_jfieldId == IntPtr.Zero)
                            NOT_REQUIRED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_REQUIRED", "Lcom/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$FrameNeededResult;");
                        return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.FrameNeededResult> (JNIEnv.GetStaticObjectField (class_ref, NOT_REQUIRED_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("REQUIRED")]
            public static global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.FrameNeededResult Required {
                get {
                        if (REQUIRED_jfieldId == IntPtr.Zero)
                            REQUIRED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REQUIRED", "Lcom/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$FrameNeededResult;");
                        return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.FrameNeededResult> (JNIEnv.GetStaticObjectField (class_ref, REQUIRED_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("SKIP")]
            public static global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.FrameNeededResult Skip {
                get {
                        if (SKIP_jfieldId == IntPtr.Zero)
                            SKIP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SKIP", "Lcom/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$FrameNeededResult;");
                        return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.FrameNeededResult> (JNIEnv.GetStaticObjectField (class_ref, SKIP_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
            }
        }


        // render frame
        static Delegate cb_renderFrame_ILandroid_graphics_Bitmap_;
#pragma warning disable 0169
        static Delegate GetRenderFrame_ILandroid_graphics_Bitmap_Handler ()
        {
            // Built once and cached. RenderFrame's Register attribute names this handler, which
            // lets Java call a managed subclass's override of RenderFrame.
            if (cb_renderFrame_ILandroid_graphics_Bitmap_ == null)
                cb_renderFrame_ILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_RenderFrame_ILandroid_graphics_Bitmap_);
            return cb_renderFrame_ILandroid_graphics_Bitmap_;
        }

        static void n_RenderFrame_ILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            // Resolves the managed peer and a borrowed Bitmap wrapper, then calls RenderFrame
            // virtually, so a managed override runs.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.RenderFrame (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Both IDs are static and shared by all instances. The first is cached on the first
        /// exact-type RenderFrame call, the second on the first construction of the exact base
        /// type.
        /// </summary>
        static IntPtr id_renderFrame_ILandroid_graphics_Bitmap_;
        static IntPtr id_ctor_Lcom_facebook_imagepipeline_animated_base_AnimatedDrawableBackend_Lcom_facebook_imagepipeline_animated_impl_AnimatedImageCompositor_Callback_;
        [Register (".ctor", "(Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableBackend;Lcom/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$Callback;)V", "")]
        public unsafe AnimatedImageCompositor (global::Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackend p0, global::Com.Facebook.Imagepipeline.Animated.Impl.AnimatedImageCompositor.ICallback p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already present means a Java object exists and is being wrapped, so no
            // second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableBackend;Lcom/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$Callback;)V";
            // Arguments in the Java constructor's order, backend then callback, matching the
            // signature string above.
            JValue *__args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);

            // For a managed subclass, the instance is created from the subclass's own Java class
            // by signature, so the Java object matches the managed type. The base class's cached
            // constructor ID is not used on this path.
            if (GetType () != typeof (AnimatedImageCompositor)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, __id, __args);
                return;
            }

            if (id_ctor_Lcom_facebook_imagepipeline_animated_base_AnimatedDrawableBackend_Lcom_facebook_imagepipeline_animated_impl_AnimatedImageCompositor_Callback_ == IntPtr.Zero)
                id_ctor_Lcom_facebook_imagepipeline_animated_base_AnimatedDrawableBackend_Lcom_facebook_imagepipeline_animated_impl_AnimatedImageCompositor_Callback_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableBackend;Lcom/facebook/imagepipeline/animated/impl/AnimatedImageCompositor$Callback;)V");
            // StartCreateInstance allocates the object and SetHandle binds it before
            // FinishCreateInstance runs the Java constructor. The peer is therefore already
            // attached if that constructor calls back into managed code.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_facebook_imagepipeline_animated_base_AnimatedDrawableBackend_Lcom_facebook_imagepipeline_animated_impl_AnimatedImageCompositor_Callback_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_facebook_imagepipeline_animated_base_AnimatedDrawableBackend_Lcom_facebook_imagepipeline_animated_impl_AnimatedImageCompositor_Callback_, __args);
        }
        /// <summary>
        /// Wraps an existing Java reference, owned according to transfer, without creating a Java
        /// object.
        /// </summary>
        protected AnimatedImageCompositor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/facebook/imagepipeline/animated/impl/AnimatedImageCompositor", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (AnimatedImageCompositor); }
        }

        [Register ("renderFrame", "(ILandroid/graphics/Bitmap;)V", "GetRenderFrame_ILandroid_graphics_Bitmap_Handler")]
        public virtual unsafe void RenderFrame (int p0, global::Android.Graphics.Bitmap p1)
        {
            if (id_renderFrame_ILandroid_graphics_Bitmap_ == IntPtr.Zero)
                id_renderFrame_ILandroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "renderFrame", "(ILandroid/graphics/Bitmap;)V");

            JValue *__args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            // For exactly this type, a normal virtual call is made. For a subclass, a nonvirtual
            // call on ThresholdClass reaches the Java renderFrame directly, so an override that
            // calls the base method does not loop back into itself. That path resolves its method
            // ID on every call.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_renderFrame_ILandroid_graphics_Bitmap_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "renderFrame", "(ILandroid/graphics/Bitmap;)V"), __args);
        }
    }
}

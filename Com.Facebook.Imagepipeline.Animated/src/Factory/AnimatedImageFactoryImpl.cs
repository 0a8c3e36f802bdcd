/*
 * Wraps existing Java AnimatedImageFactoryImpl objects for managed code. Its only constructor is
 * protected and takes an existing handle, so it wraps Java objects rather than creating them.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Animated.Factory
{
    [Register("com/facebook/imagepipeline/animated/factory/AnimatedImageFactoryImpl", DoNotGenerateAcw = true)]
    public class AnimatedImageFactoryImpl : Java.Lang.Object
    {
        protected AnimatedImageFactoryImpl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // The class is searched for only once, because FindClass stores the global class
                // reference in java_class_handle through the ref parameter.
                return JNIEnv.FindClass("com/facebook/imagepipeline/animated/factory/AnimatedImageFactoryImpl", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof(AnimatedImageFactoryImpl); }
        }
    }
}

/*
 * Lets managed code call a Java object that implements AnimatedImageDecoder, and lets Java call
 * back into a managed implementation. The constructor checks the handle's type, then holds the
 * object's concrete class with a global reference. Decode resolves its method ID against that
 * class, and Dispose releases it. Java-to-managed calls enter through n_Decode_JI, whose delegate
 * GetDecode_JIHandler builds once and caches.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Animated.Factory
{
    [Register("com/facebook/imagepipeline/animated/factory/AnimatedImageDecoder", DoNotGenerateAcw=true)]
    internal class IAnimatedImageDecoderInvoker : Java.Lang.Object, IAnimatedImageDecoder
    {
        /// <summary>
        /// Resolved once when the type is first used, and used only by Validate to test incoming
        /// handles.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/facebook/imagepipeline/animated/factory/AnimatedImageDecoder");

        IntPtr class_ref;

        protected override IntPtr ThresholdClass {
            get { return this.class_ref; }
        }

        protected override System.Type ThresholdType {
            get { return typeof(IAnimatedImageDecoderInvoker); }
        }

        public static new IAnimatedImageDecoder GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject<IAnimatedImageDecoder>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Validate runs as the base-constructor argument, so a handle of the wrong type throws
            // InvalidCastException before any wrapper takes it.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new System.InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.facebook.imagepipeline.animated.factory.AnimatedImageDecoder"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            // Zeroing after release means a second Dispose call does not delete the same global
            // reference twice.
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IAnimatedImageDecoderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass yields this object's runtime class, which may be a subclass. The
            // global reference keeps it valid beyond the current JNI frame, and the local one is
            // dropped at once.
            var local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_decode_JI;
    #pragma warning disable 0169
        static Delegate GetDecode_JIHandler ()
        {
            if (cb_decode_JI == null)
                cb_decode_JI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int, IntPtr>) n_Decode_JI);
            return cb_decode_JI;
        }

        static IntPtr n_Decode_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
        {
            // native__this is borrowed from the JNI call, hence DoNotTransfer. The decoded image
            // goes back to Java as a new local reference.
            global::Com.Facebook.Imagepipeline.Animated.Factory.IAnimatedImageDecoder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Factory.IAnimatedImageDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Decode (p0, p1));
        }
    #pragma warning restore 0169

        IntPtr id_decode_JI;
        public unsafe global::Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImage Decode (long p0, int p1)
        {
            // Looked up once per invoker against its own class_ref and reused on later calls; the
            // two JValue slots follow the Java (long, int) order.
            if (id_decode_JI == IntPtr.Zero)
                id_decode_JI = JNIEnv.GetMethodID (class_ref, "decode", "(JI)Lcom/facebook/imagepipeline/animated/base/AnimatedImage;");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImage> (JNIEnv.CallObjectMethod  (Handle, id_decode_JI, __args), JniHandleOwnership.TransferLocalRef);
        }
    }

}

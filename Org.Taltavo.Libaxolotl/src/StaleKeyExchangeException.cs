/*
 * Wraps a Java exception class as a Java.Lang.Throwable, so it can be created from C# or wrapped
 * when it comes from Java. The no-argument constructor attaches a new Java instance, and uses the
 * subclass's Java class when the runtime type derives from this one.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='StaleKeyExchangeException']"
    [global::Android.Runtime.Register("org/taltavo/libaxolotl/StaleKeyExchangeException", DoNotGenerateAcw = true)]
    public class StaleKeyExchangeException : global::Java.Lang.Throwable
    {
        /// <summary>
        /// Class reference cached by FindClass on the first read of class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("org/taltavo/libaxolotl/StaleKeyExchangeException", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(StaleKeyExchangeException); }
        }

        /// <summary>
        /// Wraps an existing Java throwable instead of creating one.
        /// </summary>
        protected StaleKeyExchangeException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        static IntPtr id_ctor;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='StaleKeyExchangeException']/constructor[@name='StaleKeyExchangeException' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public StaleKeyExchangeException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creation is skipped when a Java object is already attached.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Subclass path: there are no arguments, so only the empty signature is passed.
                if (GetType () != typeof (StaleKeyExchangeException)) {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Throwable)this).Handle,
                        "()V");
                    return;
                }

                // No-argument constructor ID, cached after the first direct construction.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object attached above.
                JNIEnv.FinishCreateInstance (((global::Java.Lang.Throwable)this).Handle, class_ref, id_ctor);
            } finally {
            }
        }

    }
}

using System;
using Android.Runtime;

namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnPageChange$Callback
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnPageChange$Callback", DoNotGenerateAcw=true)]
    public sealed class OnPageChangeCallback : global::Java.Lang.Enum
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("butterknife/OnPageChange$Callback", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (OnPageChangeCallback); }
        }

        internal OnPageChangeCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}

using System;
using Android.Runtime;

namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnTextChanged$Callback
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnTextChanged$Callback", DoNotGenerateAcw=true)]
    public sealed class OnTextChangedCallback : global::Java.Lang.Enum
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("butterknife/OnTextChanged$Callback", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (OnTextChangedCallback); }
        }

        internal OnTextChangedCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}

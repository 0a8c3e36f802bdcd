using System;
using Android.Runtime;

namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnItemSelected$Callback
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnItemSelected$Callback", DoNotGenerateAcw=true)]
    public sealed class OnItemSelectedCallback : global::Java.Lang.Enum
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("butterknife/OnItemSelected$Callback", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (OnItemSelectedCallback); }
        }

        internal OnItemSelectedCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}

using System;
using Android.Runtime;

namespace Butterknife.Internal
{
    /// <java-name>
    /// butterknife/internal/Finder
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/internal/Finder", DoNotGenerateAcw=true)]
    public sealed class Finder : global::Java.Lang.Enum
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("butterknife/internal/Finder", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Finder); }
        }

        internal Finder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}

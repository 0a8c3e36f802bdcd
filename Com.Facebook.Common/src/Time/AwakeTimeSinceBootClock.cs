/*
 * Wraps a Java clock object so managed code can read its `now` value as a long through JNI, and
 * lets managed subclasses override that value for Java callers. Instances come only from the
 * static Get, because the one constructor here just adopts an existing Java handle. Get and Now
 * both resolve the Java class through class_ref and cache their method IDs in static fields on
 * first use. Java callbacks enter through GetNowHandler and n_Now, which route back into the
 * managed Now.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Facebook.Common.Time
{
    [global::Android.Runtime.Register ("com/facebook/common/time/AwakeTimeSinceBootClock", DoNotGenerateAcw=true)]
    public class AwakeTimeSinceBootClock : Java.Lang.Object, IMonotonicClock
    {

        /// <summary>
        /// Holds the class reference that class_ref fills on its first lookup, so later reads reuse
        /// it instead of searching again.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
            return JNIEnv.FindClass ("com/facebook/common/time/AwakeTimeSinceBootClock", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (AwakeTimeSinceBootClock); }
        }

        protected AwakeTimeSinceBootClock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

		static IntPtr id_get;
		[global::Android.Runtime.Register ("get", "()Lcom/facebook/common/time/AwakeTimeSinceBootClock;", "")]
		public unsafe static global::Com.Facebook.Common.Time.AwakeTimeSinceBootClock Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetStaticMethodID (class_ref, "get", "()Lcom/facebook/common/time/AwakeTimeSinceBootClock;");
			// TransferLocalRef hands the returned local reference to the wrapper so it is released
			// there. A null Java result becomes null.
			global::Com.Facebook.Common.Time.AwakeTimeSinceBootClock __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Time.AwakeTimeSinceBootClock> (JNIEnv.CallStaticObjectMethod  (class_ref, id_get), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_now;
#pragma warning disable 0169
		static Delegate GetNowHandler ()
		{
			if (cb_now == null)
				cb_now = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Now);
			return cb_now;
		}

		static long n_Now (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Common.Time.AwakeTimeSinceBootClock __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Time.AwakeTimeSinceBootClock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Now ();
		}
#pragma warning restore 0169

		static IntPtr id_now;
		[global::Android.Runtime.Register ("now", "()J", "GetNowHandler")]
		public unsafe virtual long Now ()
		{
			if (id_now == IntPtr.Zero)
				id_now = JNIEnv.GetMethodID (class_ref, "now", "()J");
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_now);
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "now", "()J"));
		}

	}
}

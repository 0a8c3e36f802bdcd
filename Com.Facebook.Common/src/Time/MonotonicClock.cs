/*
 * Declares the managed view of a Java monotonic clock interface, with one Now method returning a
 * long, and the invoker used to wrap Java objects that implement it. Construction validates the
 * handle against the interface class, then pins the object's runtime class with a global reference
 * that Dispose releases. Now looks up its method ID on that class once per instance and calls it
 * directly, with no override dispatch.
 */
using System;
using Android.Runtime;
using Java.Lang;


namespace Com.Facebook.Common.Time {
	[global::Android.Runtime.Register ("com/facebook/common/time/MonotonicClock", "", "Com.Facebook.Common.Time.IMonotonicClockInvoker")]
	public partial interface IMonotonicClock : IJavaObject {

		[global::Android.Runtime.Register ("now", "()J", "GetNowHandler:Com.Facebook.Common.Time.IMonotonicClockInvoker, Fresco.Core")]
		long Now ();
	}

	[global::Android.Runtime.Register ("com/facebook/common/time/MonotonicClock", DoNotGenerateAcw=true)]
	internal class IMonotonicClockInvoker : Java.Lang.Object, IMonotonicClock {
		/// <summary>
		/// Loaded once when the type initializes and used only by Validate as the interface to test
		/// handles against.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/common/time/MonotonicClock");
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMonotonicClockInvoker); }
		}

		public static IMonotonicClock GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMonotonicClock> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.common.time.MonotonicClock"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMonotonicClockInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The runtime class is kept rather than the interface, because the wrapped object may
			// be of any implementing class.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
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
			global::Com.Facebook.Common.Time.IMonotonicClock __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Time.IMonotonicClock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Now ();
		}
#pragma warning restore 0169

		/// <summary>
		/// This is per instance rather than static, because each invoker may wrap a different
		/// implementing class and method IDs belong to a class.
		/// </summary>
		IntPtr id_now;
		public unsafe long Now ()
		{
			if (id_now == IntPtr.Zero)
				id_now = JNIEnv.GetMethodID (class_ref, "now", "()J");
			return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_now);
		}

	}
}

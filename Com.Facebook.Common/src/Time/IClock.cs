/*
 * Declares the managed view of a Java clock interface, with a single Now method returning a long,
 * and an invoker that wraps any Java object implementing it. The invoker checks the object's class
 * when it is constructed and keeps a global reference to that object's actual class. It looks up
 * `now` on that class the first time Now is called and caches the ID per instance.
 */
using System;
using Android.Runtime;
using Java.Lang;


namespace Com.Facebook.Common.Time {
	[global::Android.Runtime.Register ("com/facebook/common/time/Clock", "", "Com.Facebook.Common.Time.IClockInvoker")]
	public partial interface IClock : IJavaObject {

		[global::Android.Runtime.Register ("now", "()J", "GetNowHandler:Com.Facebook.Common.Time.IClockInvoker, Fresco.Core")]
		long Now ();
	}

	[global::Android.Runtime.Register ("com/facebook/common/time/Clock", DoNotGenerateAcw=true)]
	internal class IClockInvoker : Java.Lang.Object, IClock {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/common/time/Clock");
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IClockInvoker); }
		}

		public static IClock GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IClock> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This runs before the base constructor stores the handle, so a wrong object is
			// rejected, with its Java class name in the message, before any wrapper state exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.common.time.Clock"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a repeated Dispose skip the delete instead of freeing
			// the same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClockInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped once it has been promoted, so only the global one
			// stays alive until Dispose releases it.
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
			global::Com.Facebook.Common.Time.IClock __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Time.IClock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Now ();
		}
#pragma warning restore 0169

		IntPtr id_now;
		public unsafe long Now ()
		{
			if (id_now == IntPtr.Zero)
				id_now = JNIEnv.GetMethodID (class_ref, "now", "()J");
			return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_now);
		}

	}
}

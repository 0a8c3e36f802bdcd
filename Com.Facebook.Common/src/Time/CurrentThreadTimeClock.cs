/*
 * Binds a Java clock class so managed code can create it, read its `now` value as a long, and
 * subclass it with a managed override that Java callers reach through GetNowHandler and n_Now. The
 * public constructor builds either the plain Java object or, for a managed subclass, that
 * subclass's own Java peer. Now then chooses virtual or nonvirtual dispatch by comparing the
 * runtime type with ThresholdType. Clock and ClockConsts expose only the MAX_TIME constant, whose
 * value equals long.MaxValue.
 */
using System;
using Android.Runtime;
using Java.Lang;


namespace Com.Facebook.Common.Time {
	[global::Android.Runtime.Register ("com/facebook/common/time/CurrentThreadTimeClock", DoNotGenerateAcw=true)]
	public class CurrentThreadTimeClock : Java.Lang.Object, IClock {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/common/time/CurrentThreadTimeClock", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CurrentThreadTimeClock); }
		}

		protected CurrentThreadTimeClock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public CurrentThreadTimeClock () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer already exists for this object, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Managed subclasses need an instance of their own Java peer type, not the base class,
			// so that Java virtual calls reach their overrides.
			if (GetType () != typeof (CurrentThreadTimeClock)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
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
			global::Com.Facebook.Common.Time.CurrentThreadTimeClock __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Time.CurrentThreadTimeClock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Now ();
		}
#pragma warning restore 0169

		static IntPtr id_now;
		[global::Android.Runtime.Register ("now", "()J", "GetNowHandler")]
		public virtual long Now ()
		{
			if (id_now == IntPtr.Zero)
				id_now = JNIEnv.GetMethodID (class_ref, "now", "()J");
			// Example: a subclass whose Now returns base.Now() + 1 lands in the else branch. A
			// virtual call there would re-enter the override through n_Now and recurse forever, so
			// the Java implementation is called nonvirtually instead.
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_now);
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "now", "()J"));
		}

		public static class InterfaceConsts {

			[global::Android.Runtime.Register ("MAX_TIME")]
			public const long MaxTime = 9223372036854775807L;
		}
	}

	[global::Android.Runtime.Register ("com/facebook/common/time/Clock", DoNotGenerateAcw=true)]
	public abstract class Clock : Java.Lang.Object {

		[global::Android.Runtime.Register ("MAX_TIME")]
		public const long MaxTime = 9223372036854775807L;

		internal Clock ()
		{
		}
	}

	/// <summary>Obsolete. Use <see cref="Clock" /> instead. This  will be removed in a future release.</summary>
	[global::System.Obsolete("Use the 'Clock' type. This type will be removed in a future release.")]
	[global::Android.Runtime.Register ("com/facebook/common/time/Clock", DoNotGenerateAcw=true)]
	public abstract class ClockConsts : Clock {
		ClockConsts () {}
	}
}

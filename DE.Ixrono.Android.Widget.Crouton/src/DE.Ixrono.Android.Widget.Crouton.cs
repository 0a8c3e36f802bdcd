/*
 * Exposes a Java configuration class and its nested builder to C# through JNI. Each member
 * resolves its Java class, field or method ID once, caches it in a static field, and then reads,
 * writes or invokes the Java counterpart on the wrapped handle. The static Default property reads
 * and writes a Java static field. Builder wraps a Java builder whose setters each return a builder
 * wrapper, so calls can be chained before Build yields a Configuration wrapper. Each overridable
 * builder method is paired with a static callback and a handler getter, named in its Register
 * attribute, so Java can reach a managed subclass override.
 */
using System;
using Android.Runtime;

namespace DE.Ixrono.Android.Widget.Crouton {
	[global::Android.Runtime.Register ("de/ixrono/android/widget/crouton/Configuration", DoNotGenerateAcw=true)]
	public class Configuration : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for the Java static DEFAULT field; zero means it has not been looked
		/// up yet, and the getter and setter share it.
		/// </summary>
		static IntPtr DEFAULT_jfieldId;

		/// <summary>
		/// These constants copy the Java fields named in each Register attribute; as C# consts
		/// their values are compiled into callers, so a change on the Java side is not seen by
		/// already compiled code.
		/// </summary>
		[global::Android.Runtime.Register ("DURATION_INFINITE")]
		public const int DurationInfinite = -1;

		[global::Android.Runtime.Register ("DURATION_LONG")]
		public const int DurationLong = 5000;

		[global::Android.Runtime.Register ("DURATION_SHORT")]
		public const int DurationShort = 3000;
		/// <summary>
		/// Holds the Java class reference that FindClass in class_ref fills on first use and reuses
		/// on later calls.
		/// </summary>
		internal static IntPtr java_class_handle;


		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether the wrapper takes over the
		/// given reference or leaves it to the caller.
		/// </summary>
		protected Configuration (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("DEFAULT")]
		public static global::DE.Ixrono.Android.Widget.Crouton.Configuration Default {
			get {
				// Resolve the field ID once; the type signature must match the Java field's
				// declared type or the lookup fails.
				if (DEFAULT_jfieldId == IntPtr.Zero)
					DEFAULT_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "DEFAULT", "Lde/ixrono/android/widget/crouton/Configuration;");
				IntPtr __ret = global::Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, DEFAULT_jfieldId);
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// the returned wrapper, which then owns it.
				return global::Java.Lang.Object.GetObject<global::DE.Ixrono.Android.Widget.Crouton.Configuration> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DEFAULT_jfieldId == IntPtr.Zero)
					DEFAULT_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "DEFAULT", "Lde/ixrono/android/widget/crouton/Configuration;");
				// Convert the managed wrapper to a JNI local reference that SetStaticField can
				// accept.
				IntPtr __ext = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				global::Android.Runtime.JNIEnv.SetStaticField (class_ref, DEFAULT_jfieldId, __ext);
				// The Java static field keeps its own reference to the object, so the temporary
				// local reference is released here rather than left to pile up.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__ext);
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("de/ixrono/android/widget/crouton/Configuration", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Configuration); }
		}

		/// <summary>
		/// Wraps the Java nested builder class; it keeps its own class handle cache, separate from
		/// the outer class.
		/// </summary>
		[global::Android.Runtime.Register ("de/ixrono/android/widget/crouton/Configuration$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			internal static IntPtr java_class_handle;

			protected Builder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("de/ixrono/android/widget/crouton/Configuration$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Build and the setters compare GetType() against ThresholdType to choose between
			/// virtual and nonvirtual Java dispatch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Cached method ID of the no-argument Java constructor, looked up only for an exact
			/// Builder.
			/// </summary>
			static IntPtr id_ctor;
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle already set means the Java object exists and this wrapper is only being
				// attached to it, so no new Java instance is made.
				if (Handle != IntPtr.Zero)
					return;

				// For a managed subclass, the Java object is created from the subclass type so
				// that Java calls reach its overrides; using the base constructor ID would build a
				// plain Java builder instead.
				if (GetType () != typeof (Builder)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation is split in two: the object is allocated and the handle bound first,
				// then the Java constructor runs with the handle already attached.
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of build, created once by GetBuildHandler.
			/// </summary>
			static Delegate cb_build;
			static IntPtr id_build;
			[global::Android.Runtime.Register ("build", "()Lde/ixrono/android/widget/crouton/Configuration;", "GetBuildHandler")]
			public virtual unsafe global::DE.Ixrono.Android.Widget.Crouton.Configuration Build ()
			{
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lde/ixrono/android/widget/crouton/Configuration;");
				try {

					// An exact Builder calls build virtually on the Java object; a managed
					// subclass calling this base method uses a nonvirtual call to the Java class's
					// own build, because a virtual call would be routed back into the subclass
					// override and recurse.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lde/ixrono/android/widget/crouton/Configuration;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Named by the Register attribute on Build; the runtime calls it to get the delegate
			/// it registers for the Java method, and caching in cb_build reuses one delegate for
			/// every call.
			/// </summary>
			private static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer: the this reference belongs to the Java caller, so the wrapper
				// must neither take nor release it.
				global::DE.Ixrono.Android.Widget.Crouton.Configuration.Builder __this = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Build may be overridden here; its result goes back to Java as a new local
				// reference.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			static Delegate cb_setDuration_I;
#pragma warning disable 0169
			/// <summary>
			/// Same handler pattern as GetBuildHandler, but the delegate also takes the int
			/// argument passed from Java.
			/// </summary>
			static Delegate GetSetDuration_IHandler ()
			{
				if (cb_setDuration_I == null)
					cb_setDuration_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDuration_I);
				return cb_setDuration_I;
			}

			static IntPtr n_SetDuration_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::DE.Ixrono.Android.Widget.Crouton.Configuration.Builder __this = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetDuration (p0));
			}
#pragma warning restore 0169

			static IntPtr id_setDuration_I;
			[global::Android.Runtime.Register ("setDuration", "(I)Lde/ixrono/android/widget/crouton/Configuration$Builder;", "GetSetDuration_IHandler")]
			public virtual unsafe global::DE.Ixrono.Android.Widget.Crouton.Configuration.Builder SetDuration (int p0)
			{
				if (id_setDuration_I == IntPtr.Zero)
					id_setDuration_I = JNIEnv.GetMethodID (class_ref, "setDuration", "(I)Lde/ixrono/android/widget/crouton/Configuration$Builder;");
				try {
					// The single int argument travels in a one-element JValue array on the stack,
					// which only needs to live for the duration of the JNI call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// p0 is passed through without any check here, so values such as
					// DurationInfinite (-1) or DurationLong (5000) reach Java unchanged; dispatch
					// follows the same rule as Build.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setDuration_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDuration", "(I)Lde/ixrono/android/widget/crouton/Configuration$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setInAnimation_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter named in the Register attribute on SetInAnimation, following the same
			/// caching pattern as the other handlers.
			/// </summary>
			static Delegate GetSetInAnimation_IHandler ()
			{
				if (cb_setInAnimation_I == null)
					cb_setInAnimation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetInAnimation_I);
				return cb_setInAnimation_I;
			}

			static IntPtr n_SetInAnimation_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::DE.Ixrono.Android.Widget.Crouton.Configuration.Builder __this = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetInAnimation (p0));
			}
#pragma warning restore 0169

			static IntPtr id_setInAnimation_I;
			[global::Android.Runtime.Register ("setInAnimation", "(I)Lde/ixrono/android/widget/crouton/Configuration$Builder;", "GetSetInAnimation_IHandler")]
			public virtual unsafe global::DE.Ixrono.Android.Widget.Crouton.Configuration.Builder SetInAnimation (int p0)
			{
				if (id_setInAnimation_I == IntPtr.Zero)
					id_setInAnimation_I = JNIEnv.GetMethodID (class_ref, "setInAnimation", "(I)Lde/ixrono/android/widget/crouton/Configuration$Builder;");
				try {
					// Argument marshalling matches SetDuration; only the Java method name and
					// cached ID differ.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setInAnimation_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInAnimation", "(I)Lde/ixrono/android/widget/crouton/Configuration$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setOutAnimation_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter for setOutAnimation callbacks from Java into a managed override.
			/// </summary>
			static Delegate GetSetOutAnimation_IHandler ()
			{
				if (cb_setOutAnimation_I == null)
					cb_setOutAnimation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetOutAnimation_I);
				return cb_setOutAnimation_I;
			}

			static IntPtr n_SetOutAnimation_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::DE.Ixrono.Android.Widget.Crouton.Configuration.Builder __this = global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetOutAnimation (p0));
			}
#pragma warning restore 0169

			static IntPtr id_setOutAnimation_I;
			[global::Android.Runtime.Register ("setOutAnimation", "(I)Lde/ixrono/android/widget/crouton/Configuration$Builder;", "GetSetOutAnimation_IHandler")]
			public virtual unsafe global::DE.Ixrono.Android.Widget.Crouton.Configuration.Builder SetOutAnimation (int p0)
			{
				// The method ID is cached in its own static on first call; the nonvirtual branch
				// below looks the ID up against ThresholdClass instead.
				if (id_setOutAnimation_I == IntPtr.Zero)
					id_setOutAnimation_I = JNIEnv.GetMethodID (class_ref, "setOutAnimation", "(I)Lde/ixrono/android/widget/crouton/Configuration$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setOutAnimation_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<DE.Ixrono.Android.Widget.Crouton.Configuration.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOutAnimation", "(I)Lde/ixrono/android/widget/crouton/Configuration$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}

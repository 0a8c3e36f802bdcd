/*
 * Lets managed code call a Java object implementing LifecycleCallback through JNI, and lets Java
 * reach managed implementations. The constructor checks the handle's type and keeps a global
 * reference to its class. OnDisplayed and OnRemoved look up their Java method on first use and
 * invoke it on the handle. The static n_ methods go the other way: they resolve the managed object
 * behind a Java handle and call its method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DE.Ixrono.Android.Widget.Crouton {
	[global::Android.Runtime.Register ("de/ixrono/android/widget/crouton/LifecycleCallback", DoNotGenerateAcw=true)]
	internal class ILifecycleCallbackInvoker : global::Java.Lang.Object, ILifecycleCallback {
		/// <summary>
		/// Found once per type and used by Validate to reject handles of other classes.
		/// </summary>
		static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("de/ixrono/android/widget/crouton/LifecycleCallback");
		IntPtr class_ref;

		/// <summary>
		/// Validate runs before the base constructor, so a wrong handle throws InvalidCastException
		/// before any wrapper exists. The class is promoted to a global reference because the local
		/// one is only valid in the current native frame.
		/// </summary>
		public ILifecycleCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		public static ILifecycleCallback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILifecycleCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "de.ixrono.android.widget.crouton.LifecycleCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion stops a repeated Dispose from freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ILifecycleCallbackInvoker); }
		}



#pragma warning disable 0649

		static Delegate cb_onDisplayed;
		static Delegate GetOnDisplayedHandler ()
		{
			// The delegate is built once and cached in a static field, so every registration
			// shares it.
			if (cb_onDisplayed == null)
				cb_onDisplayed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDisplayed);
			return cb_onDisplayed;
		}

		static void n_OnDisplayed (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the reference with the Java caller.
			global::DE.Ixrono.Android.Widget.Crouton.ILifecycleCallback __this = global::Java.Lang.Object.GetObject<global::DE.Ixrono.Android.Widget.Crouton.ILifecycleCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDisplayed ();
		}
#pragma warning restore 0649

		IntPtr id_onDisplayed;
		public void OnDisplayed ()
		{
			// The method ID is cached per instance. The JNI signature "()V" means no arguments and
			// a void return.
			if (id_onDisplayed == IntPtr.Zero)
				id_onDisplayed = JNIEnv.GetMethodID (class_ref, "onDisplayed", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onDisplayed);
		}

#pragma warning disable 0649

		static Delegate cb_onRemoved;
		static Delegate GetOnRemovedHandler ()
		{
			if (cb_onRemoved == null)
				cb_onRemoved = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRemoved);
			return cb_onRemoved;
		}

		static void n_OnRemoved (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Ixrono.Android.Widget.Crouton.ILifecycleCallback __this = global::Java.Lang.Object.GetObject<global::DE.Ixrono.Android.Widget.Crouton.ILifecycleCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRemoved ();
		}
#pragma warning restore 0649

		IntPtr id_onRemoved;
		public void OnRemoved ()
		{
			if (id_onRemoved == IntPtr.Zero)
				id_onRemoved = JNIEnv.GetMethodID (class_ref, "onRemoved", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onRemoved);
		}

	}
}

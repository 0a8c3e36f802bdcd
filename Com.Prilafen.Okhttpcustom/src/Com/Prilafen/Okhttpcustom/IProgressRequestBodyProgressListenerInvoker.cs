/*
 * Bridges the progress listener between Java and .NET in both directions. The invoker wraps a Java
 * object that implements the listener: it checks the object's class when constructed, then calls
 * its transferred method through a JNI method ID that it caches. GetTransferred_DHandler and
 * n_Transferred_D carry a call that starts in Java to the .NET object behind the handle. The
 * implementor is an object Java can see that turns each transferred call into a call to Handler,
 * passing the stored sender and the value wrapped in ProgressRequestBodyProgressEventArgs.
 */
using System;
using Android.Runtime;

namespace Com.Prilafen.Okhttpcustom {
		[global::Android.Runtime.Register ("com/prilafen/okhttpcustom/ProgressRequestBodyProgressListener", DoNotGenerateAcw=true)]
	internal class IProgressRequestBodyProgressListenerInvoker : global::Java.Lang.Object, global::Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListener {
		/// <summary>
		/// Created by GetTransferred_DHandler on the first request and reused after that; the
		/// interface's Register attribute names that handler.
		/// </summary>
		static Delegate cb_transferred_D;
		/// <summary>
		/// Looked up once when the type is initialized; in this class only Validate uses it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/prilafen/okhttpcustom/ProgressRequestBodyProgressListener");
		/// <summary>
		/// Global reference to the wrapped object's runtime class. This instance owns it,
		/// Transferred resolves its method ID against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public static Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose Java object does not implement the listener fails here with
			// InvalidCastException, rather than later at the first method call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.prilafen.okhttpcustom.ProgressRequestBodyProgressListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted before base disposal and then zeroed, so a second
			// Dispose does not delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IProgressRequestBodyProgressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is set by the base constructor. GetObjectClass returns a local reference,
			// which is turned into a global one so it outlives the current JNI frame, and the
			// local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IProgressRequestBodyProgressListenerInvoker); }
		}

		static Delegate GetTransferred_DHandler ()
		{
			if (cb_transferred_D == null)
				cb_transferred_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_Transferred_D);
			return cb_transferred_D;
		}

		static void n_Transferred_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			// DoNotTransfer is used because the handle belongs to the incoming JNI call, so the
			// wrapper must not take ownership of it.
			global::Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListener __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Transferred (p0);
		}
#pragma warning disable 169
		/// <summary>
		/// Resolved on the first Transferred call and cached for each instance.
		/// </summary>
		IntPtr id_transferred_D;
#pragma warning restore 169

		public void Transferred (double p0)
		{
			if (id_transferred_D == IntPtr.Zero)
				id_transferred_D = JNIEnv.GetMethodID (class_ref, "transferred", "(D)V");
			JNIEnv.CallVoidMethod  (Handle, id_transferred_D, new JValue (p0));
		}
	}

	public class ProgressRequestBodyProgressEventArgs : global::System.EventArgs {

		public ProgressRequestBodyProgressEventArgs (double p0)
		{
			this.p0 = p0;
		}
		double p0;
		public double P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/prilafen/okhttpcustom/ProgressRequestBodyProgressListenerImplementor")]
	internal sealed class IProgressRequestBodyProgressListenerImplementor : global::Java.Lang.Object, global::Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListener {
		/// <summary>
		/// Passed as the sender argument each time Handler is invoked.
		/// </summary>
		object sender;

		public IProgressRequestBodyProgressListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/prilafen/okhttpcustom/ProgressRequestBodyProgressListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// A public field rather than an event, so assigning to it replaces any earlier handler.
		/// </summary>
		public EventHandler<ProgressRequestBodyProgressEventArgs> Handler;

		public void Transferred (double p0)
		{
			// The field is copied first, so a concurrent change cannot null it between the check
			// and the call. When no handler is set, the value is dropped.
			EventHandler<ProgressRequestBodyProgressEventArgs> __h = Handler;
			if (__h != null)
				__h (sender,  new ProgressRequestBodyProgressEventArgs (p0));
		}
		/// <summary>
		/// True when no handler is attached.
		/// </summary>
		internal static bool __IsEmpty (IProgressRequestBodyProgressListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}

/*
 * Binds a Java VideoDialog built from an Activity, a Bundle and a listener, and lets .NET code
 * show it and take part in the listener's onCompressed call. Show calls into Java, and a managed
 * subclass that overrides show is reached back from Java through GetShowHandler and n_Show. The
 * listener crosses the boundary both ways: IOnCompressedListenerInvoker lets .NET call a Java
 * object implementing the interface, while n_OnCompressed and IOnCompressedListenerImplementor
 * carry Java's onCompressed into .NET, the latter raising its Handler with a CompressedEventArgs
 * that holds the Bundle.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Prilafen.Videodialog
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prilafen.videodialog']/class[@name='VideoDialog']"
	[global::Android.Runtime.Register ("com/prilafen/videodialog/VideoDialog", DoNotGenerateAcw=true)]
	public class VideoDialog : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/prilafen/videodialog/VideoDialog", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VideoDialog); }
		}

		protected VideoDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_app_Activity_Landroid_os_Bundle_Lcom_prilafen_videodialog_VideoDialog_OnCompressedListener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prilafen.videodialog']/class[@name='VideoDialog']/constructor[@name='VideoDialog' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.os.Bundle'] and parameter[3][@type='com.prilafen.videodialog.VideoDialog.OnCompressedListener']]"
		[Register (".ctor", "(Landroid/app/Activity;Landroid/os/Bundle;Lcom/prilafen/videodialog/VideoDialog$OnCompressedListener;)V", "")]
		public unsafe VideoDialog (global::Android.App.Activity context, global::Android.OS.Bundle bundle, global::Com.Prilafen.Videodialog.VideoDialog.IOnCompressedListener listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, for instance when Java
			// created it, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (bundle);
				__args [2] = new JValue (listener);
				// A managed subclass is created through its own Java peer type with the same three
				// arguments, so overrides such as Show can be reached from Java.
				if (GetType () != typeof (VideoDialog)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;Landroid/os/Bundle;Lcom/prilafen/videodialog/VideoDialog$OnCompressedListener;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The second step runs the Java constructor after the handle is bound, so a
					// callback made during construction finds this managed object.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;Landroid/os/Bundle;Lcom/prilafen/videodialog/VideoDialog$OnCompressedListener;)V", __args);
					return;
				}

				if (id_ctor_Landroid_app_Activity_Landroid_os_Bundle_Lcom_prilafen_videodialog_VideoDialog_OnCompressedListener_ == IntPtr.Zero)
					id_ctor_Landroid_app_Activity_Landroid_os_Bundle_Lcom_prilafen_videodialog_VideoDialog_OnCompressedListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;Landroid/os/Bundle;Lcom/prilafen/videodialog/VideoDialog$OnCompressedListener;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Landroid_os_Bundle_Lcom_prilafen_videodialog_VideoDialog_OnCompressedListener_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Landroid_os_Bundle_Lcom_prilafen_videodialog_VideoDialog_OnCompressedListener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// The delegate is kept in a static so the same instance serves every registration and
		/// stays referenced while native code can call it.
		/// </summary>
		static Delegate cb_show;
#pragma warning disable 0169
		static Delegate GetShowHandler ()
		{
			if (cb_show == null)
				cb_show = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Show);
			return cb_show;
		}

		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			// The reference passed into a native callback belongs to the calling JNI frame, so the
			// wrapper is looked up with DoNotTransfer and does not release it.
			global::Com.Prilafen.Videodialog.VideoDialog __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.VideoDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show ();
		}
#pragma warning restore 0169

		static IntPtr id_show;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prilafen.videodialog']/class[@name='VideoDialog']/method[@name='show' and count(parameter)=0]"
		[Register ("show", "()V", "GetShowHandler")]
		public virtual void Show ()
		{
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetMethodID (class_ref, "show", "()V");
			// When a managed subclass overrides Show and calls base.Show(), the else branch makes
			// a nonvirtual call to the Java show. A virtual call would dispatch back through
			// n_Show into the override and loop.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_show);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "()V"));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.prilafen.videodialog']/interface[@name='VideoDialog.OnCompressedListener']"
		[Register ("com/prilafen/videodialog/VideoDialog$OnCompressedListener", "", "Com.Prilafen.Videodialog.VideoDialog/IOnCompressedListenerInvoker")]
		public interface IOnCompressedListener : IJavaObject, IDisposable {
			
			/// <summary>
			/// The third Register argument tells the runtime which static method, on which type in
			/// which assembly, supplies the native callback for onCompressed when a managed class
			/// implements this interface.
			/// </summary>
			[Register ("onCompressed", "(Landroid/os/Bundle;)V", "GetOnCompressed_Landroid_os_Bundle_Handler:Com.Prilafen.Videodialog.VideoDialog/IOnCompressedListenerInvoker, VideoCompressor")]
			void OnCompressed (global::Android.OS.Bundle p0);

		}
		[global::Android.Runtime.Register ("com/prilafen/videodialog/VideoDialog$OnCompressedListener", DoNotGenerateAcw=true)]
		internal class IOnCompressedListenerInvoker : global::Java.Lang.Object, IOnCompressedListener {

			/// <summary>
			/// This interface reference is static and is used only by Validate to check that a
			/// handle implements the interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/prilafen/videodialog/VideoDialog$OnCompressedListener");

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnCompressedListenerInvoker); }
			}

			/// <summary>
			/// This instance field holds a global reference to the wrapped object's concrete class,
			/// and the per-instance method ID is resolved against it.
			/// </summary>
			IntPtr class_ref;

			public static IOnCompressedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnCompressedListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Validate runs in the base-constructor argument, before any wrapper state exists,
				// and throws InvalidCastException naming the actual Java class if the handle does
				// not implement the interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.prilafen.videodialog.VideoDialog.OnCompressedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is deleted once and then zeroed, so a second Dispose does
				// not delete it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			public IOnCompressedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it outlives the current JNI frame, and the local reference is then dropped.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onCompressed_Landroid_os_Bundle_;
#pragma warning disable 0169
			static Delegate GetOnCompressed_Landroid_os_Bundle_Handler ()
			{
				if (cb_onCompressed_Landroid_os_Bundle_ == null)
					cb_onCompressed_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCompressed_Landroid_os_Bundle_);
				return cb_onCompressed_Landroid_os_Bundle_;
			}

			static void n_OnCompressed_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Prilafen.Videodialog.VideoDialog.IOnCompressedListener __this = global::Java.Lang.Object.GetObject<global::Com.Prilafen.Videodialog.VideoDialog.IOnCompressedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Bundle reference also belongs to the calling frame, so it is wrapped with
				// DoNotTransfer.
				global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnCompressed (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The ID is cached per instance rather than in a static because class_ref can be a
			/// different concrete class for each wrapped object.
			/// </summary>
			IntPtr id_onCompressed_Landroid_os_Bundle_;
			public unsafe void OnCompressed (global::Android.OS.Bundle p0)
			{
				if (id_onCompressed_Landroid_os_Bundle_ == IntPtr.Zero)
					id_onCompressed_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onCompressed", "(Landroid/os/Bundle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// CallVoidMethod dispatches virtually, so the wrapped Java object's own
				// onCompressed runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCompressed_Landroid_os_Bundle_, __args);
			}

		}
		/// <summary>
		/// Carries the Bundle from onCompressed to .NET event handlers through the read-only P0
		/// property.
		/// </summary>
		public class CompressedEventArgs : global::System.EventArgs {
			public CompressedEventArgs (global::Android.OS.Bundle p0) : base ()
			{
				this.p0 = p0;
			}

			global::Android.OS.Bundle p0;
			public global::Android.OS.Bundle P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/prilafen/videodialog/VideoDialog_OnCompressedListenerImplementor")]
		internal sealed class IOnCompressedListenerImplementor : global::Java.Lang.Object, IOnCompressedListener {
			object sender;

			/// <summary>
			/// The Java peer is created by its class name before the body runs, and sender is
			/// stored so each raised event reports it.
			/// </summary>
			public IOnCompressedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/prilafen/videodialog/VideoDialog_OnCompressedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public EventHandler<CompressedEventArgs> Handler;

			public void OnCompressed (global::Android.OS.Bundle p0)
			{
				// Copying Handler to a local first means a handler removed between the null check
				// and the call cannot cause a null invocation.
				EventHandler<CompressedEventArgs> handler = this.Handler;
				if (handler != null)
					handler (this.sender, new CompressedEventArgs (p0));
			}

			internal static bool __IsEmpty (IOnCompressedListenerImplementor value)
			{
				// This returns true when no handler is subscribed.
				return value.Handler == null;
			}
		}
	}
}

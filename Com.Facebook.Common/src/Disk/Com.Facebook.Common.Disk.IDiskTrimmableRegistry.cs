/*
 * Lets managed code call a Java object that implements DiskTrimmableRegistry when only the
 * interface is known, and lets Java calls reach a managed implementation. Each invoker first
 * checks that the handle is an instance of the Java interface. It then keeps a global reference to
 * the object's own class and resolves the registerDiskTrimmable and unregisterDiskTrimmable method
 * IDs against it on first use. The n_ methods are the entry points that Java reaches through the
 * delegates built by the Get…Handler methods. They wrap the raw handles and forward to the
 * interface methods. Dispose releases the global class reference.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Disk {
	[global::Android.Runtime.RegisterAttribute ("com/facebook/common/disk/DiskTrimmableRegistry", DoNotGenerateAcw=true)]
	internal class IDiskTrimmableRegistryInvoker : global::Java.Lang.Object, IDiskTrimmableRegistry {

		/// <summary>
		/// The Java interface class is looked up once, when the type is initialized, and Validate
		/// checks every incoming handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/common/disk/DiskTrimmableRegistry");

		/// <summary>
		/// Per-instance global reference to the wrapped object's runtime class; the method IDs
		/// below are resolved against it.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDiskTrimmableRegistryInvoker); }
		}

		public static new IDiskTrimmableRegistry GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDiskTrimmableRegistry> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base constructor argument, so a handle whose object does
			// not implement the interface throws before the base wrapper ever takes it. The
			// message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.common.disk.DiskTrimmableRegistry"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is deleted and then zeroed before base.Dispose, so a second Dispose
			// sees zero and does not delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDiskTrimmableRegistryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame,
			// so it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on the first request and cached; JNINativeWrapper.CreateDelegate
		/// wraps the n_ method so it can be invoked from Java.
		/// </summary>
		static Delegate GetRegisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_Handler ()
		{
			if (cb_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ == null)
				cb_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_);
			return cb_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
		}

		static void n_RegisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are wrapped with DoNotTransfer, so the Java caller keeps ownership of
			// its references and the wrappers do not release them.
			global::Com.Facebook.Common.Disk.IDiskTrimmableRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Disk.IDiskTrimmableRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Common.Disk.IDiskTrimmable p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Disk.IDiskTrimmable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDiskTrimmable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This is an instance field, unlike the static IDs in other wrappers, because it is
		/// resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
		public unsafe void RegisterDiskTrimmable (global::Com.Facebook.Common.Disk.IDiskTrimmable p0)
		{
			if (id_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ == IntPtr.Zero)
				id_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ = JNIEnv.GetMethodID (class_ref, "registerDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The call is virtual on Handle, so Java dispatches to the wrapped object's own
			// implementation.
			JNIEnv.CallVoidMethod  (Handle, id_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_, __args);
		}

		static Delegate cb_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
#pragma warning disable 0169
		static Delegate GetUnregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_Handler ()
		{
			if (cb_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ == null)
				cb_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_);
			return cb_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
		}

		/// <summary>
		/// Mirrors the register entry point: it wraps the registry and the argument without taking
		/// ownership and forwards to UnregisterDiskTrimmable.
		/// </summary>
		static void n_UnregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Common.Disk.IDiskTrimmableRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Disk.IDiskTrimmableRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Common.Disk.IDiskTrimmable p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Disk.IDiskTrimmable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterDiskTrimmable (p0);
		}
#pragma warning restore 0169

		IntPtr id_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
		public unsafe void UnregisterDiskTrimmable (global::Com.Facebook.Common.Disk.IDiskTrimmable p0)
		{
			// This lookup is also per instance and happens on the first call only.
			if (id_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ == IntPtr.Zero)
				id_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ = JNIEnv.GetMethodID (class_ref, "unregisterDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_, __args);
		}
	}
}

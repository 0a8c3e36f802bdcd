/*
 * Wraps a Java class that implements DiskTrimmableRegistry and exposes it both ways. The Instance
 * property calls the Java static getInstance and wraps the local reference it returns.
 * RegisterDiskTrimmable and UnregisterDiskTrimmable forward to Java. When the object is a managed
 * subclass, they call the Java method of this class non-virtually, so a managed override that
 * calls base does not loop back into itself. The n_ handlers, reached through the cached
 * delegates, let Java calls arrive at those virtual methods and so at any managed override.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Disk {
	[global::Android.Runtime.Register ("com/facebook/common/disk/NoOpDiskTrimmableRegistry", DoNotGenerateAcw=true)]
	public class NoOpDiskTrimmableRegistry : global::Java.Lang.Object, global::Com.Facebook.Common.Disk.IDiskTrimmableRegistry {

		/// <summary>
		/// The class reference is cached on the first read of class_ref; the static method IDs
		/// below are resolved against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/common/disk/NoOpDiskTrimmableRegistry", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NoOpDiskTrimmableRegistry); }
		}

		protected NoOpDiskTrimmableRegistry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getInstance;
		public static unsafe global::Com.Facebook.Common.Disk.NoOpDiskTrimmableRegistry Instance {
			[Register ("getInstance", "()Lcom/facebook/common/disk/NoOpDiskTrimmableRegistry;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/facebook/common/disk/NoOpDiskTrimmableRegistry;");
				// The static Java call returns a local reference, and TransferLocalRef hands it to
				// the returned wrapper, which then owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Disk.NoOpDiskTrimmableRegistry> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
#pragma warning disable 0169
		static Delegate GetRegisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_Handler ()
		{
			if (cb_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ == null)
				cb_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_);
			return cb_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
		}

		/// <summary>
		/// Java reaches this through the registered handler. The registry and the argument are
		/// wrapped without taking ownership, and the call goes through the virtual method, so a
		/// managed override runs.
		/// </summary>
		static void n_RegisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Common.Disk.NoOpDiskTrimmableRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Disk.NoOpDiskTrimmableRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Common.Disk.IDiskTrimmable p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Disk.IDiskTrimmable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDiskTrimmable (p0);
		}
#pragma warning restore 0169

		static IntPtr id_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
		[Register ("registerDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V", "GetRegisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_Handler")]
		public virtual unsafe void RegisterDiskTrimmable (global::Com.Facebook.Common.Disk.IDiskTrimmable p0)
		{
			// The cached ID is resolved against this class and is used only on the virtual path
			// below.
			if (id_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ == IntPtr.Zero)
				id_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ = JNIEnv.GetMethodID (class_ref, "registerDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Example: on a plain NoOpDiskTrimmableRegistry, GetType equals ThresholdType, so the
			// call is virtual. On a managed subclass that overrides this method and calls base, a
			// virtual call would reach the subclass's Java peer, which routes back into the
			// managed override. The else branch therefore calls this class's own Java method
			// directly. Its method ID is looked up on every such call, not cached.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_registerDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V"), __args);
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
		/// Same shape as the register entry point, forwarding to UnregisterDiskTrimmable on the
		/// wrapped registry.
		/// </summary>
		static void n_UnregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Common.Disk.NoOpDiskTrimmableRegistry __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Disk.NoOpDiskTrimmableRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Common.Disk.IDiskTrimmable p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Disk.IDiskTrimmable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterDiskTrimmable (p0);
		}
#pragma warning restore 0169

		static IntPtr id_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_;
		[Register ("unregisterDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V", "GetUnregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_Handler")]
		public virtual unsafe void UnregisterDiskTrimmable (global::Com.Facebook.Common.Disk.IDiskTrimmable p0)
		{
			if (id_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ == IntPtr.Zero)
				id_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_ = JNIEnv.GetMethodID (class_ref, "unregisterDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The same dispatch rule applies as in RegisterDiskTrimmable: virtual for this exact
			// type, and non-virtual on ThresholdClass for managed subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_unregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V"), __args);
		}
	}
}

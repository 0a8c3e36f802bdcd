/*
 * Binds the Java interface DiskTrimmableRegistry, whose two void methods each take a single
 * IDiskTrimmable.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Disk
{

	/// <java-name>com/facebook/common/disk/DiskTrimmableRegistry</java-name>
	[Register ("com/facebook/common/disk/DiskTrimmableRegistry", "", "Com.Facebook.Common.Disk.IDiskTrimmableRegistryInvoker")]
	public partial interface IDiskTrimmableRegistry : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The argument is the bound IDiskTrimmable, so a C# trimmable passed here must also be a
		/// Java object that JNI can reach.
		/// </summary>
		[Register ("registerDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V", "GetRegisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_Handler:Com.Facebook.Common.Disk.IDiskTrimmableRegistryInvoker, Fresco.Core")]
		void RegisterDiskTrimmable (global::Com.Facebook.Common.Disk.IDiskTrimmable p0);

		/// <summary>
		/// Has the same JNI signature as registerDiskTrimmable, so only the Java method name
		/// selects between the two.
		/// </summary>
		[Register ("unregisterDiskTrimmable", "(Lcom/facebook/common/disk/DiskTrimmable;)V", "GetUnregisterDiskTrimmable_Lcom_facebook_common_disk_DiskTrimmable_Handler:Com.Facebook.Common.Disk.IDiskTrimmableRegistryInvoker, Fresco.Core")]
		void UnregisterDiskTrimmable (global::Com.Facebook.Common.Disk.IDiskTrimmable p0);

	}
}

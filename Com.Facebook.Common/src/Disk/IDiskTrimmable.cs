/*
 * Binds the Java interface DiskTrimmable, which has two parameterless void methods, each routed
 * through IDiskTrimmableInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Disk
{

	/// <java-name>com/facebook/common/disk/DiskTrimmable</java-name>
	[Register ("com/facebook/common/disk/DiskTrimmable", "", "Com.Facebook.Common.Disk.IDiskTrimmableInvoker")]
	public partial interface IDiskTrimmable : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// Signature ()V means no arguments and no result, so any effect shows only through the
		/// implementation's side effects.
		/// </summary>
		[Register ("trimToMinimum", "()V", "GetTrimToMinimumHandler:Com.Facebook.Common.Disk.IDiskTrimmableInvoker, Fresco.Core")]
		void TrimToMinimum ();

		[Register ("trimToNothing", "()V", "GetTrimToNothingHandler:Com.Facebook.Common.Disk.IDiskTrimmableInvoker, Fresco.Core")]
		void TrimToNothing ();

	}
}

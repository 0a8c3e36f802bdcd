/*
 * Binds the Java interface MemoryTrimmableRegistry, whose two void methods each take a single
 * IMemoryTrimmable, the interface bound in this same namespace.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Memory
{

	/// <java-name>com/facebook/common/memory/MemoryTrimmableRegistry</java-name>
	[Register ("com/facebook/common/memory/MemoryTrimmableRegistry", "", "Com.Facebook.Common.Memory.IMemoryTrimmableRegistryInvoker")]
	public partial interface IMemoryTrimmableRegistry : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The argument crosses JNI as the Java MemoryTrimmable type, so a C# implementation must
		/// be a Java.Lang.Object subclass to be passed.
		/// </summary>
		[Register ("registerMemoryTrimmable", "(Lcom/facebook/common/memory/MemoryTrimmable;)V", "GetRegisterMemoryTrimmable_Lcom_facebook_common_memory_MemoryTrimmable_Handler:Com.Facebook.Common.Memory.IMemoryTrimmableRegistryInvoker, Fresco.Core")]
		void RegisterMemoryTrimmable (global::Com.Facebook.Common.Memory.IMemoryTrimmable p0);

		/// <summary>
		/// Shares the JNI signature of registerMemoryTrimmable, so the Java method name alone
		/// selects between them.
		/// </summary>
		[Register ("unregisterMemoryTrimmable", "(Lcom/facebook/common/memory/MemoryTrimmable;)V", "GetUnregisterMemoryTrimmable_Lcom_facebook_common_memory_MemoryTrimmable_Handler:Com.Facebook.Common.Memory.IMemoryTrimmableRegistryInvoker, Fresco.Core")]
		void UnregisterMemoryTrimmable (global::Com.Facebook.Common.Memory.IMemoryTrimmable p0);

	}
}

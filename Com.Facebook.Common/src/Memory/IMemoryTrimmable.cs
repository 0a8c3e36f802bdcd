/*
 * Binds the Java interface MemoryTrimmable, whose single void method receives a MemoryTrimType
 * value.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Memory
{

	/// <java-name>com/facebook/common/memory/MemoryTrimmable</java-name>
	[Register ("com/facebook/common/memory/MemoryTrimmable", "", "Com.Facebook.Common.Memory.IMemoryTrimmableInvoker")]
	public partial interface IMemoryTrimmable : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The JNI signature passes MemoryTrimType as an object reference (L...;), not as a
		/// primitive int.
		/// </summary>
		[Register ("trim", "(Lcom/facebook/common/memory/MemoryTrimType;)V", "GetTrim_Lcom_facebook_common_memory_MemoryTrimType_Handler:Com.Facebook.Common.Memory.IMemoryTrimmableInvoker, Fresco.Core")]
		void Trim (global::Com.Facebook.Common.Memory.MemoryTrimType p0);

	}
}

/*
 * Binds the Java interface PooledByteBuffer on top of Java.IO.ICloseable. It exposes a closed
 * flag, a native pointer value read as a long, single-byte and bulk reads, and a size.
 */
using System;
using Android.Runtime;
using Java.IO;

namespace Com.Facebook.Common.Memory
{

	/// <java-name>com/facebook/common/memory/PooledByteBuffer</java-name>
	[Register ("com/facebook/common/memory/PooledByteBuffer", "", "Com.Facebook.Common.Memory.IPooledByteBufferInvoker")]
	public partial interface IPooledByteBuffer : ICloseable
	{

		bool IsClosed {
			[Register ("isClosed", "()Z", "GetIsClosedHandler:Com.Facebook.Common.Memory.IPooledByteBufferInvoker, Fresco.Core")]
			get;
		}

		/// <summary>
		/// getNativePtr returns a Java long (J), surfaced as a C# long.
		/// </summary>
		long NativePtr {
			[Register ("getNativePtr", "()J", "GetGetNativePtrHandler:Com.Facebook.Common.Memory.IPooledByteBufferInvoker, Fresco.Core")]
			get;
		}

		/// <summary>
		/// ICloseable also declares a Close with the same ()V shape, so an implementing class needs
		/// only one Close.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler:Com.Facebook.Common.Memory.IPooledByteBufferInvoker, Fresco.Core")]
		void Close ();

		/// <summary>
		/// A Java byte is signed, so the single-byte read returns sbyte, and byte values 0x80 to
		/// 0xFF come back as -128 to -1.
		/// </summary>
		[Register ("read", "(I)B", "GetRead_IHandler:Com.Facebook.Common.Memory.IPooledByteBufferInvoker, Fresco.Core")]
		sbyte Read (int p0);

		/// <summary>
		/// Signature (I[BII)V takes an int, a byte array and two ints; the C# byte[] maps to the
		/// Java byte[] parameter.
		/// </summary>
		[Register ("read", "(I[BII)V", "GetRead_IarrayBIIHandler:Com.Facebook.Common.Memory.IPooledByteBufferInvoker, Fresco.Core")]
		void Read (int p0, byte[] p1, int p2, int p3);

		[Register ("size", "()I", "GetSizeHandler:Com.Facebook.Common.Memory.IPooledByteBufferInvoker, Fresco.Core")]
		int Size ();
	}
}

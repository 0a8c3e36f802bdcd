/*
 * Binds the Java interface PooledByteBufferFactory. Its newByteBuffer overloads return
 * IPooledByteBuffer from a byte array, from an int, or from an input stream with or without an
 * int, and its newOutputStream overloads return PooledByteBufferOutputStream with or without an
 * int. Overloads share Java names and are told apart by JNI signature, and each has its own
 * handler on IPooledByteBufferFactoryInvoker.
 */
using System;
using Android.Runtime;
using Java.IO;

namespace Com.Facebook.Common.Memory
{

	/// <java-name>com/facebook/common/memory/PooledByteBufferFactory</java-name>
	[Register ("com/facebook/common/memory/PooledByteBufferFactory", "", "Com.Facebook.Common.Memory.IPooledByteBufferFactoryInvoker")]
	public partial interface IPooledByteBufferFactory : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The C# byte[] maps to the Java byte[] parameter in signature ([B).
		/// </summary>
		[Register ("newByteBuffer", "([B)Lcom/facebook/common/memory/PooledByteBuffer;", "GetNewByteBuffer_arrayBHandler:Com.Facebook.Common.Memory.IPooledByteBufferFactoryInvoker, Fresco.Core")]
		global::Com.Facebook.Common.Memory.IPooledByteBuffer NewByteBuffer (byte[] p0);

		[Register ("newByteBuffer", "(I)Lcom/facebook/common/memory/PooledByteBuffer;", "GetNewByteBuffer_IHandler:Com.Facebook.Common.Memory.IPooledByteBufferFactoryInvoker, Fresco.Core")]
		global::Com.Facebook.Common.Memory.IPooledByteBuffer NewByteBuffer (int p0);

		/// <summary>
		/// The Java InputStream parameter is exposed as System.IO.Stream, and the binding layer
		/// converts between the two at the call boundary.
		/// </summary>
		[Register ("newByteBuffer", "(Ljava/io/InputStream;)Lcom/facebook/common/memory/PooledByteBuffer;", "GetNewByteBuffer_Ljava_io_InputStream_Handler:Com.Facebook.Common.Memory.IPooledByteBufferFactoryInvoker, Fresco.Core")]
		global::Com.Facebook.Common.Memory.IPooledByteBuffer NewByteBuffer (global::System.IO.Stream p0);

		/// <summary>
		/// Adds an int after the stream, giving signature (Ljava/io/InputStream;I); the int-only
		/// overload above is a separate method with signature (I).
		/// </summary>
		[Register ("newByteBuffer", "(Ljava/io/InputStream;I)Lcom/facebook/common/memory/PooledByteBuffer;", "GetNewByteBuffer_Ljava_io_InputStream_IHandler:Com.Facebook.Common.Memory.IPooledByteBufferFactoryInvoker, Fresco.Core")]
		global::Com.Facebook.Common.Memory.IPooledByteBuffer NewByteBuffer (global::System.IO.Stream p0, int p1);

		/// <summary>
		/// Returns the concrete PooledByteBufferOutputStream class rather than an interface, so an
		/// implementation must return that type or a subclass.
		/// </summary>
		[Register ("newOutputStream", "()Lcom/facebook/common/memory/PooledByteBufferOutputStream;", "GetNewOutputStreamHandler:Com.Facebook.Common.Memory.IPooledByteBufferFactoryInvoker, Fresco.Core")]
		global::Com.Facebook.Common.Memory.PooledByteBufferOutputStream NewOutputStream ();

		/// <summary>
		/// Also takes an int, matching the int-taking newByteBuffer overload in shape.
		/// </summary>
		[Register ("newOutputStream", "(I)Lcom/facebook/common/memory/PooledByteBufferOutputStream;", "GetNewOutputStream_IHandler:Com.Facebook.Common.Memory.IPooledByteBufferFactoryInvoker, Fresco.Core")]
		global::Com.Facebook.Common.Memory.PooledByteBufferOutputStream NewOutputStream (int p0);

	}
}

// Stand-in for the Android host: java.io, java.net, java.nio and java.util types, as plain managed classes.
using System;
using Android.Runtime;

namespace Java.IO
{
	public interface ISerializable : IJavaObject { }
	public interface ICloseable : IJavaObject { void Close (); }
	public interface IObjectInput : IJavaObject { }
	public interface IObjectOutput : IJavaObject { }
	public interface IExternalizable : ISerializable
	{
		void ReadExternal (IObjectInput input);
		void WriteExternal (IObjectOutput output);
	}

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object, ISerializable
	{
		public File (string path) { Path = path; }
		public string Path { get; }
		public string AbsolutePath { get { return System.IO.Path.GetFullPath (Path); } }
		public string Parent { get { return System.IO.Path.GetDirectoryName (AbsolutePath); } }
	}

	[Register ("java/io/FileDescriptor", DoNotGenerateAcw = true)]
	public sealed partial class FileDescriptor : Java.Lang.Object
	{
	}
}

namespace Java.Net
{
	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public sealed class URL : Java.Lang.Object
	{
		public string Spec { get; }
		public override string ToString () { return Spec; }
	}
}

namespace Java.Nio
{
	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
	public abstract class ByteBuffer : Java.Lang.Object
	{
		protected ByteBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Util.Concurrent
{
	public interface IExecutor : IJavaObject { }
	public interface IFuture : IJavaObject { }
	public interface IScheduledExecutorService : IExecutor { }
}

namespace Java.Lang
{
	public interface IIterable : IJavaObject { }

	[Register ("java/lang/StringBuilder", DoNotGenerateAcw = true)]
	public sealed class StringBuilder : Object, ICharSequence
	{
		readonly System.Text.StringBuilder value = new System.Text.StringBuilder ();
		public int Length () { return value.Length; }
		public char CharAt (int index) { return value [index]; }
		public override string ToString () { return value.ToString (); }
	}
}

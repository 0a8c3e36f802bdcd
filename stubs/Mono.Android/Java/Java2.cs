// Stand-in for the Android host: java.io file streams and the Android exception base, as plain
// managed classes over the machine's files.
using System;
using System.Threading.Tasks;
using Android.Runtime;

namespace Java.IO
{
	public sealed partial class FileDescriptor
	{
		/// <summary>The file this descriptor is open on.</summary>
		internal string Path;
	}

	[Register ("java/io/FileInputStream", DoNotGenerateAcw = true)]
	public class FileInputStream : InputStream
	{
		readonly System.IO.Stream stream;
		public FileInputStream (string name) { stream = System.IO.File.OpenRead (name); }
		public FileInputStream (FileDescriptor fdObj) : this (fdObj.Path) { }
		public override int Read () { return stream.ReadByte (); }
		public override int Read (byte[] b, int off, int len) { int n = stream.Read (b, off, len); return n == 0 && len > 0 ? -1 : n; }
		public Task<int> ReadAsync (byte[] b, int off, int len) { return Task.Run (() => Read (b, off, len)); }
		public override void Close () { stream.Dispose (); }
		protected override void Dispose (bool disposing) { if (disposing) stream.Dispose (); base.Dispose (disposing); }
	}
}

namespace Android.Util
{
	[Register ("android/util/AndroidException", DoNotGenerateAcw = true)]
	public class AndroidException : Java.Lang.Exception
	{
		public AndroidException () { }
		public AndroidException (string name) : base (name) { }
	}
}

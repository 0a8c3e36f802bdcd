using System;
using System.IO;
using Android.Content;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// Temporary files that carry a picture message's body between the app and the phone's
	/// messaging service: the app writes a message to send (or an acknowledgement) into one and
	/// hands over its content uri, or hands over an empty one for a download to be written into.
	/// A pointer lives until Close, which deletes its file. The messaging service opens a body
	/// through this provider.
	/// </summary>
	[ContentProvider(new[] { Authority }, GrantUriPermissions = true)]
	public class MmsBodyProvider : ContentProvider
	{
		public const string Authority = "prilafen.framework.text.android.mmsbody";

		public override bool OnCreate()
		{
			return true;
		}

		public override global::Android.OS.ParcelFileDescriptor OpenFile(global::Android.Net.Uri uri, string mode)
		{
			return global::Android.OS.ParcelFileDescriptor.Open(new Java.IO.File(new Pointer(Context, uri).FilePath),
				mode == "r" ? global::Android.OS.ParcelFileMode.ReadOnly : global::Android.OS.ParcelFileMode.ReadWrite);
		}

		private static string GetFolder(Context context)
		{
			var folder = Path.Combine(context.CacheDir.Path, "mms");
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// A new, empty body with a name of its own.
		/// </summary>
		public static Pointer MakeTemporaryPointer(Context context)
		{
			var uri = global::Android.Net.Uri.Parse("content://" + Authority + "/" + Guid.NewGuid().ToString("N"));
			var pointer = new Pointer(context, uri);
			File.WriteAllBytes(pointer.FilePath, new byte[0]);
			return pointer;
		}

		public class Pointer
		{
			/// <summary>
			/// The body a content uri of this provider names, e.g. one kept in a sent intent.
			/// </summary>
			public Pointer(Context context, global::Android.Net.Uri uri)
			{
				Uri = uri;
				FilePath = Path.Combine(GetFolder(context), Path.GetFileName(uri.LastPathSegment));
			}

			public global::Android.Net.Uri Uri { get; private set; }

			internal string FilePath { get; private set; }

			/// <summary>
			/// Appends to the body. Each write goes to the file at once, so what was copied in is
			/// there for the messaging service even though callers don't close the stream.
			/// </summary>
			public Stream OutputStream
			{
				get { return new AppendStream(FilePath); }
			}

			/// <summary>
			/// The body as it is now.
			/// </summary>
			public Stream InputStream
			{
				get { return new MemoryStream(File.Exists(FilePath) ? File.ReadAllBytes(FilePath) : new byte[0], false); }
			}

			/// <summary>
			/// Deletes the body; closing one already gone does nothing.
			/// </summary>
			public void Close()
			{
				if (File.Exists(FilePath))
					File.Delete(FilePath);
			}
		}

		private class AppendStream : Stream
		{
			private readonly string _path;

			public AppendStream(string path)
			{
				_path = path;
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				using (var file = new FileStream(_path, FileMode.Append, FileAccess.Write))
					file.Write(buffer, offset, count);
			}

			public override bool CanRead => false;
			public override bool CanSeek => false;
			public override bool CanWrite => true;
			public override long Length => new FileInfo(_path).Length;

			public override long Position
			{
				get { return Length; }
				set { throw new NotSupportedException(); }
			}

			public override void Flush()
			{
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				throw new NotSupportedException();
			}

			public override long Seek(long offset, SeekOrigin origin)
			{
				throw new NotSupportedException();
			}

			public override void SetLength(long value)
			{
				throw new NotSupportedException();
			}
		}
	}
}

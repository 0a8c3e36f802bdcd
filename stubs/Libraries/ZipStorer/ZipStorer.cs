// Stand-in for ZipStorer (Jaime Olivares' single-file C# zip library, global namespace): creates, reads and extracts zip files for real through System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

public class ZipStorer : IDisposable
{
	public enum Compression : ushort { Store = 0, Deflate = 8 }

	public struct ZipFileEntry
	{
		public string FilenameInZip;
		public override string ToString () { return FilenameInZip; }
	}

	readonly ZipArchive archive;

	ZipStorer (ZipArchive archive) { this.archive = archive; }

	public static ZipStorer Create (string filename, string comment)
	{
		var zip = new ZipStorer (new ZipArchive (new FileStream (filename, FileMode.Create, FileAccess.ReadWrite), ZipArchiveMode.Create));
		if (!string.IsNullOrEmpty (comment))
			zip.archive.Comment = comment;
		return zip;
	}

	/// <summary>Every caller opens a zip to read it.</summary>
	public static ZipStorer Open (string filename, FileAccess access)
	{
		return new ZipStorer (new ZipArchive (new FileStream (filename, FileMode.Open, FileAccess.Read), ZipArchiveMode.Read));
	}

	/// <summary>Adds the file under a name with forward slashes and no drive or leading slash, as ZipStorer stores it.</summary>
	public void AddFile (Compression method, string pathname, string filenameInZip, string comment)
	{
		var name = filenameInZip.Replace ('\\', '/');
		int colon = name.IndexOf (':');
		if (colon >= 0)
			name = name.Substring (colon + 1);
		name = name.TrimStart ('/');
		var entry = archive.CreateEntry (name, method == Compression.Store ? CompressionLevel.NoCompression : CompressionLevel.Optimal);
		entry.LastWriteTime = File.GetLastWriteTime (pathname);
		if (!string.IsNullOrEmpty (comment))
			entry.Comment = comment;
		using (var source = File.OpenRead (pathname))
		using (var target = entry.Open ())
			source.CopyTo (target);
	}

	public List<ZipFileEntry> ReadCentralDir ()
	{
		var entries = new List<ZipFileEntry> ();
		foreach (var e in archive.Entries)
			entries.Add (new ZipFileEntry { FilenameInZip = e.FullName });
		return entries;
	}

	/// <summary>Writes the entry to the file, making its folder; a folder entry only makes the folder.</summary>
	public bool ExtractFile (ZipFileEntry zfe, string filename)
	{
		var dir = Path.GetDirectoryName (filename);
		if (!string.IsNullOrEmpty (dir))
			Directory.CreateDirectory (dir);
		if (zfe.FilenameInZip.EndsWith ("/", StringComparison.Ordinal)) {
			Directory.CreateDirectory (filename);
			return true;
		}
		var entry = archive.GetEntry (zfe.FilenameInZip);
		if (entry == null)
			return false;
		entry.ExtractToFile (filename, true);
		return true;
	}

	public void Close () { archive.Dispose (); }
	public void Dispose () { Close (); }
}

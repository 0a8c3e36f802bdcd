// Stand-in for the Android host: Google Drive through Play services (com.google.android.gms.drive*).
// Play services are not on this device: every Drive call comes back failed (API_NOT_CONNECTED),
// with no files and no contents, and nothing leaves the machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Gms.Common.Apis;
using Android.Runtime;

namespace Android.Gms.Drive
{
	public interface IDriveApiDriveContentsResult : IResult { IDriveContents DriveContents { get; } }
	public interface IDriveApiMetadataBufferResult : IResult { MetadataBuffer MetadataBuffer { get; } }
	public interface IDriveFolderDriveFileResult : IResult { IDriveFile DriveFile { get; } }
	public interface IDriveFileDownloadProgressListener : IJavaObject { void OnProgress (long bytesDownloaded, long bytesExpected); }

	public interface IDriveContents : IJavaObject
	{
		System.IO.Stream OutputStream { get; }
		System.IO.Stream InputStream { get; }
		Android.OS.ParcelFileDescriptor ParcelFileDescriptor { get; }
		void Discard (GoogleApiClient apiClient);
	}

	public interface IDriveResource : IJavaObject { DriveId DriveId { get; } }
	public interface IDriveFile : IDriveResource
	{
		PendingResult Open (GoogleApiClient apiClient, int mode, IDriveFileDownloadProgressListener listener);
		Task<IDriveApiDriveContentsResult> OpenAsync (GoogleApiClient apiClient, int mode, IDriveFileDownloadProgressListener listener);
	}
	public interface IDriveFolder : IDriveResource
	{
		PendingResult CreateFile (GoogleApiClient apiClient, MetadataChangeSet changeSet, IDriveContents driveContents);
	}

	public interface IDriveApi : IJavaObject
	{
		PendingResult Query (GoogleApiClient apiClient, Android.Gms.Drive.Query.QueryClass query);
		PendingResult NewDriveContents (GoogleApiClient apiClient);
		IDriveFolder GetAppFolder (GoogleApiClient apiClient);
	}

	[Register ("com/google/android/gms/drive/Drive", DoNotGenerateAcw = true)]
	public sealed class DriveClass : Java.Lang.Object
	{
		public static readonly Api API = new Api ("Drive.API");
		public static readonly Scope ScopeFile = new Scope ("https://www.googleapis.com/auth/drive.file");
		public static readonly Scope ScopeAppfolder = new Scope ("https://www.googleapis.com/auth/drive.appdata");
		public static readonly IDriveApi DriveApi = new Api_ ();

		sealed class Api_ : Java.Lang.Object, IDriveApi
		{
			public PendingResult Query (GoogleApiClient apiClient, Android.Gms.Drive.Query.QueryClass query) { return PendingResult.Of (new Failed ()); }
			public PendingResult NewDriveContents (GoogleApiClient apiClient) { return PendingResult.Of (new Failed ()); }
			public IDriveFolder GetAppFolder (GoogleApiClient apiClient) { return new Resource (new DriveId ("appfolder")); }
		}

		internal sealed class Resource : Java.Lang.Object, IDriveFile, IDriveFolder
		{
			public Resource (DriveId id) { DriveId = id; }
			public DriveId DriveId { get; }
			public PendingResult Open (GoogleApiClient apiClient, int mode, IDriveFileDownloadProgressListener listener) { return PendingResult.Of (new Failed ()); }
			public Task<IDriveApiDriveContentsResult> OpenAsync (GoogleApiClient apiClient, int mode, IDriveFileDownloadProgressListener listener) { return Task.FromResult<IDriveApiDriveContentsResult> (new Failed ()); }
			public PendingResult CreateFile (GoogleApiClient apiClient, MetadataChangeSet changeSet, IDriveContents driveContents) { return PendingResult.Of (new Failed ()); }
		}

		/// <summary>The result of every Drive call here: not connected, nothing found.</summary>
		sealed class Failed : Java.Lang.Object, IDriveApiDriveContentsResult, IDriveApiMetadataBufferResult, IDriveFolderDriveFileResult
		{
			public Statuses Status { get; } = new Statuses (CommonStatusCodes.ApiNotConnected);
			public IDriveContents DriveContents { get { return null; } }
			public MetadataBuffer MetadataBuffer { get; } = new MetadataBuffer (new Metadata[0]);
			public IDriveFile DriveFile { get { return null; } }
		}
	}

	[Register ("com/google/android/gms/drive/DriveFile", DoNotGenerateAcw = true)]
	public abstract class DriveFile : Java.Lang.Object
	{
		public const int ModeReadOnly = 268435456, ModeWriteOnly = 536870912, ModeReadWrite = 805306368;
	}

	[Register ("com/google/android/gms/drive/DriveId", DoNotGenerateAcw = true)]
	public sealed class DriveId : Java.Lang.Object
	{
		internal DriveId (string resourceId) { ResourceId = resourceId; }
		public string ResourceId { get; }
		public IDriveFile AsDriveFile () { return new DriveClass.Resource (this); }
	}

	[Register ("com/google/android/gms/drive/Metadata", DoNotGenerateAcw = true)]
	public abstract class Metadata : Java.Lang.Object
	{
		public abstract string Title { get; }
		public abstract string MimeType { get; }
		public abstract long FileSize { get; }
		public abstract DriveId DriveId { get; }
	}

	[Register ("com/google/android/gms/drive/MetadataBuffer", DoNotGenerateAcw = true)]
	public sealed class MetadataBuffer : Java.Lang.Object, IEnumerable<Metadata>
	{
		readonly IList<Metadata> items;
		internal MetadataBuffer (IList<Metadata> items) { this.items = items; }
		public int Count { get { return items.Count; } }
		public Metadata Get (int index) { return items [index]; }
		public void Release () { }
		public IEnumerator<Metadata> GetEnumerator () { return items.GetEnumerator (); }
		IEnumerator IEnumerable.GetEnumerator () { return GetEnumerator (); }
	}

	[Register ("com/google/android/gms/drive/MetadataChangeSet", DoNotGenerateAcw = true)]
	public sealed class MetadataChangeSet : Java.Lang.Object
	{
		public string Title { get; private set; }
		public string MimeType { get; private set; }

		[Register ("com/google/android/gms/drive/MetadataChangeSet$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly MetadataChangeSet set = new MetadataChangeSet ();
			public Builder SetTitle (string title) { set.Title = title; return this; }
			public Builder SetMimeType (string mimeType) { set.MimeType = mimeType; return this; }
			public MetadataChangeSet Build () { return set; }
		}
	}
}

namespace Android.Gms.Drive.Query
{
	public interface IFilter : IJavaObject { }
	public interface ISearchableMetadataField : IJavaObject { string Name { get; } }

	[Register ("com/google/android/gms/drive/query/SearchableField", DoNotGenerateAcw = true)]
	public sealed class SearchableField : Java.Lang.Object
	{
		public static readonly ISearchableMetadataField MimeType = new Field ("mimeType");
		public static readonly ISearchableMetadataField Title = new Field ("title");

		sealed class Field : Java.Lang.Object, ISearchableMetadataField
		{
			public Field (string name) { Name = name; }
			public string Name { get; }
		}
	}

	[Register ("com/google/android/gms/drive/query/Filters", DoNotGenerateAcw = true)]
	public class Filters : Java.Lang.Object
	{
		public static IFilter Eq (ISearchableMetadataField field, Java.Lang.Object value) { return new Filter (field.Name + " = " + value); }

		sealed class Filter : Java.Lang.Object, IFilter
		{
			readonly string text;
			public Filter (string text) { this.text = text; }
			public override string ToString () { return text; }
		}
	}

	[Register ("com/google/android/gms/drive/query/Query", DoNotGenerateAcw = true)]
	public class QueryClass : Java.Lang.Object
	{
		readonly List<IFilter> filters = new List<IFilter> ();
		public override string ToString () { return "Query[" + string.Join (" and ", filters) + "]"; }

		[Register ("com/google/android/gms/drive/query/Query$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly QueryClass query = new QueryClass ();
			public Builder AddFilter (IFilter filter) { query.filters.Add (filter); return this; }
			public QueryClass Build () { return query; }
		}
	}
}

// Stand-in for the Android host: audio players and recorders, media metadata and the media
// scanner. The device has no speaker or microphone here: a player plays nothing and ends at once,
// a recorder leaves an empty file, and what was asked is recorded in the host's records.
using System;
using System.IO;
using Android.Content;
using Android.Runtime;

namespace Android.Media
{
	public enum Stream { NotificationDefault = -1, VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }
	public enum AudioSource { Default = 0, Mic = 1, VoiceCommunication = 7 }
	public enum OutputFormat { Default = 0, ThreeGpp = 1, Mpeg4 = 2, AmrNb = 3, AmrWb = 4, AacAdts = 6 }
	public enum AudioEncoder { Default = 0, AmrNb = 1, AmrWb = 2, Aac = 3 }
	public enum MediaRecorderInfo { Unknown = 1, MaxDurationReached = 800, MaxFilesizeReached = 801 }
	public enum MetadataKey { Duration = 9, Mimetype = 12, VideoWidth = 18, VideoHeight = 19, Bitrate = 20, VideoRotation = 24 }

	[Register ("android/media/MediaPlayer", DoNotGenerateAcw = true)]
	public class MediaPlayer : Java.Lang.Object
	{
		string source;
		public interface IOnPreparedListener : IJavaObject { void OnPrepared (MediaPlayer mp); }
		public interface IOnCompletionListener : IJavaObject { void OnCompletion (MediaPlayer mp); }

		public event EventHandler Completion;
		public event EventHandler Prepared;
		public bool Looping { get; set; }
		public bool IsPlaying { get; private set; }
		public int CurrentPosition { get; private set; }
		/// <summary>The length in ms: 0, since nothing here decodes audio.</summary>
		public int Duration { get { return 0; } }

		public void SetDataSource (string path) { source = path; }
		public void SetDataSource (Context context, Android.Net.Uri uri) { source = uri == null ? null : uri.ToString (); }
		public void SetAudioStreamType (Stream streamtype) { }
		public void Prepare () { var h = Prepared; if (h != null) h (this, EventArgs.Empty); }
		public void SeekTo (int msec) { CurrentPosition = msec; }
		public void Pause () { IsPlaying = false; }
		public void Stop () { IsPlaying = false; }
		public void Reset () { IsPlaying = false; source = null; }
		public void Release () { IsPlaying = false; }

		/// <summary>Plays nothing: the track ends on the UI loop, unless it loops.</summary>
		public void Start ()
		{
			IsPlaying = true;
			Host.Record ("audio play: " + source);
			if (!Looping)
				new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => {
					if (!IsPlaying) return;
					IsPlaying = false;
					var h = Completion;
					if (h != null) h (this, EventArgs.Empty);
				});
		}
	}

	[Register ("android/media/MediaRecorder", DoNotGenerateAcw = true)]
	public class MediaRecorder : Java.Lang.Object
	{
		string output;
		public interface IOnInfoListener : IJavaObject { void OnInfo (MediaRecorder mr, [GeneratedEnum] MediaRecorderInfo what, int extra); }

		public void SetAudioSource ([GeneratedEnum] AudioSource audioSource) { }
		public void SetOutputFormat ([GeneratedEnum] OutputFormat outputFormat) { }
		public void SetAudioEncoder ([GeneratedEnum] AudioEncoder audioEncoder) { }
		public void SetAudioEncodingBitRate (int bitRate) { }
		public void SetAudioSamplingRate (int samplingRate) { }
		public void SetMaxDuration (int maxDurationMs) { }
		public void SetMaxFileSize (long maxFilesizeBytes) { }
		public void SetOnInfoListener (IOnInfoListener listener) { }
		public void SetOutputFile (string path) { output = path; }
		/// <summary>Creates the output file, as a phone's recorder does; no microphone fills it.</summary>
		public void Prepare () { if (output != null) File.WriteAllBytes (output, new byte[0]); }
		public void Start () { Host.Record ("audio record: " + output); }
		public void Stop () { }
		public void Reset () { }
		public void Release () { }
	}

	[Register ("android/media/MediaMetadataRetriever", DoNotGenerateAcw = true)]
	public class MediaMetadataRetriever : Java.Lang.Object
	{
		public void SetDataSource (string path)
		{
			if (path == null || !File.Exists (path))
				throw new Java.Lang.IllegalArgumentException ("no media at " + path);
		}
		public void SetDataSource (Context context, Android.Net.Uri uri) { }
		/// <summary>Nothing here reads media, so no key has a value.</summary>
		public string ExtractMetadata ([GeneratedEnum] MetadataKey keyCode) { return null; }
		public void Release () { }
	}

	[Register ("android/media/MediaScannerConnection", DoNotGenerateAcw = true)]
	public class MediaScannerConnection : Java.Lang.Object
	{
		public interface IOnScanCompletedListener : IJavaObject { void OnScanCompleted (string path, Android.Net.Uri uri); }
		public static void ScanFile (Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback)
		{
			foreach (var p in paths ?? new string[0])
				Host.Record ("media scan: " + p);
		}
	}
}

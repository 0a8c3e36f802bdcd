// Stand-in for the Android host: android.media types, as plain managed classes.
using System;
using Android.Runtime;

namespace Android.Media
{
	[Register ("android/media/MediaFormat", DoNotGenerateAcw = true)]
	public sealed class MediaFormat : Java.Lang.Object
	{
	}

	[Register ("android/media/MediaCodec", DoNotGenerateAcw = true)]
	public sealed class MediaCodec : Java.Lang.Object
	{
		[Register ("android/media/MediaCodec$BufferInfo", DoNotGenerateAcw = true)]
		public sealed class BufferInfo : Java.Lang.Object
		{
		}
	}

	[Register ("android/media/MediaExtractor", DoNotGenerateAcw = true)]
	public sealed class MediaExtractor : Java.Lang.Object
	{
	}

	[Register ("android/media/MediaMuxer", DoNotGenerateAcw = true)]
	public sealed class MediaMuxer : Java.Lang.Object
	{
	}
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Java.Interop;

using Object = Java.Lang.Object;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android.Common
{
	public static class MediaUtils
	{
		private const string TAG = "[MediaUtils]";
		//Normally I hate magic placeholder numbers, but this is the simplest solution.
		private static int _cachedScreenSize = -1;

		private static Dictionary<string, List<string>> _extensionToMimeTypes =
			new Dictionary<string, List<string>>
			{
				{ ".mp3", new List<string> { "audio/mp3", "audio/mpeg", "audio/mpa", "audio/mpa-robust" } },
				{ ".aac", new List<string> { "audio/aac", "audio/aacp" } },
				{ ".m4a", new List<string> { "audio/mp4", "audio/m4a", "audio/mpeg4-generic", "audio/mp4a-latm" } },
				{ ".wav", new List<string> { "audio/vnd.wave", "audio/wav", "audio/wave", "audio/x-wav" } },
				{ ".amr", new List<string> { "audio/amr" } },
				{ ".opus", new List<string> { "audio/ogg", "audio/opus" } },
				{ ".mp4", new List<string> { "video/mpeg", "video/mp4" } },
				{ ".mov", new List<string> { "video/mov", "video/quicktime" } },
				{ ".avi", new List<string> { "video/x-msvideo", "video/msvideo", "video/avi", "video/vnd.avi" } },
				{ ".ogg", new List<string> { "video/ogg" } },
				{ ".3gp", new List<string> { "audio/3ga", "audio/3gpp", "audio/3gpp2", "video/3gpp", "video/3gpp2" } },
				{ ".webm", new List<string> { "audio/webm", "video/webm" } },
				{ ".gif", new List<string> { "image/gif" } },
				{ ".webp", new List<string> { "image/webp" } },
				{ ".aud", new List<string> { "audio/*" } },
				{ ".vid", new List<string> { "video/*" } },
				{ ".img", new List<string> { "image/*" } }
			};

		private static BitmapFactory.Options GetDimenstions(string path)
		{
			var options = new BitmapFactory.Options { InJustDecodeBounds = true };
			using(BitmapFactory.DecodeFile(path, options)) //This is necessary because C# can't see the return type as disposable.
				return options;
		}

		public static string GetPath(VisualBubble bubble)
		{
			return BubbleManager.GetMediaFilePathIfPossible(bubble);
		}

		public static void SetPath(VisualBubble bubble, string path)
		{
			var image = bubble as ImageBubble;

			if (image != null)
			{
				image.ImagePath = path;
				return;
			}

			var video = bubble as VideoBubble;

			if (video != null)
			{
				video.VideoPath = path;
				return;
			}

			var audio = bubble as AudioBubble;

			if (audio != null)
			{
				audio.AudioPath = path;
				return;
			}

			var file = bubble as FileBubble;

			if (file != null)
			{
				file.Path = path;
				return;
			}

			var sticker = bubble as StickerBubble;

			if (sticker != null)
			{
				sticker.StickerPath = path;
			}
		}

		//This is from http://stackoverflow.com/a/6802925/4288125
		private static Tuple<int, int> CalculateScale(int width, int height, int toWidth, int toHeight)
		{
			int targetWidth = toWidth;
			int targetHeight = toHeight;

			// Images already smaller than the target on both sides are kept at their size and
			// never upscaled.
			if (width < targetWidth && height < targetHeight)
				return new Tuple<int, int>(width, height);

			int finalWidth;
			int finalHeight;

			// The longer side is fitted to its target and the other keeps the ratio. For 4000x3000
			// into 1000x1000 this gives 1000x750. Square images fit the height.
			if (width > height)
			{
				finalWidth = targetWidth;
				finalHeight = height * finalWidth / width;
			}
			else
			{
				finalHeight = targetHeight;
				finalWidth = width * finalHeight / height;
			}

			return new Tuple<int, int>(finalWidth, finalHeight);
		}

		public static void CalculateScaleWidth(int width, int height, int toWidth, out int widthResult, out int heightResult)
		{
			//Let's set the width to what we want and let the height scale accordingly.
			int targetWidth = toWidth;

			// Width must be non-zero. For 800x600 at 400 this gives 400x300.
			int targetHeight = height * targetWidth / width;

			widthResult = targetWidth;
			heightResult = targetHeight;
		}

		//This is from http://developer.android.com/training/displaying-bitmaps/load-bitmap.html#load-bitmap
		//It'll probably be smaller than the desired width and height, and we will need extra scaling after this.
		private static int CalculateInSampleSize(int width, int height, int reqWidth, int reqHeight)
		{
			var inSampleSize = 1;

			// Takes the smaller rounded ratio so the decode is never smaller than the request. For
			// 4000x3000 into 1000x750 both ratios are 4, giving a quarter-size decode that is then
			// scaled exactly.
			if (height > reqHeight || width > reqWidth)
			{
				// Calculate ratios of height and width to requested height and width
				int heightRatio = (int)Math.Round((double)height / (double)reqHeight);
				int widthRatio = (int)Math.Round((double)width / (double)reqWidth);

				// Choose the smallest ratio as inSampleSize value (Largest scaled value)
				inSampleSize = heightRatio < widthRatio ? heightRatio : widthRatio;
			}

			return inSampleSize;
		}

		public static int GetScreenWidth(Context c)
		{
			// Only the first call's context is used; later calls return the cached width,
			// including the 300 dp fallback when no display was available.
			if (_cachedScreenSize != -1)
				return _cachedScreenSize;

			var windowManager = c.GetSystemService("window").JavaCast<IWindowManager>();

			if (windowManager == null)
			{
				_cachedScreenSize = GetPixels(c, 300);
				return _cachedScreenSize;
			}

			var display = windowManager.DefaultDisplay;

			if (display == null)
			{
				_cachedScreenSize = GetPixels(c, 300);
				return _cachedScreenSize;
			}

			_cachedScreenSize = display.Width;
			return _cachedScreenSize;
		}

		public static int GetLargestScreenDimension(Context c)
		{
			var wm = c.GetSystemService("window").JavaCast<IWindowManager>();
			return Math.Max(wm.DefaultDisplay.Width, wm.DefaultDisplay.Height);
		}

		private static int ResolveBitmapOrientation(string path)
		{
			try
			{
				var exif = new ExifInterface(path);
				// A missing tag or unreadable file counts as Normal, so no rotation is applied.
				int orientation = exif.GetAttributeInt(ExifInterface.TagOrientation, (int)global::Android.Media.Orientation.Normal);

				return orientation;
			}
			catch (Exception)
			{
				return (int)global::Android.Media.Orientation.Normal;
			}
		}

		private static Bitmap ApplyOrientation(Bitmap bitmap, int orientation)
		{
			int rotate = 0;

			switch (orientation)
			{
				case (int)global::Android.Media.Orientation.Rotate180:
					rotate = 180;
					break;
				case (int)global::Android.Media.Orientation.Rotate90:
					rotate = 90;
					break;
				case (int)global::Android.Media.Orientation.Rotate270:
					rotate = 270;
					break;
				// Mirrored and other EXIF values are left as they are; only the three plain
				// rotations are applied.
				default:
					return bitmap;
			}

			int width = bitmap.Width;
			int height = bitmap.Height;

			var mtx = new Matrix();
			mtx.PostRotate(rotate);

			// For 90 and 270 the width and height swap in the result.
			return Bitmap.CreateBitmap(bitmap, 0, 0, width, height, mtx, true);
		}

		public static Task<Bitmap> ScaleAndOrientateAsync(string path, int toWidth, int toHeight)
		{
			return Task<Bitmap>.Factory.StartNew(() => ScaleAndOrientate(path, toWidth, toHeight));
		}

		public static Bitmap ScaleAndOrientate(string path, int toWidth, int toHeight)
		{
			try
			{
				// A bounds-only decode reads the size without allocating pixels.
				BitmapFactory.Options options = GetDimenstions(path);

				Tuple<int, int> scale = CalculateScale(options.OutWidth, options.OutHeight, toWidth, toHeight);
				int inSampleSize = CalculateInSampleSize(options.OutWidth, options.OutHeight, scale.Item1, scale.Item2);

				var secondDecodeOptions = new BitmapFactory.Options {InSampleSize = inSampleSize};

				//The delta between the scale width and actual image width won't cause additional scaling since it's off by 1 or 2 pixels.
				Bitmap intermediateBitmap = BitmapFactory.DecodeFile(path, secondDecodeOptions);
				Bitmap finalBitmap = Bitmap.CreateScaledBitmap(intermediateBitmap, scale.Item1, scale.Item2, true);
				if (finalBitmap != intermediateBitmap)
					intermediateBitmap.Recycle();

				//Orientate this bitmap.
				int orientation = ResolveBitmapOrientation(path);
				// Rotation comes after scaling, so toWidth and toHeight bound the unrotated image.
				Bitmap orientedBitmap = ApplyOrientation(finalBitmap, orientation);
				if (orientedBitmap != finalBitmap)
					finalBitmap.Recycle();
				return orientedBitmap;
			}
			catch (Exception e)
			{
				Utils.DebugPrint("Failed to scale and orientate bitmap: " + e);
				// Any failure, including an undecodable file, returns null instead of throwing.
				return null;
			}
		}

		public static byte[] GenerateJpegBytes(byte[] bytes, int toWidth, int toHeight, int quality = 100/* [0..100] */)
		{
			try
			{
				var options = new BitmapFactory.Options { InJustDecodeBounds = true };
				// The bounds-only decode returns null, and using a null value is allowed.
				using(BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length, options)) //This returns Bitmap with InJustDecodeBounds set to true.
				{
					//There is no orientation because this image doesn't come from a path.
					Tuple<int, int> scale = CalculateScale(options.OutWidth, options.OutHeight, toWidth, toHeight);

					int finalWidth = scale.Item1;
					int finalHeight = scale.Item2;

					int inSampleSize = CalculateInSampleSize(options.OutWidth, options.OutHeight, finalWidth, finalHeight);

					var secondDecodeOptions = new BitmapFactory.Options {InSampleSize = inSampleSize};

					Bitmap intermediateBitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length, secondDecodeOptions);

					//The delta between the width and height scale Math.Round errors isn't that big so this shouldn't end up scaling again.
					Bitmap finalBitmap = Bitmap.CreateScaledBitmap(intermediateBitmap, finalWidth, finalHeight, true);

					byte[] jpegBytes;

					using(var ms = new MemoryStream())
					{
						finalBitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, ms);
						jpegBytes = ms.ToArray();
					}

					intermediateBitmap.Recycle();
					finalBitmap.Recycle();

					return jpegBytes;
				}
			}
			catch
			{
				// A bad input array or failed decode returns null.
				return null;
			}
		}

		public static List<string> GetMimeTypesFromExtension(string extension)
		{
			var result = new List<string>();

			try
			{
				if (_extensionToMimeTypes.ContainsKey(extension))
				{
					result.AddRange(_extensionToMimeTypes[extension]);
				}

				return result;
			}
			catch (Exception e)
			{
				Utils.DebugPrint(TAG, "GetMimeTypesFromExtension exception in determining mime types: " + e);
				return new List<string>();
			}
		}

		public static string GetExtensionFromMimeType(string mimeType)
		{
			string lowerMimeType = mimeType.ToLower().Trim();

			// A mime type listed under several extensions, such as audio/ogg, is treated as not
			// found and falls through to the platform map.
			IEnumerable<KeyValuePair<string, List<string>>> found = _extensionToMimeTypes.Where(x => x.Value.Contains(lowerMimeType));

			//Do we have exactly one found result?
			if (found.Count() == 1)
				return found.First().Key;

			Utils.DebugPrint(TAG,
				"GetExtensionFromMimeType unable to determine extension from our defined extension dictionary.");

			//This should either return a found result or ".unk"
			string extensionNameFromMimeType = MimeTypeMap.Singleton.GetExtensionFromMimeType(lowerMimeType);

			// The platform map returns its extension without a period, or nothing, in which case
			// ".unk" is used.
			if (string.IsNullOrWhiteSpace(extensionNameFromMimeType))
				return ".unk";

			return "." + extensionNameFromMimeType;
		}

		public static Task<byte[]> VideoThumbnailScaleAsync(string path)
		{
			return Task.Factory.StartNew(() => VideoThumbnailScale(path));
		}

		public static byte[] VideoThumbnailScale(string path)
		{
			//This is necessary because CreateVideoThumbnail can throw exceptions.
			Bitmap bitmap = null;
			try
			{
				//Create a MINI kind thumbnail.
				//This returns an image with max dimension of 512 and min 384
				bitmap = ThumbnailUtils.CreateVideoThumbnail(path, ThumbnailKind.MiniKind);
			}
			catch (Exception e)
			{
				Utils.DebugPrint("Failed to create video thumbnail: " + e);
				return null;
			}

			if (bitmap == null)
				return null;

			//Use a MemoryStream to convert it to our byte[].
			byte[] jpegBytes;

			using(var ms = new MemoryStream())
			{
				bitmap.Compress(Bitmap.CompressFormat.Jpeg, 50, ms);
				jpegBytes = ms.ToArray();
			}

			bitmap.Recycle();
			return jpegBytes;
		}

		public static int GetPixels(Context c, int dp)
		{
			// Adding 0.5 rounds to the nearest pixel; for example 250 dp at density 2.625 is
			// 656.25 + 0.5, which becomes 656.
			int pixels = (int)(dp * c.Resources.DisplayMetrics.Density + 0.5f);
			return pixels;
		}

		public static Task<byte[]> ImageThumbnailScaleAndOrientateAsync(Context c, string path)
		{
			return Task<byte[]>.Factory.StartNew(() => ImageThumbnailScaleAndOrientate(c, path));
		}

		public static byte[] ImageThumbnailScaleAndOrientate(Context c, string path)
		{
			//Scale to 250x250.
			//I don't use GenerateJpegBytes because that takes a byte[].
			Bitmap finalBitmap = ScaleAndOrientate(path, GetPixels(c, 250), GetPixels(c, 250));

			if (finalBitmap == null)
				return null;

			//Use a MemoryStream to convert it to our byte[].
			byte[] jpegBytes;

			using(var ms = new MemoryStream())
			{
				finalBitmap.Compress(Bitmap.CompressFormat.Jpeg, 50, ms);
				jpegBytes = ms.ToArray();
			}

			finalBitmap.Recycle();
			return jpegBytes;
		}

		public static Task<byte[]> GetLocationBubbleThumbnailAsync(double longitude, double latitude, Context context)
		{
			return Task<byte[]>.Factory.StartNew(() =>
			{
				try
				{
					using(var client = new WebClient { Proxy = null })
					{
						//NOTE: Yandex allows static map requests up to 1000x650. http://api.yandex.com/maps/doc/staticapi/1.x/dg/concepts/input_params.xml#size
						string requestUrl = "https://static-maps.yandex.ru/1.x/?lang=" + Platform.GetCurrentLocale()
											+ "&ll=" + longitude.ToString(CultureInfo.InvariantCulture) + "," +
											latitude.ToString(CultureInfo.InvariantCulture) + "&z=16&" +
											"l=map&size=400,400&" +
											"pt=" + longitude.ToString(CultureInfo.InvariantCulture) + "," + latitude.ToString(CultureInfo.InvariantCulture) + ",pmrdm";

						return client.DownloadData(requestUrl);
					}
				}
				catch(Exception e)
				{
					Utils.DebugPrint("Failed to get bubble location thumbnail." + e);
				}

				return null;
			});
		}

		public static PrilafenThumbnail CreatePartyBitmap(Service service, string name, PrilafenThumbnail big, string bigName, PrilafenThumbnail small1, string small1Name, PrilafenThumbnail small2, string small2Name, Context context = null)
		{
			//Load images as byte[] from the PrilafenThumbnails.
			//Process then as: [Big x=16 w=-32], [Small1 x=8 w=-8], [Small2 x=8 w=-8].
			byte[] bigBytes = null;
			byte[] small1Bytes = null;
			byte[] small2Bytes = null;

			Bitmap bigBitmap = null;
			Bitmap small1Bitmap = null;
			Bitmap small2Bitmap = null;

			try
			{
				using(var client = new OkHttpClient())
				{
					if(big != null)
					{
						//Is this a URL?
						if(big.IsUrl)
							bigBytes = client.DownloadData(big.Location);
						else
							bigBytes = System.IO.File.ReadAllBytes(big.Location);
					}

					if(small1 != null)
					{
						//Is this a URL?
						if(small1.IsUrl)
							small1Bytes = client.DownloadData(small1.Location);
						else
							small1Bytes = System.IO.File.ReadAllBytes(small1.Location);
					}

					if(small2 != null)
					{
						//Is this a URL?
						if(small2.IsUrl)
							small2Bytes = client.DownloadData(small2.Location);
						else
							small2Bytes = System.IO.File.ReadAllBytes(small2.Location);
					}
				}
			}
			catch
			{
				return null;
			}

			//Make sure all bitmaps passed.
			if(bigBytes == null && bigBitmap == null)
			{
				if(context == null)
					return null;

				//NOTE: We need to overwrite image even if they're the default because it's possible it was
				//previously non-default.
				bigBitmap = GenericImageLoader.GetDefaultPicture(context, true, bigName);
			}

			if(small1Bytes == null && small1Bitmap == null)
			{
				if(context == null)
					return null;

				//NOTE: We need to overwrite image even if they're the default because it's possible it was
				//previously non-default.
				small1Bitmap = GenericImageLoader.GetDefaultPicture(context, true, small1Name);
			}

			if(small2Bytes == null && small2Bitmap == null)
			{
				if(context == null)
					return null;

				//NOTE: We need to overwrite image even if they're the default because it's possible it was
				//previously non-default.
				small2Bitmap = GenericImageLoader.GetDefaultPicture(context, true, small2Name);
			}

			using(Bitmap finalBigBitmap = bigBitmap ?? BitmapFactory.DecodeByteArray(bigBytes, 0, bigBytes.Length))
			using(Bitmap finalSmall1Bitmap = small1Bitmap ?? BitmapFactory.DecodeByteArray(small1Bytes, 0, small1Bytes.Length))
			using(Bitmap finalSmall2Bitmap = small2Bitmap ?? BitmapFactory.DecodeByteArray(small2Bytes, 0, small2Bytes.Length))
			using(var ms = new MemoryStream())
			{
				using(Bitmap partyBitmap = CreatePartyBitmap(finalBigBitmap, finalSmall1Bitmap, finalSmall2Bitmap))
				{
					//Compress
					partyBitmap.Compress(Bitmap.CompressFormat.Png, 100, ms);
				}

				return new PrilafenThumbnail(service, ms.ToArray(), name);
			}
		}

		private static Bitmap CreatePartyBitmap(Bitmap big, Bitmap small1, Bitmap small2)
		{
			//Create scale bottom two to fit 48x48 and make original 96x96.
			Bitmap originalBigBitmap = Bitmap.CreateScaledBitmap(big, 96, 96, true);

			//If it's the same instance, just use the bitmap instance.
			if(originalBigBitmap == big)
				originalBigBitmap = Bitmap.CreateBitmap(big);

			Bitmap small1Resized = Bitmap.CreateScaledBitmap(small1, 48, 48, true);

			if(small1Resized == small1)
				small1Resized = Bitmap.CreateBitmap(small1);

			Bitmap small2Resized = Bitmap.CreateScaledBitmap(small2, 48, 48, true);

			if(small2Resized == small2)
				small2Resized = Bitmap.CreateBitmap(small2);

			//Combine.
			Bitmap finalBitmap = Bitmap.CreateBitmap(96, 96, Bitmap.Config.Argb8888);

			var canvas = new Canvas(finalBitmap);

			// The big picture is 96x96; its central 64 columns (16 to 80) are drawn into the left
			// 64x96 area.
			using(originalBigBitmap)
				canvas.DrawBitmap(originalBigBitmap, new Rect(16, 0, originalBigBitmap.Width - 16, originalBigBitmap.Height),
				new Rect(0, 0, originalBigBitmap.Width - 32, originalBigBitmap.Height), null);

			// Each small picture is 48x48; its central 32 columns go to the right column, small1
			// at the top and small2 at the bottom.
			using(small1Resized)
				canvas.DrawBitmap(small1Resized, new Rect(8, 0, small1Resized.Width - 8, small1Resized.Height),
				new Rect(64, 0, 96, 48), null);
			using(small2Resized)
				canvas.DrawBitmap(small2Resized, new Rect(8, 0, small2Resized.Width - 8, small2Resized.Height),
				new Rect(64, 48, 96, 96), null);

			return finalBitmap;
		}

		//A simple jpeg 100 compress of a resource's bytes.
		private static byte[] GetJpegBytesFromResource(Context c, int resourceId)
		{
			Bitmap bitmap = BitmapFactory.DecodeResource(c.Resources, resourceId);
			using(var ms = new MemoryStream())
			{
				bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
				bitmap.Recycle();
				return ms.ToArray();
			}
		}

		public static byte[] GenerateImageOrVideoThumbnail(Context c, VisualBubble bubble)
		{
			var image = bubble as ImageBubble;
			var video = bubble as VideoBubble;
			string path = null;

			if(image != null)
				path = image.ImagePath;
			else if(video != null)
				path = video.VideoPath;

			// Bubbles that are neither images nor videos, or that have no path, yield null.
			if(path == null)
				return null;

			if(image != null)
				return ImageThumbnailScaleAndOrientate(c, path);

			if(video != null)
				return VideoThumbnailScale(path);

			return ImageThumbnailScaleAndOrientate(c, path);
		}

		public static string GetMimeType(Context c, global::Android.Net.Uri uri)
		{
			// Content-resolver types come first; a plain file path is the fallback for uris the
			// resolver does not know.
			string mimeType = c.ContentResolver.GetType(uri);

			if (string.IsNullOrWhiteSpace(mimeType))
			{
				try
				{
					if (File.Exists(uri.Path))
					{
						mimeType = GetMimeTypeFromPath(uri.Path);
						return mimeType;
					}
				}
				catch (Exception e)
				{
					Utils.DebugPrint("Failed to get mimetype of Uri: " + uri + ": " + e);
				}

				return null;
			}

			return mimeType;
		}

		public static string GetMimeTypeFromPath(string path)
		{
			//NOTE: MimeTypeMap.Singleton.GetExtensionFromMimeType doesn't return .opus
			//Even though MimeTypeMap.Singleton.GetMimeTypeFromExtension("opus") returns audio/ogg
			//Do not call with an extension that has a period.
			string extension = MediaManager.GetExtensionWithoutPeriod(path);

			// opus and webp are answered here before the platform map is consulted.
			if (extension == "opus")
				return "audio/opus";

			if (extension == "webp")
				return "image/webp";

			string mimeType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);

			// Unknown extensions are reported as octet-stream, which the overload below replaces
			// with its default.
			if (string.IsNullOrWhiteSpace(mimeType))
				return "application/octet-stream";

			return mimeType;
		}

		public static string GetMimeTypeFromPath(string path, string defaultMimeType)
		{
			string mimeType = GetMimeTypeFromPath(path);

			if (mimeType == "application/octet-stream")
				return defaultMimeType;

			return mimeType;
		}

		public static string GetVideoMimeTypeFromPath(string path)
		{
			return GetMimeTypeFromPath(path, "video/*");
		}

		public static bool IsImageMimeType(string mimeType)
		{
			// The mime checks are case-sensitive, except the mpeg one, and throw on null.
			return mimeType.StartsWith("image");
		}

		public static bool IsMpegMimeType(string mimeType)
		{
			return mimeType.ToLower().StartsWith("video/mp4") || mimeType.ToLower().StartsWith("video/mpeg");
		}
		
		public static bool IsVideoMimeType(string mimeType)
		{
			return mimeType.StartsWith("video");
		}

		public static bool IsContactMimeType(string mimeType)
		{
			return mimeType.StartsWith("text/x-vcard") || mimeType.StartsWith("text/vcard");
		}

		public static bool IsAudioMimeType(string mimeType)
		{
			return mimeType.StartsWith("audio");
		}

		public static string GetAudioMimeTypeFromPath(string path)
		{
			return GetMimeTypeFromPath(path, "audio/*");
		}

		public enum ServiceIconSize
		{
			Small,
			Large,
			Fab,
			MediumSmall = Small,
			Size32 = Small,
			MEDIUM = Small,
			Thumbnail = Large
		}

		private static readonly List<Tuple<string, Bitmap>> SmallIconCache = new List<Tuple<string, Bitmap>>();

		private static readonly List<Tuple<string, Bitmap>> LargeIconCache = new List<Tuple<string, Bitmap>>();

		private static readonly List<Tuple<string, Bitmap>> FabIconCache = new List<Tuple<string, Bitmap>>();

		private static readonly Dictionary<string, List<Action>> _processing = new Dictionary<string, List<Action>>();

		private static Bitmap GetServiceIcon(Service service, ServiceIconSize size)
		{
			//Get the collection.
			List<Tuple<string, Bitmap>> sizeList = null;

			switch(size)
			{
				case ServiceIconSize.Small:
					sizeList = SmallIconCache;
					break;
				case ServiceIconSize.Large:
					sizeList = LargeIconCache;
					break;
				case ServiceIconSize.Fab:
					sizeList = FabIconCache;
					break;
			}

			// The caches are plain lists shared across threads, so every read and write goes
			// through this lock. A recycled bitmap is dropped here so the caller decodes a fresh
			// one.
			lock(sizeList)
			{
				Tuple<string, Bitmap> found = sizeList.FirstOrDefault(x => x.Item1 == service.Information.ServiceName);

				if(found != null)
				{
					//Is it still alive?
					if(!found.Item2.IsRecycled)
						return found.Item2;

					sizeList.Remove(found);
				}
			}


			return null;
		}

		private static void AddServiceIcon(Service service, Bitmap bmp, ServiceIconSize size)
		{
			//Get the collection.
			List<Tuple<string, Bitmap>> sizeList = null;

			switch(size)
			{
				case ServiceIconSize.Small:
					sizeList = SmallIconCache;
					break;
				case ServiceIconSize.Large:
					sizeList = LargeIconCache;
					break;
				case ServiceIconSize.Fab:
					sizeList = FabIconCache;
					break;
			}

			lock(sizeList)
			{
				// Entries are only appended, so a service may appear more than once; lookups take
				// the first live match.
				sizeList.Add(Tuple.Create(service.Information.ServiceName, bmp));
			}
		}

		private static Task<Bitmap> DecodeServiceIconAsync(Service service, ServiceIconSize size)
		{
			return Task<Bitmap>.Factory.StartNew(() => DecodeServiceIcon(service, size));
		}

		private static Bitmap DecodeServiceIcon(Service service, ServiceIconSize size)
		{
			// Small uses the regular icon; Large and Fab both ask the service for its FAB variant.
			bool preferFab = size != ServiceIconSize.Small;

			byte[] base64Icon = Convert.FromBase64String(service.GetIcon(preferFab));

			var serviceIconBitmap = BitmapFactory.DecodeByteArray(base64Icon, 0, base64Icon.Length);

			if(size == ServiceIconSize.Fab)
			{
				//I scale this dynamically to handle all possible screen sizes.
				int serviceFabIconDimens = GetPixels(Application.Context, 36);

				return
					Bitmap.CreateScaledBitmap(serviceIconBitmap, serviceFabIconDimens,
						serviceFabIconDimens, true);
			}

			return serviceIconBitmap;
		}

		public static void SetImageViewWithParticipantPhoto(BubbleGroup group, string participantAddress, global::Android.App.Activity activity, ImageView view, bool round = true)
		{
			//If this is a group message through NSC this will cause a weird state.
			//We should ignore this and use the Service's primary bubblegroup to get the photo.
			if (participantAddress == VisualBubble.NonSignedChannel)
			{
				MediaUtils.SetImageViewWithBubbleGroupPhoto(group, activity, view);
				return;
			}

			PrilafenParticipant found =
				group.Participants.FirstOrDefault(
					participant => @group.Service.BubbleGroupComparer(participant.Address, participantAddress));

			if (found == null)
			{
				//If we don't have the contact we have to run another async method to attempt to
				//get the contact.
				BubbleGroupUpdater.UpdateUnknownPartyParticipant(group, participantAddress, null);
				LoadPhotoNull(view);
				return;
			}

			SetImageViewWithParticipantPhoto(group.Service, found, activity, view, round);
		}

		private static void SetImageViewWithParticipantPhoto(Service service, PrilafenParticipant participant, global::Android.App.Activity activity, ImageView view, bool round = true)
		{
			//The tag makes sure a late photo update doesn't overwrite a view that has been recycled
			//for another item in the meantime.
			string tag = Guid.NewGuid().ToString();
			view.SetTag(Resource.Id.GlideTag, tag);

			//NOTE: Photo could possibly not have been set yet.
			if (!participant.IsPhotoSetFromService)
			{
				BubbleGroupUpdater.UpdateParticipantPhoto(service, participant, thumbnail =>
				{
					activity.RunOnUiThread(() =>
					{
						//This is must pass to make sure we aren't trying to load a photo for a recycled
						//view when we currently need it for a NEW view.
						if (tag == (string)view.GetTag(Resource.Id.GlideTag))
							MediaUtils.LoadPhoto(view, participant.Photo, participant.Name, round);
					});
				});
			}

			// A photo is only shown when it came from the service or the cache, or one exists;
			// otherwise the view is blanked until the update callback fills it in.
			if (!participant.IsPhotoSetFromService && !participant.IsPhotoSetInitiallyFromCache && (participant.Photo == null))
			{
				LoadPhotoNull(view);
				return;
			}

			MediaUtils.LoadPhoto(view, participant.Photo, participant.Name, round);
		}

		private static async void LoadPhoto(ImageView view, PrilafenThumbnail thumbnail, string name = null, bool round = true)
		{
			if (thumbnail == null)
			{
				//Load default photo with chat initials.
				if (round)
					GenericImageLoader.LoadDefaultRound(view, name);
				else
					GenericImageLoader.LoadDefault(view, name);

				return;
			}

			if(round)
				GenericImageLoader.LoadRound(view, thumbnail.Location);
			else
				GenericImageLoader.Load(view, thumbnail.Location);
		}

		private static void LoadPhotoNull(ImageView view)
		{
			GenericImageLoader.LoadNull(view);
		}

		public static void SetImageViewWithBubbleGroupPhoto(BubbleGroup group, global::Android.App.Activity activity, ImageView view, bool round = true)
		{
			//This should ALWAYS call on the primary bubble group.
			group = BubbleGroupManager.GetPrimary(group);

			//The tag makes sure a late photo update doesn't overwrite a view that has been recycled
			//for another item in the meantime.
			string tag = Guid.NewGuid().ToString();
			view.SetTag(Resource.Id.GlideTag, tag);

			//NOTE: Photo could possibly not have been set yet.
			if (!group.IsPhotoSetFromService)
			{
				BubbleGroupUpdater.UpdatePhoto(group, thumbnail =>
				{
					activity.RunOnUiThread(() =>
					{
						//This is must pass to make sure we aren't trying to load a photo for a recycled
						//view when we currently need it for a NEW view.
						if (tag == (string)view.GetTag(Resource.Id.GlideTag))
							MediaUtils.LoadPhoto(view, group.Photo, @group.Title, round);
					});
				});
			}

			if (!group.IsPhotoSetFromService && !group.IsPhotoSetInitiallyFromCache && (group.Photo == null))
			{
				LoadPhotoNull(view);
				return;
			}

			MediaUtils.LoadPhoto(view, group.Photo, @group.Title, round);
		}

		private static void SetServiceIcon(ImageView view, Service service, Bitmap bmp, ListView listView, bool invalidate)
		{
			//Are we using ImageButton?
			bool useDrawable = view is ImageButton;

			Drawable drawable = null;

			// On an ImageButton the tint goes on the drawable; on other image views it goes on the
			// view itself.
			if (useDrawable)
			{
				drawable = new BitmapDrawable(view.Context.Resources, bmp);
				view.SetImageDrawable(drawable);
			}
			else
				view.SetImageBitmap(bmp);

			//Set the tinting if any.
			if (!(service is UnifiedService) && service.UserSettings != null)
			{
				//Tint the image.
				var filter = new PorterDuffColorFilter(Color.ParseColor(Utils.ColorIntToString(service.UserSettings.ServiceColor)), PorterDuff.Mode.Multiply);

				if (useDrawable)
					drawable.SetColorFilter(filter);
				else
					view.SetColorFilter(filter);
			}
			else
				view.SetColorFilter(null);

			if (invalidate)
			{
				try
				{
					if (listView != null)
						listView.InvalidateViews();
					else
						view.Invalidate();
				}
				catch
				{
					//IDK why, but I saw a NullReferenceException here.
				}
			}
		}

		public static void SetServiceIconSync(ImageView view, Service service, ServiceIconSize size = ServiceIconSize.Fab)
		{
			Bitmap bmp = GetServiceIcon(service, size);

			if (bmp == null)
			{
				bmp = DecodeServiceIcon(service, size);
				AddServiceIcon(service, bmp, size);
			}

			SetServiceIcon(view, service, bmp, null, false);
		}

		public static void SetServiceIcon(ImageView view, Service service, ServiceIconSize size, ListView listView = null,
			bool async = false)
		{
			Bitmap bitmap = GetServiceIcon(service, size);

			// Cached path: here the async flag is passed on as the invalidate flag, so a
			// synchronous call does not invalidate.
			if (bitmap != null)
			{
				SetServiceIcon(view, service, bitmap, listView, async);
				return;
			}

			// The key joins the service name with the enum name, for example a service named
			// "Chat" at Large gives "ChatLarge".
			string key = service.Information.ServiceName + size;

			// A decode for this service and size is already in flight, so this request is queued
			// and replayed once the first decode finishes. Without this, every list row would
			// decode the same icon at once.
			if (_processing.ContainsKey(key))
			{
				// The replay passes true so the view or list is invalidated, since the icon
				// arrives after the row was drawn.
				_processing[key].Add(() => SetServiceIcon(view, service, size, listView, true));
				return;
			}

			// The first request also queues itself, so it is applied by the same replay loop as
			// any later ones.
			_processing[key] = new List<Action>();
			_processing[key].Add(() => SetServiceIcon(view, service, size, listView, true));

			// Runs off the UI thread; the view.Post below brings the callbacks back to the UI
			// thread, where _processing is read and cleared. x.Result rethrows if decoding failed,
			// so on failure the waiting callbacks for this key are never run or removed.
			DecodeServiceIconAsync(service, size).ContinueWith(x =>
			{
				bitmap = x.Result;
				AddServiceIcon(service, bitmap, size);

				//All requests that came in while processing will be called.
				view.Post(() =>
				{
					if (_processing.ContainsKey(key))
					{
						foreach (Action action in _processing[key])
							action();
					}

					//Remove the processing list instance.
					_processing.Remove(key);
				});
			});
		}
	}
}

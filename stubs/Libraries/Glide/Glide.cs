// Stand-in for the Glide image loading library (com.bumptech.glide, 3.x API): With(context).Load(model)…Into(imageView) decodes local files, content uris and bytes with BitmapFactory, fetches URLs through the OkHttp stand-in, and calls listeners as Glide does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;
using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Load.Model;
using Com.Bumptech.Glide.Module;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Request.Target;

namespace Com.Bumptech.Glide
{
	/// <summary>One instance per process, set up from the IGlideModule classes found in the loaded assemblies (the manifest's module list on a phone).</summary>
	[Register ("com/bumptech/glide/Glide", DoNotGenerateAcw = true)]
	public class Glide : Java.Lang.Object
	{
		static readonly object gate = new object ();
		static Glide glide;
		readonly Dictionary<string, IModelLoaderFactory> loaders = new Dictionary<string, IModelLoaderFactory> ();

		Glide (GlideBuilder builder) { DecodeFormat = builder.DecodeFormat; }

		internal DecodeFormat DecodeFormat { get; }

		public static Glide Get (Context context)
		{
			lock (gate) {
				if (glide != null)
					return glide;
				var modules = AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic)
					.SelectMany (a => { try { return a.GetTypes (); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where (t => t != null).ToArray (); } })
					.Where (t => typeof (IGlideModule).IsAssignableFrom (t) && t.IsClass && !t.IsAbstract && t.GetConstructor (Type.EmptyTypes) != null)
					.Select (t => (IGlideModule) Activator.CreateInstance (t)).ToList ();
				var builder = new GlideBuilder (context);
				foreach (var m in modules)
					m.ApplyOptions (context, builder);
				glide = new Glide (builder);
				foreach (var m in modules)
					m.RegisterComponents (context, glide);
				return glide;
			}
		}

		public static RequestManager With (Context context) { return RequestManager.For (Get (context)); }

		public void Register (Java.Lang.Class modelClass, Java.Lang.Class resourceClass, IModelLoaderFactory factory)
		{
			lock (loaders)
				loaders [modelClass.Name] = factory;
		}

		/// <summary>Nothing is kept in memory or on disk between loads here.</summary>
		public void ClearMemory () { }
		public void ClearDiskCache () { }

		internal IModelLoader UrlLoader (Context context)
		{
			IModelLoaderFactory factory;
			lock (loaders)
				if (!loaders.TryGetValue (typeof (GlideUrl).FullName, out factory))
					loaders [typeof (GlideUrl).FullName] = factory = new Integration.Okhttp.OkHttpUrlLoader.Factory ();
			return factory.Build (context);
		}
	}

	[Register ("com/bumptech/glide/GlideBuilder", DoNotGenerateAcw = true)]
	public class GlideBuilder : Java.Lang.Object
	{
		public GlideBuilder (Context context) { }
		internal DecodeFormat DecodeFormat { get; private set; } = DecodeFormat.Default;
		public GlideBuilder SetDecodeFormat (DecodeFormat decodeFormat) { DecodeFormat = decodeFormat; return this; }
	}

	/// <summary>Starts requests; while paused, new requests wait until ResumeRequests.</summary>
	[Register ("com/bumptech/glide/RequestManager", DoNotGenerateAcw = true)]
	public class RequestManager : Java.Lang.Object
	{
		static RequestManager manager;
		readonly List<Action> waiting = new List<Action> ();

		RequestManager (Glide glide) { Glide = glide; }

		internal Glide Glide { get; }
		internal static RequestManager For (Glide glide) { lock (typeof (RequestManager)) return manager ?? (manager = new RequestManager (glide)); }

		public DrawableTypeRequest Load (string @string) { return new DrawableTypeRequest (this, @string, null); }
		public DrawableTypeRequest Load (byte[] model) { return new DrawableTypeRequest (this, null, model); }
		public DrawableTypeRequest Load (byte[] model, string id) { return new DrawableTypeRequest (this, null, model); }

		public bool IsPaused { get; private set; }
		public void PauseRequests () { lock (waiting) IsPaused = true; }

		public void ResumeRequests ()
		{
			Action[] run;
			lock (waiting) {
				IsPaused = false;
				run = waiting.ToArray ();
				waiting.Clear ();
			}
			foreach (var a in run)
				a ();
		}

		internal void Run (Action start)
		{
			lock (waiting)
				if (IsPaused) {
					waiting.Add (start);
					return;
				}
			start ();
		}
	}

	[Register ("com/bumptech/glide/DrawableRequestBuilder", DoNotGenerateAcw = true)]
	public class DrawableRequestBuilder : Java.Lang.Object
	{
		// The request each view shows last: a finished load for an older request is dropped.
		static readonly ConditionalWeakTable<ImageView, object> current = new ConditionalWeakTable<ImageView, object> ();

		readonly RequestManager manager;
		readonly string location;
		readonly byte[] bytes;
		ITransformation[] transformations = new ITransformation[0];
		Drawable placeholder;
		int placeholderId, errorId, width = -1, height = -1;
		bool centerCrop;
		IRequestListener listener;

		internal DrawableRequestBuilder (RequestManager manager, string location, byte[] bytes) { this.manager = manager; this.location = location; this.bytes = bytes; }

		public DrawableRequestBuilder BitmapTransform (params ITransformation[] bitmapTransformations) { transformations = bitmapTransformations ?? new ITransformation[0]; return this; }
		public DrawableRequestBuilder DiskCacheStrategy (DiskCacheStrategy strategy) { return this; }
		public DrawableRequestBuilder SkipMemoryCache (bool skip) { return this; }
		public DrawableRequestBuilder DontAnimate () { return this; }
		public DrawableRequestBuilder Placeholder (Drawable drawable) { placeholder = drawable; return this; }
		public DrawableRequestBuilder Placeholder (int resourceId) { placeholderId = resourceId; return this; }
		public DrawableRequestBuilder Error (int resourceId) { errorId = resourceId; return this; }
		public DrawableRequestBuilder CenterCrop () { centerCrop = true; return this; }
		public DrawableRequestBuilder FitCenter () { centerCrop = false; return this; }
		public DrawableRequestBuilder Override (int width, int height) { this.width = width; this.height = height; return this; }
		public DrawableRequestBuilder Listener (IRequestListener requestListener) { listener = requestListener; return this; }

		/// <summary>Shows the placeholder (or clears the view), then loads: a local file or bytes at once, a URL on a worker with the result posted to the UI loop.</summary>
		public ITarget Into (ImageView view)
		{
			if (view == null)
				throw new Java.Lang.IllegalArgumentException ("You must pass in a non null View");
			var target = new GlideDrawableImageViewTarget (view);
			var token = new object ();
			current.AddOrUpdate (view, token);
			if (placeholder != null)
				view.SetImageDrawable (placeholder);
			else if (placeholderId != 0)
				view.SetImageResource (placeholderId);
			else
				view.SetImageDrawable (null);
			manager.Run (() => Start (view, target, token));
			return target;
		}

		bool IsRemote { get { return location != null && (location.StartsWith ("http://", StringComparison.OrdinalIgnoreCase) || location.StartsWith ("https://", StringComparison.OrdinalIgnoreCase)); } }

		void Start (ImageView view, ITarget target, object token)
		{
			if (!IsRemote) {
				Finish (view, target, token, Fetch (view.Context));
				return;
			}
			Task.Run (() => Fetch (view.Context)).ContinueWith (t => new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => Finish (view, target, token, t.Result)));
		}

		// The encoded image, or the exception that stopped the load.
		object Fetch (Context context)
		{
			try {
				if (bytes != null)
					return bytes;
				if (IsRemote || location.StartsWith ("content:", StringComparison.OrdinalIgnoreCase)) {
					using (var stream = IsRemote ? manager.Glide.UrlLoader (context).LoadData (new GlideUrl (location))
						: context.ContentResolver.OpenInputStream (Android.Net.Uri.Parse (location))) {
						var m = new MemoryStream ();
						stream.CopyTo (m);
						return m.ToArray ();
					}
				}
				var path = location;
				while (path.StartsWith ("file://", StringComparison.OrdinalIgnoreCase))
					path = path.Substring (7);
				return File.ReadAllBytes (Uri.UnescapeDataString (path));
			} catch (Java.Lang.Exception e) {
				return e;
			} catch (Exception e) {
				return new Java.IO.IOException (e.Message);
			}
		}

		void Finish (ImageView view, ITarget target, object token, object result)
		{
			object shown;
			if (!current.TryGetValue (view, out shown) || shown != token)
				return;
			Java.Lang.Object model = location != null ? (Java.Lang.Object) new Java.Lang.String (location) : new Java.Lang.String ("byte[]");
			var data = result as byte[];
			var bitmap = data == null || data.Length == 0 ? null : BitmapFactory.DecodeByteArray (data, 0, data.Length);
			if (bitmap == null) {
				var e = result as Java.Lang.Exception ?? new Java.IO.IOException ("Failed to load resource");
				if (listener != null && listener.OnException (e, model, target, true))
					return;
				if (errorId != 0)
					try {
						view.SetImageResource (errorId);
					} catch (Java.Lang.Throwable) {
						// A missing error drawable leaves the placeholder, as Glide does.
					}
				return;
			}
			bitmap = Size (bitmap);
			foreach (var t in transformations)
				bitmap = t.Transform (bitmap, bitmap.Width, bitmap.Height);
			var drawable = new BitmapDrawable (view.Context.Resources, bitmap);
			if (listener != null && listener.OnResourceReady (drawable, model, target, false, true))
				return;
			view.SetImageBitmap (bitmap);
		}

		Bitmap Size (Bitmap bitmap)
		{
			if (width <= 0 || height <= 0 || (bitmap.Width == width && bitmap.Height == height))
				return bitmap;
			if (centerCrop)
				return Bitmap.CreateScaledBitmap (bitmap, width, height, true);
			double scale = Math.Min ((double) width / bitmap.Width, (double) height / bitmap.Height);
			return Bitmap.CreateScaledBitmap (bitmap, Math.Max (1, (int) Math.Round (bitmap.Width * scale)), Math.Max (1, (int) Math.Round (bitmap.Height * scale)), true);
		}
	}

	[Register ("com/bumptech/glide/DrawableTypeRequest", DoNotGenerateAcw = true)]
	public class DrawableTypeRequest : DrawableRequestBuilder
	{
		internal DrawableTypeRequest (RequestManager manager, string location, byte[] bytes) : base (manager, location, bytes) { }
	}
}

namespace Com.Bumptech.Glide.Load
{
	[Register ("com/bumptech/glide/load/DecodeFormat", DoNotGenerateAcw = true)]
	public sealed class DecodeFormat : Java.Lang.Enum
	{
		DecodeFormat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
		public static readonly DecodeFormat PreferArgb8888 = new DecodeFormat (), PreferRgb565 = new DecodeFormat (), Default = PreferRgb565;
	}

	/// <summary>A bitmap transformation; the stand-in hands it the decoded bitmap and the size wanted.</summary>
	[Register ("com/bumptech/glide/load/Transformation", "", "")]
	public interface ITransformation : IJavaObject
	{
		string Id { get; }
		Bitmap Transform (Bitmap toTransform, int outWidth, int outHeight);
	}
}

namespace Com.Bumptech.Glide.Load.Engine
{
	[Register ("com/bumptech/glide/load/engine/DiskCacheStrategy", DoNotGenerateAcw = true)]
	public sealed class DiskCacheStrategy : Java.Lang.Enum
	{
		DiskCacheStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
		public static readonly DiskCacheStrategy All = new DiskCacheStrategy (), None = new DiskCacheStrategy (), Source = new DiskCacheStrategy (), Result = new DiskCacheStrategy ();
	}
}

namespace Com.Bumptech.Glide.Load.Model
{
	[Register ("com/bumptech/glide/load/model/GlideUrl", DoNotGenerateAcw = true)]
	public class GlideUrl : Java.Lang.Object
	{
		readonly string url;
		public GlideUrl (string url) { this.url = url; }
		public override string ToString () { return url; }
	}

	/// <summary>Fetches a model's encoded data.</summary>
	[Register ("com/bumptech/glide/load/model/ModelLoader", "", "")]
	public interface IModelLoader : IJavaObject
	{
		Stream LoadData (Java.Lang.Object model);
	}

	[Register ("com/bumptech/glide/load/model/ModelLoaderFactory", "", "")]
	public interface IModelLoaderFactory : IJavaObject
	{
		IModelLoader Build (Context context);
	}
}

namespace Com.Bumptech.Glide.Module
{
	[Register ("com/bumptech/glide/module/GlideModule", "", "")]
	public interface IGlideModule : IJavaObject
	{
		void ApplyOptions (Context context, GlideBuilder builder);
		void RegisterComponents (Context context, Glide glide);
	}
}

namespace Com.Bumptech.Glide.Request
{
	[Register ("com/bumptech/glide/request/RequestListener", "", "")]
	public interface IRequestListener : IJavaObject
	{
		bool OnException (Java.Lang.Exception p0, Java.Lang.Object p1, ITarget p2, bool p3);
		bool OnResourceReady (Java.Lang.Object p0, Java.Lang.Object p1, ITarget p2, bool p3, bool p4);
	}
}

namespace Com.Bumptech.Glide.Request.Target
{
	[Register ("com/bumptech/glide/request/target/Target", "", "")]
	public interface ITarget : IJavaObject
	{
	}

	[Register ("com/bumptech/glide/load/resource/drawable/GlideDrawableImageViewTarget", DoNotGenerateAcw = true)]
	public class GlideDrawableImageViewTarget : Java.Lang.Object, ITarget
	{
		public GlideDrawableImageViewTarget (ImageView view) { View = view; }
		public ImageView View { get; }
	}
}

namespace Com.Bumptech.Glide.Integration.Okhttp
{
	/// <summary>Checks a downloaded body before Glide decodes it; false rejects the image.</summary>
	[Register ("com/bumptech/glide/integration/okhttp/OkHttpImageDownloader", "", "")]
	public interface IOkHttpImageDownloader : IJavaObject
	{
		bool Load (Java.IO.ByteArrayInputStream responseBody);
	}

	/// <summary>Fetches a GlideUrl with OkHttp.</summary>
	[Register ("com/bumptech/glide/integration/okhttp/OkHttpUrlLoader", DoNotGenerateAcw = true)]
	public class OkHttpUrlLoader : Java.Lang.Object, IModelLoader
	{
		readonly Com.Squareup.Okhttp.OkHttpClient client;
		readonly IOkHttpImageDownloader downloader;

		public OkHttpUrlLoader (Com.Squareup.Okhttp.OkHttpClient client, IOkHttpImageDownloader downloader) { this.client = client; this.downloader = downloader; }

		public Stream LoadData (Java.Lang.Object model)
		{
			var request = new Com.Squareup.Okhttp.Request.Builder ().Url (model.ToString ()).Build ();
			var response = client.NewCall (request).Execute ();
			if (!response.IsSuccessful)
				throw new Java.IO.IOException ("Request failed with code: " + response.Code);
			var bytes = response.Body ().Bytes ();
			if (downloader != null && !downloader.Load (new Java.IO.ByteArrayInputStream (bytes)))
				throw new Java.IO.IOException ("The image downloader rejected the response");
			return new MemoryStream (bytes, false);
		}

		[Register ("com/bumptech/glide/integration/okhttp/OkHttpUrlLoader$Factory", DoNotGenerateAcw = true)]
		public class Factory : Java.Lang.Object, IModelLoaderFactory
		{
			readonly Com.Squareup.Okhttp.OkHttpClient client;
			readonly IOkHttpImageDownloader downloader;

			public Factory () : this (new Com.Squareup.Okhttp.OkHttpClient ()) { }
			public Factory (Com.Squareup.Okhttp.OkHttpClient client) : this (client, null) { }
			public Factory (Com.Squareup.Okhttp.OkHttpClient client, IOkHttpImageDownloader downloader) { this.client = client; this.downloader = downloader; }

			public IModelLoader Build (Context context) { return new OkHttpUrlLoader (client, downloader); }
		}
	}
}

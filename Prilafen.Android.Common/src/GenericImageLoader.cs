/*
 * Loads pictures into Android ImageViews through Glide, and builds initials tiles when there is no
 * picture. Locations go through GetLocation, which marks local paths so that Glide skips disk
 * caching for them. Names go through GetInitials and GetDefaultColor into TextDrawable tiles.
 * GetDefaultPicture draws a tile onto a bitmap. The Load methods instead use the tile as the
 * placeholder of a Glide request on an empty byte array. Every Load method swallows its
 * exceptions, so a failure never reaches the caller.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Com.Amulyakhare.Textdrawable;
using Com.Amulyakhare.Textdrawable.Util;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Integration.Okhttp;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Load.Model;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Request.Target;
using Java.Lang;
using Java.IO;
using Exception = System.Exception;
using JP.Wasabeef.Glide.Transformations;
using Com.Squareup.Okhttp;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilafen.Framework;
using System;
using IOException = Java.IO.IOException;
using Runnable = Java.Lang.Runnable;

namespace Prilafen.Android.Common {
	public class GenericImageLoader {
		/// <summary>
		/// Built once from the application context and shared by every LoadRound request.
		/// </summary>
		static readonly CropCircleTransformation CropCircleTransformationInstance =
			new CropCircleTransformation(Application.Context);

		/// <summary>
		/// Adapts an Action to Glide's request listener. Returning false tells Glide the event is
		/// not handled, so Glide still sets the image or error drawable itself. The action runs
		/// only on success.
		/// </summary>
		class Callback : Java.Lang.Object, IRequestListener {
			readonly Action _action;

			public Callback(Action action) => _action = action;

			public bool OnException(Java.Lang.Exception p0, Java.Lang.Object p1, ITarget p2, bool p3) => false;

			public bool OnResourceReady(Java.Lang.Object p0, Java.Lang.Object p1, ITarget p2, bool p3, bool p4) {
				_action();
				return false;
			}
		}

		/// <summary>
		/// Glide needs memory cleared on the UI thread and the disk cache cleared off it, so the
		/// work is split this way. The method returns before either part finishes.
		/// </summary>
		public static void Clear() {
			var glide = Glide.Get(Application.Context);
			Application.SynchronizationContext.Post(o => glide.ClearMemory(), null);
			Task.Factory.StartNew(() => glide.ClearDiskCache());
		}

		/// <summary>
		/// TextDrawable's material palette maps the name to a color, so a given name keeps its
		/// color. Every blank name gets one shared color, and any failure gives black.
		/// </summary>
		private static Color GetDefaultColor(string name) {
			try {
				if (string.IsNullOrWhiteSpace(name)) {
					name = string.Empty;
				}

				return new Color(ColorGenerator.Material.GetColor(name));
			} catch {
				// ignored
			}

			return Color.Black;
		}


		/// <summary>
		/// Drops punctuation, symbols, control characters and digits, collapses whitespace and
		/// removes a trailing jr, sr or roman numeral up to nine. It then keeps the first letters
		/// of the first and last words, allowing one middle word. For example, mary ann smith jr.
		/// becomes mary ann smith and then MS. If the final pattern fails to match, the cleaned
		/// text is cut to its first two characters.
		/// </summary>
		private static string ExtractInitialsFromName(string name) {
			// remove all special characters and all punctuation
			var noPossibilityOfSpecialChars = Regex.Replace(name, @"[\p{P}\p{S}\p{C}\p{N}]+", "");
			// reduce all multiple whitespaces to a single one
			var singleSpaces = Regex.Replace(noPossibilityOfSpecialChars, @"\p{Z}+", " ");
			// remove any trailing suffix
			var removeSuffix = Regex.Replace(singleSpaces.Trim(),
				@"\s+(?:[JS]R|I{1,3}|I[VX]|VI{0,3})$", "",
				RegexOptions.IgnoreCase);
			// extract initials
			var initials = Regex.Replace(removeSuffix,
				@"^(\p{L})[^\s]*(?:\s+(?:\p{L}+\s+(?=\p{L}))?(?:(\p{L})\p{L}*)?)?$",
				@"$1$2").Trim();

			if (initials.Length > 2) {
				initials = initials.Substring(0, 2);
			}

			return initials.ToUpperInvariant();
		}

		private static System.Tuple<bool, string> GetLocation(string location) {
			if (Utils.IsUrl(location))
				return System.Tuple.Create(false, location);

			return System.Tuple.Create(true, "file://" + location);
		}

		/// <summary>
		/// Gives ? for blank names, for phone-like text or text starting with +, and whenever
		/// something throws.
		/// </summary>
		private static string GetInitials(string name) {
			try {
				if (string.IsNullOrWhiteSpace(name)) {
					return "?";
				}

				if (PhoneBook.IsPossibleNumber(name) || name[0] == '+') {
					return "?";
				}

				return ExtractInitialsFromName(name);
			} catch {
				// ignored
			}

			return "?";
		}

		/// <summary>
		/// Draws a rectangular tile onto a new square bitmap of 96 or 196 pixels, without Glide.
		/// The canvas is disposed, but the bitmap goes to the caller.
		/// </summary>
		public static Bitmap GetDefaultPicture(Context context, bool preview, string name) {
			int bounds = preview ? 96 : 196;
			Bitmap output = Bitmap.CreateBitmap(bounds, bounds, Bitmap.Config.Argb8888);
			using (var canvas = new Canvas(output)) {
				var textDrawable = TextDrawable
					.InvokeBuilder()
					.BuildRect(GetInitials(name), GetDefaultColor(name));
				textDrawable.SetBounds(0, 0, bounds, bounds);
				textDrawable.Draw(canvas);
			}

			return output;
		}

		public static void LoadRound(ImageView view, string location) {
			try {
				// A blank location returns before Glide runs, so the view keeps what it showed.
				if (string.IsNullOrWhiteSpace(location)) {
					return;
				}

				var locationTuple = GetLocation(location);

				Glide.With(view.Context)
					.Load(locationTuple.Item2)
					.BitmapTransform(new Com.Bumptech.Glide.Load.ITransformation[] {
						CropCircleTransformationInstance
					})
					.DiskCacheStrategy(locationTuple.Item1 ? DiskCacheStrategy.None : DiskCacheStrategy.All)
					.Into(view);
			} catch {
				// ignored
			}
		}

		public static void LoadDefaultRound(ImageView view, string name) {
			try {
				// Empty bytes give Glide nothing to decode, so the view is left showing the round
				// placeholder. Going through Glide also replaces any earlier request bound to the
				// view.
				var emptyRaw = new byte[] { };
				var textDrawable = TextDrawable
					.InvokeBuilder()
					.BuildRound(GetInitials(name), GetDefaultColor(name));
				Glide.With(view.Context)
					.Load(emptyRaw)
					.Placeholder(textDrawable)
					.DontAnimate()
					.Into(view);
			} catch {
				// ignored
			}
		}

		public static void LoadNoDiskCache(ImageView view, byte[] bytes, string id) {
			try {
				Glide.With(view.Context)
					.Load(bytes, id)
					.SkipMemoryCache(false)
					.Into(view);
			} catch {
				// ignored
			}
		}

		public static void Load(ImageView view, string location) {
			try {
				if (string.IsNullOrWhiteSpace(location)) {
					return;
				}
				var locationTuple = GetLocation(location);

				Glide.With(view.Context)
					.Load(locationTuple.Item2)
					.DiskCacheStrategy(locationTuple.Item1 ? DiskCacheStrategy.None : DiskCacheStrategy.All)
					.Into(view);
			} catch {
				// ignored
			}
		}

		public static void LoadDefault(ImageView view, string name) {
			try {
				var emptyRaw = new byte[] { };
				var textDrawable = TextDrawable
					.InvokeBuilder()
					.BuildRect(GetInitials(name), GetDefaultColor(name));
				Glide.With(view.Context)
					.Load(emptyRaw)
					.Placeholder(textDrawable)
					.DontAnimate()
					.Into(view);
			} catch {
				// ignored
			}
		}

		/// <summary>
		/// The same empty-bytes request without a placeholder, so the view's image is cleared.
		/// </summary>
		public static void LoadNull(ImageView view) {
			try {
				var emptyRaw = new byte[] { };
				Glide.With(view.Context)
					.Load(emptyRaw)
					.DontAnimate()
					.Into(view);
			} catch {
				// ignored
			}
		}

		public static void LoadPreview(ImageView view, string location) {
			try {
				if (string.IsNullOrWhiteSpace(location)) {
					return;
				}

				var locationTuple = GetLocation(location);

				Glide.With(view.Context)
					.Load(locationTuple.Item2)
					.Error(Resource.Drawable.LinkPreviewDefaultImage)
					.DontAnimate()
					.DiskCacheStrategy(locationTuple.Item1 ? DiskCacheStrategy.None : DiskCacheStrategy.All)
					.Into(view);
			} catch {
				// ignored
			}
		}

		/// <summary>
		/// A two-argument call never picks this overload, because C# prefers the overload without
		/// omitted optional parameters. A blank location runs the action at once. Otherwise the
		/// action runs only once the image is ready.
		/// </summary>
		public static void Load(ImageView view, string location, Action action = null) {
			try {
				if (string.IsNullOrWhiteSpace(location)) {
					action?.Invoke();
					return;
				}

				var locationTuple = GetLocation(location);

				var builder = Glide.With(view.Context)
					.Load(locationTuple.Item2)
					.FitCenter()
					.DiskCacheStrategy(locationTuple.Item1 ? DiskCacheStrategy.None : DiskCacheStrategy.All);
				if (action != null) {
					builder.Listener(new Callback(action));
				}

				builder.Into(view);
			} catch {
				// ignored
			}
		}
	}
}

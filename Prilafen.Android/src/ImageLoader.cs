using System;
using System.IO;

using Android.Graphics.Drawables;

using Com.Facebook.Drawee.Backends.Pipeline;
using Com.Facebook.Drawee.Controller;
using Com.Facebook.Drawee.View;

using Prilafen.Framework;
using Prilafen.Framework.Gifs;
using Prilafen.Framework.Stickers;

using Throwable = Java.Lang.Throwable;

namespace Prilafen.Android
{
    /// <summary>
    /// Loads images, stickers and GIFs into Fresco views: from the app's resources, from a file or
    /// a URL, or from the sticker and GIF caches (downloading what is not cached yet).
    /// </summary>
    public static class ImageLoader
    {
        /// <summary>
        /// File: a picture on the device, animations play. ForceAnimated: a sticker whose animation
        /// always plays. OnlyAnimated: a modern sticker, shown as it is (animated if it is).
        /// </summary>
        public enum LoadType
        {
            File,
            ForceAnimated,
            OnlyAnimated
        }

        private class ControllerListener : BaseControllerListener
        {
            private readonly Action<string, Java.Lang.Object, IAnimatable> _success;
            private readonly Action<string, Throwable> _error;

            public ControllerListener(Action<string, Java.Lang.Object, IAnimatable> success, Action<string, Throwable> error)
            {
                _success = success;
                _error = error;
            }

            public override void OnFinalImageSet(string id, Java.Lang.Object imageInfo, IAnimatable animatable)
            {
                if (animatable != null)
                {
                    animatable.Start();
                }
                _success?.Invoke(id, imageInfo, animatable);
            }

            public override void OnFailure(string id, Throwable throwable)
            {
                _error?.Invoke(id, throwable);
            }
        }

        private static void Load(SimpleDraweeView view, global::Android.Net.Uri uri, bool autoPlay,
            Action<string, Java.Lang.Object, IAnimatable> success, Action<string, Throwable> error)
        {
            if (view == null)
                return;

            var builder = Fresco.NewDraweeControllerBuilder()
                .SetUri(uri)
                .SetAutoPlayAnimations(autoPlay)
                .SetOldController(view.Controller);
            if (success != null || error != null)
            {
                builder.SetControllerListener(new ControllerListener(success, error));
            }
            view.Controller = builder.Build();
        }

        private static global::Android.Net.Uri ToUri(string location)
        {
            if (Utils.IsUrl(location) || location.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                return global::Android.Net.Uri.Parse(location);
            return global::Android.Net.Uri.FromFile(new Java.IO.File(location));
        }

        /// <summary>
        /// Loads a drawable of the app's resources.
        /// </summary>
        public static void Load(SimpleDraweeView view, int resourceId,
            Action<string, Java.Lang.Object, IAnimatable> success, Action<string, Throwable> error)
        {
            Load(view, global::Android.Net.Uri.Parse("res:///" + resourceId), false, success, error);
        }

        /// <summary>
        /// Loads a file or a URL.
        /// </summary>
        public static void Load(SimpleDraweeView view, string location, LoadType type,
            Action<string, Java.Lang.Object, IAnimatable> success = null, Action<string, Throwable> error = null)
        {
            if (string.IsNullOrEmpty(location))
            {
                error?.Invoke(null, new Java.IO.FileNotFoundException("No location to load."));
                return;
            }

            Load(view, ToUri(location), true, success, error);
        }

        /// <summary>
        /// Loads a sticker's or a GIF's picture (location is its still or animated location). A
        /// picture that is not in the cache is downloaded into it first.
        /// </summary>
        public static void LoadFromCache(SimpleDraweeView view, string location, object item,
            Action<string, Java.Lang.Object, IAnimatable> success = null, Action<string, Throwable> error = null)
        {
            if (string.IsNullOrEmpty(location))
            {
                error?.Invoke(null, new Java.IO.FileNotFoundException("No location to load."));
                return;
            }

            if (Utils.IsUrl(location) || File.Exists(location))
            {
                if (!Utils.IsUrl(location))
                {
                    // The caches are trimmed by last access, so a picture shown is kept longer.
                    try
                    {
                        File.SetLastAccessTimeUtc(location, DateTime.UtcNow);
                    }
                    catch (Exception)
                    {
                    }
                }
                Load(view, ToUri(location), true, success, error);
                return;
            }

            Action<bool> downloaded = ok =>
            {
                view.Post(() =>
                {
                    if (ok && File.Exists(location))
                    {
                        Load(view, ToUri(location), true, success, error);
                    }
                    else
                    {
                        error?.Invoke(null, new Java.IO.IOException("Failed to download " + location));
                    }
                });
            };

            var sticker = item as Sticker;
            var gif = item as Gif;
            if (sticker != null)
            {
                StickerManager.DownloadSticker(sticker, progress => { }, result => downloaded(result != null));
            }
            else if (gif != null)
            {
                GifManager.DownloadGif(gif, progress => { }, result => downloaded(result != null));
            }
            else
            {
                error?.Invoke(null, new Java.IO.FileNotFoundException(location));
            }
        }

        /// <summary>
        /// Fits width x height into maxWidth x maxHeight (density-independent pixels), keeping the
        /// aspect ratio, and gives the size in pixels; (-1, -1) when there is no size to fit.
        /// </summary>
        public static Tuple<int, int> Scale(int width, int height, int maxWidth, int maxHeight)
        {
            if (width <= 0 || height <= 0 || maxWidth <= 0 || maxHeight <= 0)
                return Tuple.Create(-1, -1);

            var ratio = Math.Min((double)maxWidth / width, (double)maxHeight / height);
            var scaledWidth = Math.Max(1, (int)Math.Round(width * ratio));
            var scaledHeight = Math.Max(1, (int)Math.Round(height * ratio));

            return Tuple.Create(AndroidUtilities.Dp(scaledWidth), AndroidUtilities.Dp(scaledHeight));
        }
    }
}

/*
 * Sizes an ImageView from the pixel dimensions encoded in an image byte array, then hands the
 * bytes to GenericImageLoader for display. Load runs the sizing step first, so the view already
 * has its final width and height before the image arrives. The target width is one static value,
 * computed on first use and shared by every call. When the bounds can't be read, the view falls
 * back to a square of that size.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Prilafen.Framework;

namespace Prilafen.Android.Common
{
    public static class BubbleImageLoader
    {
        /// <summary>
        /// Zero means the value has not been computed yet. It is filled from the first view's
        /// context and reused for all later calls.
        /// </summary>
        static int _minSize = 0;

        /// <summary>
        /// Replaces the layout params with fresh wrap-content (-2, -2) params of the same layout
        /// kind; any other params type is left as it is.
        /// </summary>
        static void RestoreParams(ImageView imageView)
        {
            if (imageView.LayoutParameters is global::Android.Widget.LinearLayout.LayoutParams)
            {
                imageView.LayoutParameters = new global::Android.Widget.LinearLayout.LayoutParams(-2, -2);
            }
            else if (imageView.LayoutParameters is global::Android.Widget.RelativeLayout.LayoutParams)
            {
                imageView.LayoutParameters = new global::Android.Widget.RelativeLayout.LayoutParams(-2, -2);
            }
        }

        public static void SetImageViewSize(ImageView imageView, int newWidth, int originalWidth, int originalHeight)
        {
            MediaUtils.CalculateScaleWidth(originalWidth, originalHeight, newWidth, out int scaledWidth, out int scaledHeight);
            imageView.LayoutParameters.Width = scaledWidth;
            imageView.LayoutParameters.Height = scaledHeight;
        }

        public static void CalculateAndSetSize(ImageView imageView, byte[] bytes, bool setImageViewSize = true)
        {
            if (_minSize == 0)
            {
                _minSize = MediaUtils.GetPixels(imageView.Context, 200);
            }

            if (setImageViewSize && !(bytes == null || bytes.Length == 0))
            {
                try
                {
                    // Bounds-only decoding fills OutWidth and OutHeight without allocating pixels,
                    // so a zero or negative result means the header couldn't be read.
                    var options = new BitmapFactory.Options { InJustDecodeBounds = true };
                    using (var bmp = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length, options))
                    {
                        if (options.OutHeight > 0 && options.OutWidth > 0)
                        {
                            SetImageViewSize(imageView, _minSize, options.OutWidth, options.OutHeight);
                        }
                        else
                        {
                            throw new Exception("Corrupt bytes for async image loader.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.DebugPrint($"Failed to get bitmap size: {ex}");
                    // Passing _minSize for all three sizes asks for a square at the target width.
                    SetImageViewSize(imageView, _minSize, _minSize, _minSize);
                }
            }
        }

        public static void Load(ImageView imageView, byte[] bytes, string id, bool setImageViewSize = true)
        {
            CalculateAndSetSize(imageView, bytes, setImageViewSize);
            GenericImageLoader.LoadNoDiskCache(imageView, bytes, id);
        }
    }
}

/*
 * Sets up Glide at start: bitmaps are decoded as ARGB_8888 where possible, and GlideUrl requests
 * go through OkHttp together with OkHttpImageDownloader. The Register attribute fixes the Java
 * class name, so Java code can refer to the module by that name.
 */
using Android.Content;
using Android.Runtime;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Integration.Okhttp;
using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Load.Model;
using OkHttpClient = Com.Squareup.Okhttp.OkHttpClient;
using Com.Bumptech.Glide.Module;

namespace Prilafen.Android.Common {
    [Register("prilafen/android/common/PrilafenGlideModule")]
    public class PrilafenGlideModule : Java.Lang.Object, IGlideModule {
        public void ApplyOptions(Context context, GlideBuilder builder) {
            builder.SetDecodeFormat(DecodeFormat.PreferArgb8888);
        }

        /// <summary>
        /// Replaces the GlideUrl to InputStream loader with one built on a single OkHttpClient that
        /// every request shares.
        /// </summary>
        public void RegisterComponents(Context context, Glide glide) {
            var client = new OkHttpClient();
            var imageLoader = new OkHttpImageDownloader();
            glide.Register(Java.Lang.Class.FromType(typeof(GlideUrl)),
                Java.Lang.Class.FromType(typeof(Java.IO.InputStream)), new OkHttpUrlLoader.Factory(client, imageLoader));
        }
    }
}

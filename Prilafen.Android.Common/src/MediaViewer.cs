/*
 * Shows one image full screen with zoom and lets the user share it as a PNG. The caller sets the
 * static Thumbnail before starting the activity. OnCreate picks the theme, shows a progress bar
 * and awaits GetThumbnail, which downloads a URL or decodes a local file, then closes the activity
 * if no bitmap comes back. The share menu item stays hidden until the bitmap is ready; sharing
 * writes the bitmap to a new file under the pictures folder and offers it through a send chooser.
 */
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Prilafen.Framework;
using Java.Lang;
using UK.CO.Senab.Photoview;

namespace Prilafen.Android.Common
{
    [Activity(Label = "@string/media_viewer_title", Theme = "@style/Prilafen.DarkActionBar.Light",
        ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
    public class MediaViewer : AppCompatActivity
    {
        /// <summary>
        /// Static input read once in OnCreate, so it must be set before the activity starts.
        /// </summary>
        public static PrilafenThumbnail Thumbnail { get; set; }

        /// <summary>
        /// Set once the bitmap has loaded. Together with _share it handles both orders in which the
        /// menu and the load can finish. If the menu exists first, the item is hidden and
        /// EnableShare shows it later. If the load finishes first, EnableShare finds no item, and
        /// OnCreateOptionsMenu later sees this flag and leaves the item visible.
        /// </summary>
        private bool _initiated;
        private Bitmap _bitmap;
        private IMenuItem _share;

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The theme is applied before SetContentView so the inflated layout uses the dark or
            // light variant that matches night mode.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                SetTheme(Resource.Style.Prilafen_DarkActionBar_Dark);
            }
            else
            {
                SetTheme(Resource.Style.Prilafen_DarkActionBar_Light);
            }
			SetContentView(Resource.Layout.MediaViewer);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            AndroidUtils.SetActionBarColorIfNotAndroidL(this, true);
         
            var progress = FindViewById<ProgressBar>(Resource.Id.MediaViewerProgress);
            var webView = FindViewById<WebView>(Resource.Id.MediaViewerWebView);
            var imageView = FindViewById<ImageView>(Resource.Id.MediaViewerView);

            webView.Visibility = ViewStates.Gone;
            progress.Visibility = ViewStates.Visible;

            _bitmap = await GetThumbnail(Thumbnail);
            progress.Visibility = ViewStates.Gone;

            // Both a failed download and an undecodable file give null here, and that closes the
            // viewer.
            if (_bitmap == null)
            {
                Finish();
                return;
            }
            _initiated = true;
            EnableShare();

            // Attaches PhotoView zoom and pan handling to the image view before the bitmap is set.
            new PhotoViewAttacher(imageView);
            imageView.SetImageBitmap(_bitmap);

        }

        /// <summary>
        /// For URL thumbnails, the response stream is decoded and any error becomes null. Every
        /// other location is treated as a file path and decoded synchronously.
        /// </summary>
        private static async Task<Bitmap> GetThumbnail(PrilafenThumbnail thumbnail)
        {
            if (thumbnail.IsUrl)
            {
                try
                {
                    using (var wc = new OkHttpClient())
                    using (var stream = await wc.DownloadDataStreamAsync(thumbnail.Location))
                    {
                        return await BitmapFactory.DecodeStreamAsync(stream);
                    }
                }
                catch 
                {
                    return null;
                }          
            }
            return BitmapFactory.DecodeFile(thumbnail.Location);       
        }

        /// <summary>
        /// Builds a unique PNG path under the pictures folder and creates the share subfolder first
        /// if needed. Each call produces a new GUID name, so earlier shared files are not
        /// overwritten.
        /// </summary>
        private static string GetRandomImageShare()
        {
            var path = Path.Combine(Platform.GetPicturesPath(), "Prilafen Images Share");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return Path.Combine(path, System.Guid.NewGuid() + ".png");
        }

        private void EnableShare()
        {
            _share?.SetVisible(true);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.MediaViewerMenu, menu);
            _share = menu.FindItem(Resource.Id.MediaViewerMenuShare);
            if (!_initiated)
            {
                _share.SetVisible(false);
            }
			return base.OnCreateOptionsMenu(menu);
		}

		public override void OnWindowFocusChanged(bool hasFocus)
		{
			base.OnWindowFocusChanged(hasFocus);
			// Calls ToggleImmersiveMode on every focus change, whether focus is gained or lost,
			// from KitKat onward.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
			{
				AndroidUtils.ToggleImmersiveMode(this.Window);
			}
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == global::Android.Resource.Id.Home)
			{
				this.Finish();
            }
            else if (item.ItemId == Resource.Id.MediaViewerMenuShare)
            {
                // The async lambda runs fire-and-forget, so the menu callback returns at once. Any
                // exception while saving or launching is caught inside the lambda and reported
                // with the same toast.
                new System.Action(async () =>
                {
                    try
                    {
                        var savePath = GetRandomImageShare();
                        using (var fos = new FileStream(savePath, FileMode.Create))
                        {
                            // PNG is lossless, so the quality value 100 does not change the
                            // output.
                            await _bitmap.CompressAsync(Bitmap.CompressFormat.Png, 100, fos);
                        }
                        var filePath = savePath;
                        var share = new Intent(Intent.ActionSend);
                        share.SetType("image/*");
                        share.PutExtra(Intent.ExtraStream, global::Android.Net.Uri.Parse("file://" + filePath));
                        share.AddFlags(ActivityFlags.NewTask);
                        StartActivity(Intent.CreateChooser(share, Resources.GetString(Resource.String.prilafen_share)));                                         
                   
                    }
                    catch 
                    {
                        Toast.MakeText(this, Resource.String.prilafen_intent_no_application, ToastLength.Long).Show();
                    }
                }).Invoke();
            }
            // Every item is reported as handled, including items that match neither branch.
            return true;
        }
	}
}

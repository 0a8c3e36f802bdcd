using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Prilafen.Framework;

namespace Prilafen.Android
{
    /// <summary>
    /// Picks a picture for a conversation background and cuts it to the screen's shape, with two
    /// sample bubbles over it. The result (Ok) carries the cropped JPEG's path as extra "key";
    /// the caller copies the file where it keeps backgrounds.
    /// </summary>
    [Activity(Label = "@string/background_cropper_app_name", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class BackgroundCropper : AppCompatActivity
    {
        const string TAG = "[BackgroundCropper]";

        private const int IntentPickPicture = 1;

        private ImageView _image;
        private Button _set;
        private Bitmap _picture;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.BackgroundCropper);

            _image = FindViewById<ImageView>(Resource.Id.BackgroundCropperImage);
            _set = FindViewById<Button>(Resource.Id.BackgroundCropperSet);
            // Nothing can be set until a picture has been chosen.
            _set.Enabled = false;

            FindViewById<Button>(Resource.Id.BackgroundCropperUpload).Click += (sender, e) => PickPicture();
            _set.Click += (sender, e) => SetBackground();

            PickPicture();
        }

        private void PickPicture()
        {
            var intent = new Intent(Intent.ActionGetContent);
            intent.SetType("image/*");
            StartActivityForResult(intent, IntentPickPicture);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // A cancelled pick keeps the picture shown before, if any.
            if (requestCode != IntentPickPicture || resultCode != Result.Ok || data == null || data.Data == null)
                return;

            Bitmap picture = null;
            try
            {
                using (var stream = ContentResolver.OpenInputStream(data.Data))
                {
                    picture = BitmapFactory.DecodeStream(stream);
                }
            }
            catch (Exception ex)
            {
                Utils.DebugPrint(TAG, "Failed to load the picked picture: " + ex);
            }

            if (picture == null)
            {
                Toast.MakeText(this, Resource.String.background_cropper_failed, ToastLength.Long).Show();
                return;
            }

            _picture = picture;
            _image.SetImageBitmap(_picture);
            _set.Enabled = true;
        }

        /// <summary>
        /// Cuts the largest centred part with the screen's aspect ratio out of the picture.
        /// </summary>
        private Bitmap Crop(Bitmap picture)
        {
            var metrics = Resources.DisplayMetrics;
            double screenRatio = metrics.HeightPixels > 0 && metrics.WidthPixels > 0
                ? (double)metrics.WidthPixels / metrics.HeightPixels
                : (double)picture.Width / picture.Height;

            int width = picture.Width, height = picture.Height;
            if ((double)width / height > screenRatio)
            {
                width = Math.Max(1, (int)(height * screenRatio));
            }
            else
            {
                height = Math.Max(1, (int)(width / screenRatio));
            }

            return Bitmap.CreateBitmap(picture, (picture.Width - width) / 2, (picture.Height - height) / 2, width, height);
        }

        private void SetBackground()
        {
            if (_picture == null)
                return;

            try
            {
                var path = System.IO.Path.Combine(CacheDir.AbsolutePath, "BackgroundCropper.jpg");
                using (var cropped = Crop(_picture))
                using (var stream = System.IO.File.Create(path))
                {
                    cropped.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
                }

                var result = new Intent();
                result.PutExtra("key", path);
                SetResult(Result.Ok, result);
                Finish();
            }
            catch (Exception ex)
            {
                Utils.DebugPrint(TAG, "Failed to save the cropped picture: " + ex);
                Toast.MakeText(this, Resource.String.background_cropper_failed, ToastLength.Long).Show();
            }
        }
    }
}

using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Com.Torrezo.Cropper.Cropwindow;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// Crops the image at the "ImagePath" extra: the picture can be turned a quarter at a time,
    /// and Crop returns OK with the result as JPEG bytes in CroppedResult.
    /// </summary>
    [Activity(Label = "@string/crop_image_title", Theme = "@style/Prilafen.DarkActionBar.Light",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class CropImage : AppCompatActivity
    {
        public static byte[] CroppedResult { get; private set; }

        private ImageView _image;
        private CropOverlayView _overlay;
        private Bitmap _bitmap;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CropImage);

            _image = FindViewById<ImageView>(Resource.Id.CropImageView);
            _overlay = FindViewById<CropOverlayView>(Resource.Id.CropOverlayView);

            _bitmap = BitmapFactory.DecodeFile(Intent.GetStringExtra("ImagePath"));
            if (_bitmap == null)
            {
                SetResult(Result.Canceled);
                Finish();
                return;
            }
            Show();
        }

        private void Show()
        {
            _image.SetImageBitmap(_bitmap);
            _overlay.SetBitmapRect(new Rect(0, 0, _bitmap.Width, _bitmap.Height));
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.CropImageMenu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.CropImageMenuRotate)
            {
                var matrix = new Matrix();
                matrix.PostRotate(90);
                _bitmap = Bitmap.CreateBitmap(_bitmap, 0, 0, _bitmap.Width, _bitmap.Height, matrix, true);
                Show();
                return true;
            }
            if (item.ItemId == Resource.Id.CropImageMenuCrop)
            {
                using (var stream = new MemoryStream())
                {
                    _bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
                    CroppedResult = stream.ToArray();
                }
                SetResult(Result.Ok);
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}

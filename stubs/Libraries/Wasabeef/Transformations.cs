// Stand-in for the Glide Transformations library (jp.wasabeef.glide.transformations): crops the bitmap to the centred square a circle is drawn in.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Com.Bumptech.Glide.Load;

namespace JP.Wasabeef.Glide.Transformations
{
	[Register ("jp/wasabeef/glide/transformations/CropCircleTransformation", DoNotGenerateAcw = true)]
	public class CropCircleTransformation : Java.Lang.Object, ITransformation
	{
		public CropCircleTransformation (Context context) { }

		public string Id { get { return "CropCircleTransformation()"; } }

		/// <summary>Nothing is drawn here, so the circle's mask is not applied: the result is the centred square.</summary>
		public Bitmap Transform (Bitmap toTransform, int outWidth, int outHeight)
		{
			int size = Math.Min (toTransform.Width, toTransform.Height);
			if (size == toTransform.Width && size == toTransform.Height)
				return toTransform;
			return Bitmap.CreateBitmap (toTransform, (toTransform.Width - size) / 2, (toTransform.Height - size) / 2, size, size);
		}
	}
}

// Stand-in for the PhotoView library (uk.co.senab.photoview): the attacher keeps its image view, zoom switch and scale; nothing is drawn, so no gesture zooms.
using System;
using Android.Runtime;
using Android.Widget;

namespace UK.CO.Senab.Photoview
{
	[Register ("uk/co/senab/photoview/PhotoViewAttacher", DoNotGenerateAcw = true)]
	public class PhotoViewAttacher : Java.Lang.Object
	{
		public PhotoViewAttacher (ImageView imageView) { ImageView = imageView; }

		public ImageView ImageView { get; }
		public bool CanZoom { get; private set; } = true;
		public float Scale { get; private set; } = 1f;

		public void SetZoomable (bool zoomable) { CanZoom = zoomable; Update (); }
		/// <summary>Called after the view's drawable changes: the zoom goes back to the whole image.</summary>
		public void Update () { Scale = 1f; }
	}
}

// Stand-in for the PhotoView library (uk.co.senab.photoview): nothing is drawn, so no gesture zooms.
using System;
using Android.Runtime;
using Android.Widget;

namespace UK.CO.Senab.Photoview
{
	[Register ("uk/co/senab/photoview/PhotoViewAttacher", DoNotGenerateAcw = true)]
	public class PhotoViewAttacher : Java.Lang.Object
	{
		public PhotoViewAttacher (ImageView imageView) { }

		public void SetZoomable (bool zoomable) { }
		/// <summary>Called after the view's drawable changes.</summary>
		public void Update () { }
	}
}

// Stand-in for the Android host: the Android support libraries (android.support.*), as plain managed classes.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Support.V7.Widget
{
	[Register ("android/support/v7/widget/RecyclerView", DoNotGenerateAcw = true)]
	public class RecyclerView : Android.Views.ViewGroup
	{
		public RecyclerView (Context context) : base (context) { }
		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

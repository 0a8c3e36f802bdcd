/*
 * Grid view that reports the full height of all its rows instead of a scrolling window onto them.
 * OnMeasure passes an AT_MOST height of Int32.MaxValue >> 2, which fits the spec's size bits. It
 * then writes the measured height into its layout params.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Runtime;

namespace Prilafen.Android.Common
{
    public class NonScrollableGridView : GridView
    {
        public NonScrollableGridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var expandSpec = View.MeasureSpec.MakeMeasureSpec(Int32.MaxValue >> 2, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);

            LayoutParameters.Height = this.MeasuredHeight;
        }
    }
}

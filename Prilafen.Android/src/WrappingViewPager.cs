/*
 * A ViewPager that sizes its height to its tallest child instead of using the height it is given.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Prilafen.Android
{
    public class WrappingViewPager : global::Android.Support.V4.View.ViewPager
    {
        protected WrappingViewPager(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public WrappingViewPager(Context p0) : base(p0)
        {
        }

        public WrappingViewPager(Context p0, IAttributeSet p1) : base(p0, p1)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int largestChildHeight = 0;

            // Each child is measured with the real width spec and an unspecified height to get its
            // natural height; for example, pages of 200 and 350 pixels yield an exact 350.
            for (int i = 0; i < ChildCount; i++) {
                View child = GetChildAt(i);

                child.Measure(widthMeasureSpec, MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                int childHeight = child.MeasuredHeight;
                if (childHeight > largestChildHeight) {
                    largestChildHeight = childHeight;
                }
            }

            // With no children, or only zero heights, the parent's original height spec is kept.
            if (largestChildHeight != 0) {
                heightMeasureSpec = MeasureSpec.MakeMeasureSpec(largestChildHeight, MeasureSpecMode.Exactly);
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}

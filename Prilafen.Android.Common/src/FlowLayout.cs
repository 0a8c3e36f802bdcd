using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// Lays its children out left to right, starting a new line when the next child does not
    /// fit, with HorizontalSpacing between children and VerticalSpacing between lines.
    /// </summary>
    public class FlowLayout : ViewGroup
    {
        /// <summary>
        /// Pixels between two children on a line.
        /// </summary>
        public int HorizontalSpacing { get; set; }

        /// <summary>
        /// Pixels between two lines.
        /// </summary>
        public int VerticalSpacing { get; set; }

        protected FlowLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public FlowLayout(Context context) : base(context)
        {
        }

        public FlowLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var maxWidth = MeasureSpec.GetSize(widthMeasureSpec) - PaddingLeft - PaddingRight;
            var x = 0;
            var lineHeight = 0;
            var height = 0;
            var widest = 0;

            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;

                MeasureChild(child, widthMeasureSpec, heightMeasureSpec);
                var childWidth = ChildWidth(child);
                var childHeight = ChildHeight(child);

                if (x > 0 && maxWidth > 0 && x + childWidth > maxWidth)
                {
                    height += lineHeight + VerticalSpacing;
                    x = 0;
                    lineHeight = 0;
                }

                x += childWidth + HorizontalSpacing;
                widest = Math.Max(widest, x - HorizontalSpacing);
                lineHeight = Math.Max(lineHeight, childHeight);
            }

            height += lineHeight;

            var width = maxWidth > 0 ? maxWidth : widest;
            SetMeasuredDimension(width + PaddingLeft + PaddingRight, height + PaddingTop + PaddingBottom);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            var maxWidth = right - left - PaddingLeft - PaddingRight;
            var x = 0;
            var y = 0;
            var lineHeight = 0;

            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;

                var childWidth = ChildWidth(child);
                var childHeight = ChildHeight(child);

                if (x > 0 && maxWidth > 0 && x + childWidth > maxWidth)
                {
                    y += lineHeight + VerticalSpacing;
                    x = 0;
                    lineHeight = 0;
                }

                child.Layout(PaddingLeft + x, PaddingTop + y, PaddingLeft + x + childWidth, PaddingTop + y + childHeight);

                x += childWidth + HorizontalSpacing;
                lineHeight = Math.Max(lineHeight, childHeight);
            }
        }

        private static int ChildWidth(View child)
        {
            var lp = child.LayoutParameters;
            return lp != null && lp.Width > 0 ? lp.Width : Math.Max(child.MeasuredWidth, 0);
        }

        private static int ChildHeight(View child)
        {
            var lp = child.LayoutParameters;
            return lp != null && lp.Height > 0 ? lp.Height : Math.Max(child.MeasuredHeight, 0);
        }

        /// <summary>
        /// A child's size in the flow, in pixels.
        /// </summary>
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}

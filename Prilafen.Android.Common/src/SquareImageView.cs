/*
 * Image view forced to be square: it measures normally, then sets its height to the measured width
 * and records that width in Size. For example, a base measurement of 300 × 200 ends as 300 × 300,
 * with Size 300. Size is updated on each measure pass.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Runtime;

namespace Prilafen.Android.Common
{
    public class SquareImageView : ImageView
    {
        protected SquareImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Width from the latest measure pass; 0 until the view has been measured.
        /// </summary>
        public int Size { get; private set; }

        private IWindowManager _windowManager;

        public SquareImageView(Context context) : base(context)
        {
        }

        public SquareImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SquareImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            Size = MeasuredWidth;
            SetMeasuredDimension(MeasuredWidth, MeasuredWidth);
        }
    }
}

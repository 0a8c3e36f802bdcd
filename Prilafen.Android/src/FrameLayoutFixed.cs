/*
 * Measures a FrameLayout the way the Android base class does, but with its own measured-state
 * arithmetic and with a fallback to the base measure whenever anything throws. OnMeasure first
 * measures every non-Gone child with margins, keeps the largest child-plus-margin size, and ORs
 * each child's state bits together. It then adds padding, the suggested minimums and the
 * foreground's minimums, and resolves each dimension against its spec with
 * ResolveSizeAndStateFixed. When either spec is not Exactly, children that match the parent in
 * some dimension are collected and measured a second time against the size just set.
 */
using System;
using System.Collections.Generic;

using Android.Util;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Prilafen.Android
{
    public class FrameLayoutFixed : FrameLayout
    {
        /// <summary>
        /// Reused on every measure pass and cleared at its start; holds only the match-parent
        /// children found in the current pass, for the second measuring loop.
        /// </summary>
        private List<View> _matchParentChildren = new List<View>();

        public FrameLayoutFixed(Context context) : base(context)
        {
        }

        public FrameLayoutFixed(Context context,IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FrameLayoutFixed(Context context, IAttributeSet attrs,int defStyle) : base(context, attrs, defStyle)
        {
        }

        private static int ToInt(uint integer)
        {
            return (int)integer;
        }

        /// <summary>
        /// Puts the top byte of the child's measured width and the height's bits shifted right by
        /// 16 into one int. OnMeasure ORs this across all children and later shifts the total left
        /// by 16 for the height call.
        /// </summary>
        private int GetMeasuredStateFixed(View view)
        {
            return (int)(((long)view.MeasuredWidth & (long)ToInt(0xff000000)) | (((long)view.MeasuredHeight >> 16) & (long)ToInt(0xff000000) >> 16));
        }

        /// <summary>
        /// Chooses the final size from the spec mode. Unspecified keeps the wanted size. AtMost
        /// keeps it unless it is over the limit, e.g. size 300 with AtMost 200 gives 200 with bit
        /// 24 set. Exactly always gives the spec size, e.g. 500.
        /// </summary>
        private static int ResolveSizeAndStateFixed(int size, int measureSpec, int childMeasuredState)
        {
            int result = size;
            MeasureSpecMode specMode = MeasureSpec.GetMode(measureSpec);
            int specSize = MeasureSpec.GetSize(measureSpec);

            switch (specMode)
            {
                case MeasureSpecMode.Unspecified:
                    result = size;
                    break;

                case MeasureSpecMode.AtMost:
                    if (specSize < size)
                    {
                        result = specSize | ToInt(0x01000000);
                    }
                    else
                    {
                        result = size;
                    }
                    break;

                case MeasureSpecMode.Exactly:
                    result = specSize;
                    break;
            }

            // Only the top byte of the child state is merged in. The mask is sign-extended to
            // long, and casting back to int keeps the low 32 bits.
            return (int)((long)result | (long)childMeasuredState & (long)ToInt(0xff000000));
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            try
            {
                int count = ChildCount;

                // The second measuring pass is only needed when this layout's own size was not
                // forced in both directions; otherwise match-parent children already got exact
                // specs.
                bool measureMatchParentChildren = MeasureSpec.GetMode(widthMeasureSpec) != MeasureSpecMode.Exactly || MeasureSpec.GetMode(heightMeasureSpec) != MeasureSpecMode.Exactly;
                _matchParentChildren.Clear();

                int maxHeight = 0;
                int maxWidth = 0;
                int childState = 0;

                for (int i = 0; i < count; i++)
                {
                    View child = GetChildAt(i);

                    if (child.Visibility != ViewStates.Gone)
                    {
                        MeasureChildWithMargins(child, widthMeasureSpec, 0, heightMeasureSpec, 0);
                        var lp = (LayoutParams)child.LayoutParameters;
                        maxWidth = System.Math.Max(maxWidth, child.MeasuredWidth + lp.LeftMargin + lp.RightMargin);
                        maxHeight = System.Math.Max(maxHeight, child.MeasuredHeight + lp.TopMargin + lp.BottomMargin);
                        // Accumulates state across all visible children, so one flagged child
                        // flags the whole layout.
                        childState = (int)((long)childState | (long)GetMeasuredStateFixed(child));

                        if (measureMatchParentChildren)
                        {
                            if (lp.Width == LayoutParams.MatchParent || lp.Height == LayoutParams.MatchParent)
                            {
                                _matchParentChildren.Add(child);
                            }
                        }
                    }
                }

                maxWidth += PaddingLeft + PaddingRight;
                maxHeight += PaddingTop + PaddingBottom;

                maxHeight = System.Math.Max(maxHeight, SuggestedMinimumHeight);
                maxWidth = System.Math.Max(maxWidth, SuggestedMinimumWidth);

                Drawable drawable = Foreground;

                if (drawable != null)
                {
                    maxHeight = System.Math.Max(maxHeight, drawable.MinimumHeight);
                    maxWidth = System.Math.Max(maxWidth, drawable.MinimumWidth);
                }

                // This must run before the second pass, which reads MeasuredWidth and
                // MeasuredHeight to size match-parent children.
                SetMeasuredDimension(ResolveSizeAndStateFixed(maxWidth, widthMeasureSpec, childState), ResolveSizeAndStateFixed(maxHeight, heightMeasureSpec, (int)((long)childState << 16)));
                count = _matchParentChildren.Count;

                // Only runs when at least two match-parent children were collected; with one or
                // none, the first measurement stands.
                if (count > 1)
                {
                    for (int i = 0; i < count; i++)
                    {
                        View child = _matchParentChildren[i];
                        var lp = (MarginLayoutParams)child.LayoutParameters;
                        int childWidthMeasureSpec;

                        if (lp.Width == LayoutParams.MatchParent)
                        {
                            // Forces the child to fill the space left inside padding and margins,
                            // e.g. width 400, padding 10+10 and margins 5+5 give exactly 370.
                            childWidthMeasureSpec = MeasureSpec.MakeMeasureSpec(MeasuredWidth - PaddingLeft - PaddingRight - lp.LeftMargin - lp.RightMargin, MeasureSpecMode.Exactly);
                        }
                        else
                        {
                            childWidthMeasureSpec = ViewGroup.GetChildMeasureSpec(widthMeasureSpec, PaddingLeft + PaddingRight + lp.LeftMargin + lp.RightMargin, lp.Width);
                        }

                        int childHeightMeasureSpec;

                        if (lp.Height == LayoutParams.MatchParent)
                        {
                            childHeightMeasureSpec = MeasureSpec.MakeMeasureSpec(MeasuredHeight - PaddingTop - PaddingBottom - lp.TopMargin - lp.BottomMargin, MeasureSpecMode.Exactly);
                        }
                        else
                        {
                            childHeightMeasureSpec = ViewGroup.GetChildMeasureSpec(heightMeasureSpec, PaddingTop + PaddingBottom + lp.TopMargin + lp.BottomMargin, lp.Height);
                        }

                        child.Measure(childWidthMeasureSpec, childHeightMeasureSpec);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the custom pass falls back to the stock FrameLayout
                // measurement, so the view still gets a size.
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            }
        }
    }
}

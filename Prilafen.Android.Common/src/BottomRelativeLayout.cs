/*
 * Slides this bottom-anchored layout in and out with an animated vertical translation instead of
 * plain visibility changes, and keeps ResizableView's bottom margin equal to the bar's height
 * while it is shown. Setting Visibility drives the whole flow: it clears the margin at once when
 * hiding, calls Hide to animate, and restores the margin in the animation's end callback when
 * showing. Hide and the setter share the _hidden and _initialMoveDown flags. Once the bar has been
 * shown for the first time, it stays Visible to the platform and is only translated on and off
 * screen.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Animation;
using Android.Views.InputMethods;

namespace Prilafen.Android.Common
{
    public class BottomRelativeLayout : RelativeLayout
    {
        /// <summary>
        /// One interpolator is shared by every slide, so each show and hide eases in and out the
        /// same way.
        /// </summary>
        private readonly AccelerateDecelerateInterpolator interpolator = new AccelerateDecelerateInterpolator();

        /// <summary>
        /// Starts true, so the bar counts as hidden until it is first shown; that is what makes the
        /// first show run the initial move down.
        /// </summary>
        private bool _hidden = true;
        /// <summary>
        /// Set once the first show has pushed the bar down by its height plus bottom margin; after
        /// that the base visibility stays Visible.
        /// </summary>
        private bool _initialMoveDown;

        /// <summary>
        /// View whose bottom margin is raised to this layout's Height while the bar is visible; its
        /// LayoutParameters must be MarginLayoutParams.
        /// </summary>
        public View ResizableView { get; set; }

        public BottomRelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }


        public BottomRelativeLayout(Context context) : base(context)
        {
        }

        public BottomRelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public BottomRelativeLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
        }


        void AdjustResizableView(bool visible)
        {
            if (Height < 0)
                return;

            if (ResizableView == null)
                return;


            var p = (MarginLayoutParams)ResizableView.LayoutParameters;

            // With Height 120, visible gives a bottom margin of 120 so the view ends where the bar
            // begins; not visible gives 0.
            p.BottomMargin = visible ? Height : 0;

            // Assigning the params back makes the view lay out again with the new margin.
            ResizableView.LayoutParameters = p;
        }

        /// <summary>
        /// Returns this layout's own bottom margin, or 0 when its params carry no margins, so the
        /// slide distance also covers the gap below the bar.
        /// </summary>
        int GetMarginBottom()
        {
            var p = 0;
            var l = LayoutParameters;
            if (l is MarginLayoutParams)
            {
                p = ((MarginLayoutParams)l).BottomMargin;
            }
            return p;
        }

        /// <summary>
        /// Does nothing when the bar is already in the requested state. The slide distance is
        /// Height plus bottom margin: with Height 120 and margin 16, TranslationY is 136 when
        /// hidden and 0 when shown. animationFinished runs when the animation ends.
        /// </summary>
        void Hide(bool hide, Action animationFinished = null)
        {
            if (_hidden != hide)
            {
                var height = Height;
                // A height of 0 means the bar has not been measured yet, so the call is repeated
                // on the next pre-draw pass, when a real height is known. If the observer is not
                // alive, the call goes ahead with a height of 0.
                if (height == 0)
                {
                    var vto = ViewTreeObserver;
                    if (vto.IsAlive)
                    {
                        AndroidUtils.OnPreDrawListener listener = null;
                        listener = new AndroidUtils.OnPreDrawListener(() =>
                        {
                            var aliveVto = ViewTreeObserver;
                            if (aliveVto.IsAlive)
                            {
                                // The listener removes itself before retrying, so the retry runs
                                // only once.
                                aliveVto.RemoveOnPreDrawListener(listener);
                            }
                            Hide(hide, animationFinished);
                        });

                        vto.AddOnPreDrawListener(listener);

                        return;
                    }
                }

                // On the first show the bar is still at its resting position, so it is pushed
                // below by its full height plus margin; animating TranslationY to 0 then slides it
                // up into view.
                if (!_initialMoveDown && _hidden)
                {
                    var totalHeight = height + GetMarginBottom();
                    SetY(GetY() + totalHeight);
                    _initialMoveDown = true;
                }

                _hidden = hide;

                int translation = !hide ? 0 : (height + GetMarginBottom());

                Animate()
                    .SetInterpolator(interpolator)
                    .TranslationY(translation)
                    .SetListener(new AndroidUtils.EndAction(() =>
                    {
                        if (animationFinished != null)
                            animationFinished();
                    }))
                    .Start();
            }
        }

        public override ViewStates Visibility
        {
            get
            {
                return base.Visibility;
            }

            set
            {
                if (value != ViewStates.Visible)
                {
                    // The margin is dropped before the slide starts, so ResizableView expands
                    // under the bar as the bar leaves.
                    AdjustResizableView(false);
                }

                // The platform visibility takes the requested hidden state only while the bar has
                // never been shown; after that it stays Visible so the slide-out can be seen.
                base.Visibility = value != ViewStates.Visible && _hidden && !_initialMoveDown ? value : ViewStates.Visible;
                Hide(value != ViewStates.Visible, () =>
                {
                    if (value == ViewStates.Visible)
                    {
                        // The margin is restored only after the slide-in ends, so the resized view
                        // is not shortened while the bar is still moving.
                        AdjustResizableView(true);
                    }
                });
            }
        }
    }
}

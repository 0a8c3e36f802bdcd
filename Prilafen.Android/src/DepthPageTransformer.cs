using System;

using Android.Runtime;
using Android.Views;

using Android.Support.V4.View;

namespace Prilafen.Android
{
	/// <summary>
	/// Page-turn effect: the page moving left stays fixed and full size, while the page on the
	/// right fades, shrinks and is held in place under it.
	/// </summary>
	public class DepthPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
	{
        private static float MIN_SCALE = 0.75f;

        public void TransformPage(View view, float position)
        {
            int pageWidth = view.Width;

            if (position < -1)
            { // [-Infinity,-1)
                // This page is way off-screen to the left.
                view.Alpha = 0;
            }
            else if (position <= 0)
            { // [-1,0]
                view.Alpha = 1;
                view.TranslationX = 0;
                view.ScaleX = 1;
                view.ScaleY = 1;
            }
            else if (position <= 1) 
            { // (0,1]
                view.Alpha = 1 - position;
                // Offsetting by minus position times width cancels the pager's own scroll, so the
                // page stays put while it fades.
                view.TranslationX = pageWidth * -position;

                // Scale the page down (between MIN_SCALE and 1)
                float scaleFactor = MIN_SCALE + (1 - MIN_SCALE) * (1 - Math.Abs(position));
                view.ScaleX = scaleFactor;
                view.ScaleY = scaleFactor;
            }
            else
            { // (1,+Infinity]
                // This page is way off-screen to the right.
                view.Alpha = 0;
            }
        }
	}
}

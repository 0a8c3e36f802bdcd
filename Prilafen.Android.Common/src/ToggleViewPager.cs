/*
 * ViewPager whose paging can be switched off. When Enabled is false, both touch handling and
 * interception return false, so swipes no longer change pages.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Support.V4.View;
using Android.Views;
using Android.Runtime;

namespace Prilafen.Android.Common
{
    public class ToggleViewPager : ViewPager
    {
        /// <summary>
        /// True by default, set in the constructor.
        /// </summary>
        public bool Enabled { get; set; }

        public ToggleViewPager(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Enabled = true;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return Enabled ? base.OnTouchEvent(e) : false;
        }


        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return Enabled ? base.OnInterceptTouchEvent(ev) : false;
        }
    }
}

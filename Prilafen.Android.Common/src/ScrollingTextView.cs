using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// TextView that scrolls its text as a marquee without needing to take input focus.
    /// </summary>
    public class ScrollingTextView : TextView
    {
        /// <summary>
        /// Every constructor, including the JNI one used to wrap an existing Java object, marks the
        /// view selected, so the marquee runs however the view is created.
        /// </summary>
        protected ScrollingTextView(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
            Rotate();
        }

        public ScrollingTextView(Context context) : base(context)
        {
            Init();
            Rotate();
        }

        public ScrollingTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
            Rotate();
        }

        public ScrollingTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init();
            Rotate();
        }

        private void Rotate()
        {
            //  this is a workaround for API 16 and below where the Marque animation isn't working.
            //  This is needed so that the TextView focus is needed to start the animation (even though this is not a true focus)
            Selected = true;
        }

        private void Init()
        {
            var isInEditMode = IsInEditMode;
        }
    }
}

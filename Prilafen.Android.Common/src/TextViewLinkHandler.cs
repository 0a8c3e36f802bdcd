/*
 * Turns short taps on a TextView into clicks on the clickable span under the finger, while keeping
 * the scrolling of ScrollingMovementMethod. A Down event stores its time, and an Up within the
 * long-press timeout is mapped to a text offset whose first span gets OnClick. Instance lazily
 * creates one shared handler.
 */
using System;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;

namespace Prilafen.Android.Common
{
    public class TextViewLinkHandler : ScrollingMovementMethod
    {
        private static Java.Lang.Class _spannable;
        private long _lastDownTime;
        private static TextViewLinkHandler _instance;

        public override bool OnTouchEvent(TextView widget, ISpannable buffer, MotionEvent @event)
        {
            if (@event.Action == MotionEventActions.Up)
            {
                // Taps held at least the long-press timeout are not clicked.
                if (Java.Lang.JavaSystem.CurrentTimeMillis() - _lastDownTime < ViewConfiguration.LongPressTimeout)
                {
                    var x = (int)@event.GetX();
                    var y = (int)@event.GetY();

                    // Moves the touch point into layout coordinates by removing padding and adding
                    // scroll.
                    x -= widget.TotalPaddingLeft;
                    y -= widget.TotalPaddingTop;

                    x += widget.ScrollX;
                    y += widget.ScrollY;

                    var layout = widget.Layout;
                    var line = layout.GetLineForVertical(y);
                    var offset = layout.GetOffsetForHorizontal(line, x);

                    // Caches the Java ClickableSpan class, taken as the superclass of a private
                    // subclass, in a static field shared by all handlers.
                    if (_spannable == null)
                        _spannable = new HackyClickableSpan().Class.Superclass;

                    var spans = buffer.GetSpans(offset, offset, _spannable);
                    if (spans.Length != 0)
                    {
                        if (spans[0] is ClickableSpan link)
                            link.OnClick(widget);
                    }
                }
            }
            else if (@event.Action == MotionEventActions.Down)
            {
                _lastDownTime = Java.Lang.JavaSystem.CurrentTimeMillis();
            }

            // Every event also reaches the base class, so scrolling still works.
            return base.OnTouchEvent(widget, buffer, @event);
        }

        public static TextViewLinkHandler Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new TextViewLinkHandler();

                return _instance;
            }
        }

        private class HackyClickableSpan : ClickableSpan
        {
            public override void OnClick(View widget)
            {
            }
        }
    }
}

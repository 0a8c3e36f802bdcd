/*
 * Shows a text tooltip in a PopupWindow next to an anchor view, with an up or down arrow pointing
 * at the anchor, and keeps it in place while the anchor moves. Show inflates and measures the
 * tooltip. CalculateDimensions then picks the popup's screen position and arrow from the anchor's
 * location and the display size, and AdjustArrow shows and aligns the matching arrow. Static state
 * is shared by every tooltip: _anchors maps each identity to the view being tracked, and the arrow
 * spacing values are computed once. A global layout listener on the anchor repeats the placement
 * when the anchor moves, and dismissal removes both the listener and the identity's entry.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Text.Method;

using Prilafen.Framework.Bots;

namespace Prilafen.Android.Common
{

    public static class Tooltip
    {
        /// <summary>
        /// Returned by Show so callers can dismiss the popup and be told when it closes.
        /// </summary>
        public class Result
        {
            public PopupWindow Popup { get; set; }
            /// <summary>
            /// Called from the popup's dismiss handler after the layout listener and the anchor
            /// entry are cleaned up.
            /// </summary>
            public Action OnDismissed { get; set; }
        }

        private static readonly int UpArrow = Resource.Id.TooltiUpArrow;
        private static readonly int DownArrow = Resource.Id.TooltipDownArrow;
        /// <summary>
        /// Keyed by the identity passed to Show. The layout listener reads the view from here, so
        /// replacing it through PersistAnchor makes the tooltip follow the new view.
        /// </summary>
        private static readonly Dictionary<string, View> _anchors = new Dictionary<string, View>();

        /// <summary>
        /// Pixel values from MediaUtils.GetPixels, filled on the first CalculateDimensions call.
        /// ArrowOffset is how far a pinned tooltip edge extends past the anchor's center, and
        /// ArrowYSpacing is the vertical gap between anchor and tooltip.
        /// </summary>
        private static int ArrowOffset, ArrowYSpacing;

        /// <summary>
        /// Computes the popup's top-left screen position and which arrow to show. Vertically, the
        /// tooltip goes below an anchor whose center is in the upper half of the screen (up arrow)
        /// and above it otherwise (down arrow), with ArrowYSpacing between them. Horizontally, it
        /// is centered on the anchor when it fits strictly inside the screen width; otherwise it is
        /// pinned so one edge lies ArrowOffset beyond the anchor's center.
        /// </summary>
        static void CalculateDimensions(Context context,
                                        int anchorX,
                                        int anchorY,
                                        int anchorWidth,
                                        int anchorHeight,
                                        int toolTipHeight,
                                        int toolTipWidth,
                                        out int x,
                                        out int y,
                                        out int arrowResource,
                                        out LayoutRules arrowPosition)
        {
            // If either value is 0, both are recomputed.
            if (ArrowOffset == 0 || ArrowYSpacing == 0)
            {
                ArrowOffset = MediaUtils.GetPixels(context, 10);
                ArrowYSpacing = MediaUtils.GetPixels(context, 2);
            }

            var windowManager = context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();

            var anchorRect = new Rect(anchorX, anchorY, anchorX + anchorWidth, anchorY + anchorHeight);

            var anchorCenterY = anchorRect.CenterY();

            var anchorCenterX = anchorRect.CenterX();
            var toolTipHalfWidth = toolTipWidth >> 1;

            var displaymetrics = new DisplayMetrics();
            windowManager.DefaultDisplay.GetMetrics(displaymetrics);

            var screenWidth = displaymetrics.WidthPixels;
            var screenHalfHeight = displaymetrics.HeightPixels >> 1;
            var screenQuarterWidth = screenWidth >> 2;

            // tooltip must be above or below the anchor

            var toolTipY = 0;
            int arrowSource;

            // Example: on a screen 1920 px high the half is 960. An anchor at y 1500 with height
            // 100 has its center at 1550, so the tooltip goes to 1500 - toolTipHeight -
            // ArrowYSpacing with the down arrow.
            if (anchorCenterY < screenHalfHeight)
            {
                toolTipY = anchorRect.Bottom + ArrowYSpacing;
                arrowSource = UpArrow;
            }
            else
            {
                toolTipY = anchorRect.Top - toolTipHeight - ArrowYSpacing;
                arrowSource = DownArrow;
            }

            // lets align in the middle then pin left/right

            var toolTipX = 0;

            // Example: screen width 1080, tooltip width 600, anchor center 1000. Since 1000 + 300
            // exceeds 1080 and 1000 is past the quarter width 270, with ArrowOffset 30 the tooltip
            // starts at x 430 and its right edge ends 30 px right of the anchor center, with the
            // arrow aligned right.
            if (anchorCenterX - toolTipHalfWidth > 0 && anchorCenterX + toolTipHalfWidth < screenWidth)
            {
                toolTipX = anchorCenterX - toolTipHalfWidth;
                arrowPosition = LayoutRules.CenterHorizontal;
            }
            else if (anchorCenterX > screenQuarterWidth)
            {
                toolTipX = anchorCenterX + ArrowOffset - toolTipWidth;
                arrowPosition = LayoutRules.AlignParentRight;
            }
            else
            {
                // Reached only when the anchor center lies within the left quarter of the screen:
                // the tooltip's left edge is placed ArrowOffset left of that center.
                toolTipX = anchorCenterX - ArrowOffset;
                arrowPosition = LayoutRules.AlignParentLeft;
            }

            x = toolTipX;
            y = toolTipY;
            arrowResource = arrowSource;
        }

        /// <summary>
        /// Overwrites any view already stored for the identity.
        /// </summary>
        public static void PersistAnchor(string identity, View anchor)
        {
            _anchors[identity] = anchor;
        }

        /// <summary>
        /// Shows the arrow matching arrowRsource and hides the other. All three horizontal
        /// alignment rules are cleared on the visible arrow before the chosen one is added, because
        /// repositioning can reuse params that already carry an earlier rule.
        /// </summary>
        static void AdjustArrow(View arrowUpView, View arrowDownView, LayoutRules arrowPosition, int arrowRsource)
        {
            View visibleArrow;

            if (arrowRsource == UpArrow)
            {
                arrowUpView.Visibility = ViewStates.Visible;
                arrowDownView.Visibility = ViewStates.Gone;
                visibleArrow = arrowUpView;
            }
            else
            {
                arrowUpView.Visibility = ViewStates.Gone;
                arrowDownView.Visibility = ViewStates.Visible;
                visibleArrow = arrowDownView;
            }

            var arrowLayout = (RelativeLayout.LayoutParams)visibleArrow.LayoutParameters;
            arrowLayout.AddRule(LayoutRules.AlignParentLeft, 0);
            arrowLayout.AddRule(LayoutRules.AlignParentRight, 0);
            arrowLayout.AddRule(LayoutRules.CenterHorizontal, 0);
            arrowLayout.AddRule(arrowPosition);
        }

        /// <summary>
        /// Shows the tooltip for anchor and returns a Result holding the popup. The identity is
        /// stored first so the layout listener and the dismiss handler can find or remove it. The
        /// animation style follows the arrow chosen at show time and is not changed by later
        /// repositioning.
        /// </summary>
        public static Result Show(string identity, View anchor, string text)
        {
            int x, y, arrowResource;
            LayoutRules arrowPosition;

            PersistAnchor(identity, anchor);

            var context = anchor.Context;
            var wm = context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();

            var layoutInflater = context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;

            var popupWindow = new PopupWindow(context)
            {
                Width = ViewGroup.LayoutParams.WrapContent,
                Height = ViewGroup.LayoutParams.WrapContent,
                Touchable = true,
                Focusable = true,
                OutsideTouchable = true
            };

            var result = new Result
            {
                Popup = popupWindow
            };

            popupWindow.SetBackgroundDrawable(new BitmapDrawable());
            // Declared before the dismiss handler so that handler can remove the listener, which
            // is only created at the end of Show; the null check covers a dismissal before the
            // listener is attached.
            AndroidUtils.GlobalLayoutChanged layoutListener = null;
            popupWindow.DismissEvent += (sender, e) =>
            {
                if (layoutListener != null)
                    anchor.ViewTreeObserver.RemoveGlobalOnLayoutListener(layoutListener);
                _anchors.Remove(identity);

                if (result.OnDismissed != null)
                    result.OnDismissed();
            };

            var toolTipView = layoutInflater.Inflate(Resource.Layout.PrilafenTooltip, null);
            popupWindow.ContentView = toolTipView;

            var toolTipText = toolTipView.FindViewById<TextView>(Resource.Id.TooltipText);
            toolTipText.MovementMethod = ScrollingMovementMethod.Instance;
            toolTipText.Selected = true;

            toolTipText.SetEmojiText(text, (ListView)null, (List<BubbleMarkup>)null);
            // Measuring with unspecified specs after the text is set gives the tooltip's natural
            // size, which is used for placement and in every later Update.
            toolTipView.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));

            int toolTipHeight = toolTipView.MeasuredHeight;
            int toolTipWidth = toolTipView.MeasuredWidth;

            var location = new int[2];
            // location holds the anchor's last known screen position, which the layout listener
            // compares against.
            anchor.GetLocationOnScreen(location);
            CalculateDimensions(context, location[0], location[1], anchor.Width, anchor.Height, toolTipHeight, toolTipWidth, out x, out y, out arrowResource, out arrowPosition);

            var arrowUpView = toolTipView.FindViewById<View>(UpArrow);
            var arrowDownView = toolTipView.FindViewById<View>(DownArrow);

            AdjustArrow(arrowUpView, arrowDownView, arrowPosition, arrowResource);

            popupWindow.AnimationStyle = arrowResource == DownArrow ? Resource.Style.TooltipAnimationDownArrow : Resource.Style.TooltipAnimationUpArrow;
            popupWindow.ShowAtLocation(anchor, GravityFlags.NoGravity, x, y);

            anchor.ViewTreeObserver.AddOnGlobalLayoutListener(layoutListener = new AndroidUtils.GlobalLayoutChanged(() =>
            {
                // Runs on every layout pass of the anchor's tree. It does nothing once the
                // identity's entry is gone, when the anchor reports (0, 0), or when the position
                // is unchanged. Otherwise it recomputes the placement, realigns the arrow and
                // moves the popup without measuring again.
                if (_anchors.ContainsKey(identity))
                {
                    var anchorView = _anchors[identity];
                    var newLocation = new int[2];
                    anchorView.GetLocationOnScreen(newLocation);

                    if (newLocation[0] == 0 && newLocation[1] == 0)
                        return;

                    if (location[0] == newLocation[0] && location[1] == newLocation[1])
                        return;

                    CalculateDimensions(anchorView.Context, newLocation[0], newLocation[1], anchorView.Width, anchorView.Height, toolTipHeight, toolTipWidth, out x, out y, out arrowResource, out arrowPosition);
                    AdjustArrow(arrowUpView, arrowDownView, arrowPosition, arrowResource);
                    popupWindow.Update(x, y, toolTipWidth, toolTipHeight, true);
                    // Stored so the next layout pass is compared against the newest position.
                    location = newLocation;
                }
            }));

            return result;
        }
    }
}

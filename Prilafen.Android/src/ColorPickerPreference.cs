/*
 * Shows a preference row whose widget area previews colours in one of two modes chosen by
 * IsBubblePicker. In one mode it is a palette icon tinted with a single colour. In the other it is
 * two bubble-shaped text previews for a sent and a received colour. Colour setters store the value
 * and redraw, but drawing is skipped until OnBindViewHolder has created the views; binding
 * rebuilds the widget frame and then draws from the values stored earlier. In palette mode the
 * whole frame is hidden when no colour is set or the colour matches one added through
 * AddProhibitedColorInt.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;
using Android.Support.V7.Preferences;
using Android.Support.Design.Widget;
using Android.Runtime;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
    public class ColorPickerPreference : Preference
    {
        #region Private Properties

        /// <summary>
        /// Set by binding once the views exist. Both redraw methods return early while it is false,
        /// so colours set before the first bind only show when binding draws them.
        /// </summary>
        private bool _hasCreated;
        private View _view;
        private LinearLayout _widgetFrameView;
        private ImageView _paletteIcon;
        private TextView _receivedSquareColorPreview;
        private TextView _sentSquareColorPreview;
        private int _width;
        private int _borderWidth;
        /// <summary>
        /// Colours for which palette mode hides the widget frame. Duplicates are kept, and adding
        /// one does not redraw by itself.
        /// </summary>
        private readonly List<Color> _prohibitedColors = new List<Color>();
        private Color _sentColor;
        private Color _receivedColor;
        /// <summary>
        /// Null until ColorInt is set. HasProhibitedColor treats null as prohibited, so palette
        /// mode shows nothing until a colour is assigned.
        /// </summary>
        private Color? _color;

        #endregion

        #region Public Properties
        /// <summary>
        /// Read only during binding, so changing it after a bind has no effect until the row is
        /// bound again.
        /// </summary>
        public bool IsBubblePicker { get; set; }
        #endregion

        #region Constructors

        protected ColorPickerPreference(Context context)
            : base(context)
        {
        }

        public ColorPickerPreference(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public ColorPickerPreference(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        #endregion

        #region Public Methods
        public override void OnBindViewHolder(PreferenceViewHolder holder)
        {
            // call base on bind view holder
            base.OnBindViewHolder(holder);

            // set up member variables
            _view = holder.ItemView;
            // The preference layout's widget slot, which holds all three preview views built
            // below.
            _widgetFrameView = _view.FindViewById<LinearLayout>(global::Android.Resource.Id.WidgetFrame);

            // A holder can be bound more than once, so old children are cleared first; without
            // this each bind would append another three views.
            _widgetFrameView.RemoveAllViews();

            // set view frame view properties
            _widgetFrameView.Orientation = Orientation.Horizontal;

            _receivedSquareColorPreview = new TextView(Context);
            _widgetFrameView.AddView(_receivedSquareColorPreview);

            _sentSquareColorPreview = new TextView(Context);
            _widgetFrameView.AddView(_sentSquareColorPreview);

            _paletteIcon = new ImageView(Context);
            _paletteIcon.SetImageResource(Resource.Drawable.palette_icon);
            _widgetFrameView.AddView(_paletteIcon);

            // set member dimensions
            _width = MediaUtils.GetPixels(Context, 31);
            _borderWidth = MediaUtils.GetPixels(Context, 1);

            // receive call for draw
            _hasCreated = true;

            // draw component based on flags
            if (IsBubblePicker)
            {
                // Both bubbles are filled in, so each preview has its drawable, colour and text
                // after binding.
                RedrawComponentForBubbles(true);

                RedrawComponentForBubbles(false);
            }
            else
            {
                RedrawComponent();
            }
        }

        private void RedrawComponent()
        {
            // make sure it can draw
            if (!_hasCreated)
            {
                return;
            }

            // check for prohibited colors
            if (HasProhibitedColor())
            {
                _widgetFrameView.Visibility = ViewStates.Gone;
                return;
            }
            _widgetFrameView.Visibility = ViewStates.Visible;

            //Hide bubble colors
            _sentSquareColorPreview.Visibility = ViewStates.Gone;
            _receivedSquareColorPreview.Visibility = ViewStates.Gone;

            //Show palette icon
            _paletteIcon.Visibility = ViewStates.Visible;

            // make sure we have a color
            if (_color == null)
            {
                return;
            }
            // SrcAtop tints only the icon's visible pixels, keeping its shape.
            _paletteIcon.SetColorFilter(_color.Value, PorterDuff.Mode.SrcAtop);
        }

        /// <summary>
        /// Fills in one bubble preview (received when isSent is false, sent when true) and shows
        /// both previews while hiding the palette icon. Unlike palette mode, it ignores the
        /// prohibited list and never hides the frame.
        /// </summary>
        public void RedrawComponentForBubbles(bool isSent)
        {
            // make sure it can draw
            if (!_hasCreated)
            {
                return;
            }
            _widgetFrameView.Visibility = ViewStates.Visible;

            //hide palette icon
            _paletteIcon.Visibility = ViewStates.Gone;

            // show bubble colors
            _sentSquareColorPreview.Visibility = ViewStates.Visible;
            _receivedSquareColorPreview.Visibility = ViewStates.Visible;

            // check recieved or sent first
            if (!isSent)
            {
                _receivedSquareColorPreview.SetBackgroundDrawable(Context.Resources.GetDrawable(Resource.Drawable.bubble_tail));
                // Multiply blends the stored colour with the bubble drawable, so the drawable's
                // own shading still shows.
                _receivedSquareColorPreview.Background.SetColorFilter(_receivedColor, PorterDuff.Mode.Multiply);
                _receivedSquareColorPreview.SetMinimumWidth((int)Context.Resources.GetDimension(Resource.Dimension.bubble_dimen));
                _receivedSquareColorPreview.SetMinimumHeight((int)Context.Resources.GetDimension(Resource.Dimension.bubble_minimum_height));
                _receivedSquareColorPreview.Text = Context.Resources.GetString(Resource.String.receive_color_text);
                _receivedSquareColorPreview.Gravity = GravityFlags.Center;

                AppBarLayout.LayoutParams receivedTextParams = new AppBarLayout.LayoutParams(AppBarLayout.LayoutParams.WrapContent, AppBarLayout.LayoutParams.WrapContent);
                // A 40 px bottom margin, which the margin reset at the end of this method
                // replaces.
                receivedTextParams.SetMargins(0, 0, 0, 40);

                _receivedSquareColorPreview.LayoutParameters = receivedTextParams;

                // 0 is read as "not set" and falls back to the default. As a result, a fully
                // transparent black font colour (0) cannot be chosen.
                if (ReceivedFontColor != 0)
                {
                    _receivedSquareColorPreview.SetTextColor(new Color(ReceivedFontColor));
                }
                else
                {
                    _receivedSquareColorPreview.SetTextColor(new Color(ConvoCustomColors.DefaultFontColor));
                }
            }
            else
            {
                _sentSquareColorPreview.SetBackgroundDrawable(Context.Resources.GetDrawable(Resource.Drawable.bubble_tail2));
                _sentSquareColorPreview.Background.SetColorFilter(_sentColor, PorterDuff.Mode.Multiply);
                _sentSquareColorPreview.SetMinimumWidth((int)Context.Resources.GetDimension(Resource.Dimension.bubble_dimen));
                _sentSquareColorPreview.SetMinimumHeight((int)Context.Resources.GetDimension(Resource.Dimension.bubble_minimum_height));
                _sentSquareColorPreview.Text = Context.Resources.GetString(Resource.String.sent_color_text);
                _sentSquareColorPreview.Gravity = GravityFlags.Center;

                AppBarLayout.LayoutParams sentTextParams = new AppBarLayout.LayoutParams(AppBarLayout.LayoutParams.WrapContent, AppBarLayout.LayoutParams.WrapContent);
                // A 40 px top margin that offsets the sent bubble vertically.
                sentTextParams.SetMargins(0, 40, 0, 0);

                _sentSquareColorPreview.LayoutParameters = sentTextParams;
                if (SentFontColor != 0)
                {
                    _sentSquareColorPreview.SetTextColor(new Color(SentFontColor));
                }
                else
                {
                    _sentSquareColorPreview.SetTextColor(new Color(ConvoCustomColors.DefaultFontColor));
                }
            }

            // Runs after either branch and replaces the received preview's margins with only a 20
            // px right margin, spacing it from the sent preview.
            ViewGroup.MarginLayoutParams layoutParams = (ViewGroup.MarginLayoutParams)_receivedSquareColorPreview.LayoutParameters;
            layoutParams.SetMargins(0, 0, 20, 0);
            _receivedSquareColorPreview.LayoutParameters = layoutParams;
        }

        /// <summary>
        /// Uses the same int-to-string-to-Color conversion as the colour setters, so equal ints
        /// compare equal in HasProhibitedColor. No redraw happens here; the entry applies from the
        /// next redraw.
        /// </summary>
        public void AddProhibitedColorInt(int color)
        {
            _prohibitedColors.Add(Color.ParseColor(Utils.ColorIntToString(color)));
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Returns true when no colour is set or when the current colour equals any listed colour
        /// by value. With an empty list it is true only for a null colour.
        /// </summary>
        private bool HasProhibitedColor()
        {
            if (_color == null)
            {
                return true;
            }
            foreach (Color c in _prohibitedColors)
            {
                if (c == _color.Value)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Properties

        public int BubbleSentColorInt
        {
            get
            {
                // Returns the stored Color as its packed ARGB int.
                return (int)_sentColor;
            }
            set
            {
                // Stored before redrawing, so the sent bubble shows it at once if bound, otherwise
                // when binding draws.
                _sentColor = Color.ParseColor(Utils.ColorIntToString(value));
                RedrawComponentForBubbles(true);
            }
        }

        public int BubbleReceivedColorInt
        {
            get
            {
                return (int)_receivedColor;
            }
            set
            {
                _receivedColor = Color.ParseColor(Utils.ColorIntToString(value));
                RedrawComponentForBubbles(false);
            }
        }

        /// <summary>
        /// Read only when a bubble is redrawn. Setting it does not redraw, so it shows on the next
        /// bubble colour set or bind.
        /// </summary>
        public int SentFontColor { get; set; }

        public int ReceivedFontColor { get; set; }

        public int ColorInt
        {
            get
            {
                if (_color == null)
                {
                    // Black is reported when nothing is set, while the stored value stays null and
                    // palette mode keeps the frame hidden.
                    return (int)Color.Black;
                }
                return (int)_color.Value;
            }
            set
            {
                // Redraws in palette mode regardless of IsBubblePicker.
                _color = Color.ParseColor(Utils.ColorIntToString(value));
                RedrawComponent();
            }
        }
        #endregion
    }
}

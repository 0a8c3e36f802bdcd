/*
 * Shows a colour-picker dialog where the user picks four colours from a fixed palette: the sent
 * and received bubble backgrounds and the sent and received text. It returns the choice through a
 * callback. NewInstance stores the starting colours, the reset colours and the callback.
 * OnCreateDialog then builds the view, maps each starting and reset colour to its palette index,
 * tints the preview and wires the handlers. Four mode buttons choose which colour a grid tap
 * edits, reset restores all four colours, and confirm reports either a new BubbleColors or the
 * reset object. The nested adapter draws the palette grid and holds the single checkmark position
 * and the last selected colour that the handlers read back.
 */
using System;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Support.V4.App;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Java.Lang;
using Color = Android.Graphics.Color;
using DialogFragment = Android.Support.V4.App.DialogFragment;

namespace Prilafen.Android
{
    public class ConvoCustomBubbleDialog : global::Android.App.DialogFragment
    {               
	    private Button _yesButton;
	    private Button _noButton;
	    private Button _resetButton;
        private Button _receivedBubble;
        private Button _sentBubble;
        private Button _receivedFont;
        private Button _sentFont;
        /// <summary>
        /// _startColors seeds the preview and the initial positions. _defaultColors drives reset
        /// and the confirm comparison, and is itself returned when nothing differs.
        /// </summary>
        private BubbleColors _startColors;
        private BubbleColors _defaultColors;
        /// <summary>
        /// Palette indexes of the four current colours. Each stays 0 when its starting colour
        /// matches no entry of ColorCircles, and each is where the checkmark jumps when its mode
        /// button is tapped.
        /// </summary>
        private int _receivedPosition;
        private int _receivedFontPosition;
        private int _sentPosition;
        private int _sentFontPosition;
        /// <summary>
        /// Palette indexes of the four reset colours, found the same way as the current ones and
        /// likewise 0 when there is no match.
        /// </summary>
        private int _receivedDefaultPosition;
        private int _receivedFontDefaultPosition;
        private int _sentDefaultPosition;
        private int _sentFontDefaultPosition;
        /// <summary>
        /// The four colours currently chosen, as ARGB ints. The confirm handler builds its result
        /// from these values, not from the positions.
        /// </summary>
        private int _receivedBubbleColor;
        private int _sentFontColor;
        private int _receivedFontColor;
        private int _sentBubbleColor;
        /// <summary>
        /// Mode flags. After any mode-button tap exactly one is true. Grid taps and reset act on
        /// the first true flag, checked in the order received bubble, received font, sent bubble,
        /// sent font.
        /// </summary>
        private bool _receivedFontOn;
        private bool _sentOn;
        private bool _sentFontOn;
        /// <summary>
        /// Starts true so that grid taps edit the received bubble until a mode button is tapped.
        /// </summary>
        private bool _receivedOn = true;
	    /// <summary>
	    /// Receives the chosen colours when confirm is tapped. Cancel does not call it.
	    /// </summary>
	    private IOnBubbleColorsFinished _onFinished;

        /// <summary>
        /// The only way to create the dialog, since the constructor is private.
        /// </summary>
        public static ConvoCustomBubbleDialog NewInstance(BubbleColors oldColors, BubbleColors resetColors, IOnBubbleColorsFinished onFinished)
        {
            return new ConvoCustomBubbleDialog(oldColors, resetColors, onFinished);
        }

        private ConvoCustomBubbleDialog(BubbleColors oldColors, BubbleColors resetColors, IOnBubbleColorsFinished onFinished)
        {
            _startColors = oldColors;
            _defaultColors = resetColors;
            _onFinished = onFinished;
        }

	    public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
		    OnCreate(savedInstanceState);

		    AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
            View view = Activity.LayoutInflater.Inflate(Resource.Layout.CustomBubbleDialog, null);

		    builder.SetTitle(Activity.Resources.GetString(Resource.String.choose_bubble_colors_until_you_find_your_favorite));

            GridView gridView = (GridView)view.FindViewById(Resource.Id.grid1);

            // One adapter instance serves the whole dialog, and every handler reaches it by
            // casting gridView.Adapter back to ImageAdapter. The grid's adapter must therefore
            // stay this type.
            gridView.SetAdapter(new ImageAdapter(Activity));

            // Below API level 21 the preview container gets explicit margins in pixels. The cast
            // requires the container's parent in the layout to be a RelativeLayout, otherwise it
            // fails.
            if ((int)global::Android.OS.Build.VERSION.SdkInt < 21)
            {
                View bubbleView = view.FindViewById<LinearLayout>(Resource.Id.linearLayout1);
                RelativeLayout.LayoutParams box = (RelativeLayout.LayoutParams)bubbleView.LayoutParameters;
                box.SetMargins(48, 5, 48, 0);
                bubbleView.LayoutParameters = box;
            };

            LinearLayout bubbleS = view.FindViewById<LinearLayout>(Resource.Id.sentBubble);

            // Each of the four loops finds the palette index of one starting colour and of the
            // matching reset colour by exact int comparison, so colours outside the palette leave
            // their positions at 0. The loops also move the checkmark. The received-bubble loop
            // runs last and the dialog starts in received-bubble mode, so whenever that colour is
            // in the palette the checkmark ends on it.
            for(int i = 0; i < ColorCircles.Length; i++)
            {
                if (_startColors.SentBubbleColor == ColorCircles[i])
                {
                    _sentPosition = i;
                    ((ImageAdapter) gridView.Adapter).SetCheckmark(_receivedPosition);
                }

                if (_defaultColors.SentBubbleColor == ColorCircles[i])
                    _sentDefaultPosition = i;
            }

            // Multiply tints the bubble's background drawable with the colour. The field is seeded
            // so that confirming without any tap returns the starting colour.
            bubbleS.Background.SetColorFilter(new Color(_startColors.SentBubbleColor), PorterDuff.Mode.Multiply);
            _sentBubbleColor = _startColors.SentBubbleColor;

            for (int i = 0; i < ColorCircles.Length; i++)
            {
                if (_startColors.ReceivedFontColor == ColorCircles[i])
                {
                    _receivedFontPosition = i;
                    ((ImageAdapter) gridView.Adapter).SetCheckmark(_receivedFontPosition);
                }

                if (_defaultColors.ReceivedFontColor == ColorCircles[i])
                    _receivedFontDefaultPosition = i;
            }

            TextView fontR = view.FindViewById<TextView>(Resource.Id.receivedFont);
            fontR.SetTextColor(new Color(_startColors.ReceivedFontColor));
            _receivedFontColor = _startColors.ReceivedFontColor;

            TextView fontS = view.FindViewById<TextView>(Resource.Id.sentFont);

            for (int i = 0; i < ColorCircles.Length; i++)
            {
                if (_startColors.SentFontColor == ColorCircles[i])
                {
                    _sentFontPosition = i;
                    ((ImageAdapter) gridView.Adapter).SetCheckmark(_sentFontPosition);
                }

                if (_defaultColors.SentFontColor == ColorCircles[i])
                    _sentFontDefaultPosition = i;
            }

            fontS.SetTextColor(new Color(_startColors.SentFontColor));
            _sentFontColor = _startColors.SentFontColor;

		    LinearLayout bubbleR = view.FindViewById<LinearLayout>(Resource.Id.receivedBubble);

            for (int i = 0; i < ColorCircles.Length; i++)
            {
                if (_startColors.ReceivedBubbleColor == ColorCircles[i])
                {
                    _receivedPosition = i;
                    ((ImageAdapter) gridView.Adapter).SetCheckmark(_receivedPosition);
                }

                if (_defaultColors.ReceivedBubbleColor == ColorCircles[i])
                    _receivedDefaultPosition = i;
            }

            bubbleR.Background.SetColorFilter(new Color(_startColors.ReceivedBubbleColor), PorterDuff.Mode.Multiply);
            _receivedBubbleColor = _startColors.ReceivedBubbleColor;

            // A tap always moves the checkmark, but only the element of the active mode is
            // recoloured. The adapter's SelectedColor is set from the tapped index and read back
            // for both the preview and the stored colour. For example, in sent-bubble mode a tap
            // at index 6 tints the sent bubble with ColorCircles[6] and sets _sentPosition to 6
            // and _sentBubbleColor to ColorCircles[6].
            gridView.ItemClick += (sender, args) =>
		    {
			    ((ImageAdapter) gridView.Adapter).SetCheckmark(args.Position);
			    if (_receivedOn)
			    {
				    ((ImageAdapter) gridView.Adapter).SetSelectedColor(args.Position);
				    bubbleR.Background.SetColorFilter(new Color(((ImageAdapter) gridView.Adapter).GetSelectedColor()), PorterDuff.Mode.Multiply);
				    _receivedPosition = args.Position;
				    _receivedBubbleColor = ((ImageAdapter) gridView.Adapter).GetSelectedColor();
			    }
			    else if (_receivedFontOn)
			    {
				    ((ImageAdapter) gridView.Adapter).SetSelectedColor(args.Position);
				    fontR.SetTextColor(new Color(((ImageAdapter) gridView.Adapter).GetSelectedColor()));
				    _receivedFontPosition = args.Position;
				    _receivedFontColor = ((ImageAdapter) gridView.Adapter).GetSelectedColor();
			    }
			    else if (_sentOn)
			    {
				    ((ImageAdapter) gridView.Adapter).SetSelectedColor(args.Position);
				    bubbleS.Background.SetColorFilter(new Color(((ImageAdapter) gridView.Adapter).GetSelectedColor()), PorterDuff.Mode.Multiply);
				    _sentPosition = args.Position;
				    _sentBubbleColor = ((ImageAdapter) gridView.Adapter).GetSelectedColor();
			    }
			    else if (_sentFontOn)
			    {
				    ((ImageAdapter) gridView.Adapter).SetSelectedColor(args.Position);
				    fontS.SetTextColor(new Color(((ImageAdapter) gridView.Adapter).GetSelectedColor()));
				    _sentFontPosition = args.Position;
				    _sentFontColor = ((ImageAdapter) gridView.Adapter).GetSelectedColor();
			    }
		    };

		    // Loaded once from the app's assets and shared by all seven buttons.
		    var tf = Typeface.CreateFromAsset(Activity.Assets, "RobotoCondensed-Regular.ttf");

            _yesButton = (Button) view.FindViewById(Resource.Id.yesColors);
		    _yesButton.Typeface = tf;
            _noButton = (Button) view.FindViewById(Resource.Id.noColors);
		    _noButton.Typeface = tf;

            _resetButton = (Button) view.FindViewById(Resource.Id.reset);
		    _resetButton.Typeface = tf;

		    _receivedBubble = (Button)view.FindViewById(Resource.Id.receivedBubbleButton);
		    _receivedBubble.Typeface = tf;

		    _sentBubble = (Button)view.FindViewById(Resource.Id.sentBubbleButton);
		    _sentBubble.Typeface = tf;
		    _sentFont = (Button)view.FindViewById(Resource.Id.sentFontButton);
		    _sentFont.Typeface = tf;
		    _receivedFont = (Button)view.FindViewById(Resource.Id.receivedFontButton);
		    _receivedFont.Typeface = tf;

            // Confirm compares the four chosen colours with the reset colours. If any differs, it
            // reports a new BubbleColors with IsDefault false. Otherwise it marks the reset object
            // itself IsDefault true and reports it, so the caller gets back the instance it passed
            // in. The callback runs before Dismiss.
            _yesButton.Click += (a, b) =>
            {
                if (_sentBubbleColor != _defaultColors.SentBubbleColor ||
                    _receivedBubbleColor != _defaultColors.ReceivedBubbleColor ||
                    _sentFontColor != _defaultColors.SentFontColor ||
                    _receivedFontColor != _defaultColors.ReceivedFontColor)
                {
                    BubbleColors customColors = new BubbleColors(_sentBubbleColor, _receivedBubbleColor, _sentFontColor, _receivedFontColor);
                    customColors.IsDefault = false;
				    _onFinished.Finished(customColors);
			    }
                else
                {
                    _defaultColors.IsDefault = true;
                    _onFinished.Finished(_defaultColors);
                }

                Dismiss();
		    };

		    // Dismisses without calling the callback, so nothing chosen in the dialog is reported.
		    _noButton.Click += (a, b) =>
		    {
			    Dismiss();
		    };

		    // Reset first moves the checkmark to the reset index of the active mode, then restores
		    // all four elements, not only the active one. Each step sets SelectedColor from a
		    // reset index and reads it back, so restored colours are always palette entries; a
		    // reset colour outside the palette comes back as ColorCircles[0]. When the handler
		    // ends, SelectedColor holds the sent-font reset colour.
		    _resetButton.Click += (a, b) =>
		    {
			    if(_receivedOn)
                    ((ImageAdapter) gridView.Adapter).SetCheckmark(_receivedDefaultPosition);
			    else if(_receivedFontOn)
                    ((ImageAdapter) gridView.Adapter).SetCheckmark(_receivedFontDefaultPosition);
			    else if(_sentOn)
                    ((ImageAdapter) gridView.Adapter).SetCheckmark(_sentDefaultPosition);
			    else if(_sentFontOn)
                    ((ImageAdapter) gridView.Adapter).SetCheckmark(_sentFontDefaultPosition);

                ((ImageAdapter) gridView.Adapter).SetSelectedColor(_receivedDefaultPosition);
			    bubbleR.Background.SetColorFilter(new Color(((ImageAdapter) gridView.Adapter).GetSelectedColor()), PorterDuff.Mode.Multiply);
			    _receivedPosition = _receivedDefaultPosition;
			    _receivedBubbleColor = ((ImageAdapter) gridView.Adapter).GetSelectedColor();

                ((ImageAdapter) gridView.Adapter).SetSelectedColor(_receivedFontDefaultPosition);
			    fontR.SetTextColor(new Color(((ImageAdapter) gridView.Adapter).GetSelectedColor()));
			    _receivedFontPosition = _receivedFontDefaultPosition;
			    _receivedFontColor = ((ImageAdapter) gridView.Adapter).GetSelectedColor();

                ((ImageAdapter) gridView.Adapter).SetSelectedColor(_sentDefaultPosition);
			    bubbleS.Background.SetColorFilter(new Color(((ImageAdapter) gridView.Adapter).GetSelectedColor()), PorterDuff.Mode.Multiply);
			    _sentPosition = _sentDefaultPosition;
			    _sentBubbleColor = ((ImageAdapter) gridView.Adapter).GetSelectedColor();

                ((ImageAdapter) gridView.Adapter).SetSelectedColor(_sentFontDefaultPosition);
			    fontS.SetTextColor(new Color(((ImageAdapter) gridView.Adapter).GetSelectedColor()));
			    _sentFontPosition = _sentFontDefaultPosition;
			    _sentFontColor = ((ImageAdapter) gridView.Adapter).GetSelectedColor();
		    };

            // Each mode button highlights itself and dims the other three. It then makes its own
            // flag the only true one and moves the checkmark to the stored index of the element it
            // selects. Without that last step, the checkmark would still mark the previous mode's
            // colour.
            _receivedBubble.Click += (a, b) =>
            {
                _receivedBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.highlightedTextColor));

                // Only ModeNightYes picks the dark-theme disabled colour. Any other night-mode
                // setting, including following the system, uses the normal disabled colour.
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    _receivedFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                    _sentBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                    _sentFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                }
                else
                {
                    _receivedFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                    _sentBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                    _sentFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                }
                _receivedOn = true;
                _receivedFontOn = false;
                _sentOn = false;
                _sentFontOn = false;
                ((ImageAdapter) gridView.Adapter).SetCheckmark(_receivedPosition);
            };

            // Same pattern as the received-bubble button, selecting the received text colour and
            // its stored index.
            _receivedFont.Click += (a, b) =>
            {
                _receivedFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.highlightedTextColor));

                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    _receivedBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                    _sentBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                    _sentFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                }
                else
                {
                    _receivedBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                    _sentBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                    _sentFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                }
                _receivedOn = false;
                _receivedFontOn = true;
                _sentOn = false;
                _sentFontOn = false;
                ((ImageAdapter) gridView.Adapter).SetCheckmark(_receivedFontPosition);
            };

            // Same pattern, selecting the sent bubble background and its stored index.
            _sentBubble.Click += (a, b) =>
            {
                _sentBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.highlightedTextColor));

                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    _receivedBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                    _receivedFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                    _sentFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                }
                else
                {
                    _receivedBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                    _receivedFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                    _sentFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                }
                _receivedOn = false;
                _receivedFontOn = false;
                _sentOn = true;
                _sentFontOn = false;
                ((ImageAdapter) gridView.Adapter).SetCheckmark(_sentPosition);
            };

            // Same pattern, selecting the sent text colour and its stored index.
            _sentFont.Click += (a, b) =>
            {
                _sentFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.highlightedTextColor));

                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    _receivedBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                    _receivedFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                    _sentBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button_dark_theme));
                }
                else
                {
                    _receivedBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                    _receivedFont.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                    _sentBubble.SetTextColor(Activity.Resources.GetColor(Resource.Color.disabled_button));
                }
                _receivedOn = false;
                _receivedFontOn = false;
                _sentOn = false;
                _sentFontOn = true;
                ((ImageAdapter) gridView.Adapter).SetCheckmark(_sentFontPosition);
            };

		    builder.SetView(view);

		    return builder.Create();
	    }

        /// <summary>
        /// Palette of 28 colours parsed once into ARGB ints; six-digit hex yields full opacity.
        /// Grid positions, stored positions and SelectedColor all index into this array, and
        /// colours are matched against it by exact int equality.
        /// </summary>
        public static int[] ColorCircles = new int[]
        {
            Color.ParseColor("#FFFFFF"), Color.ParseColor("#36454F"), Color.ParseColor("#000000"), Color.ParseColor("#CCCCCC"),
            Color.ParseColor("#616161"), Color.ParseColor("#9E9E9E"), Color.ParseColor("#F44336"),
            Color.ParseColor("#D01716"), Color.ParseColor("#E91E63"), Color.ParseColor("#C2185B"), Color.ParseColor("#FF4081"), Color.ParseColor("#7B1FA2"),
            Color.ParseColor("#E040FB"), Color.ParseColor("#7E57C2"), Color.ParseColor("#3F51B5"), Color.ParseColor("#0277BD"), Color.ParseColor("#0091EA"),
            Color.ParseColor("#03A9F4"), Color.ParseColor("#00BCD4"), Color.ParseColor("#607D8B"), Color.ParseColor("#009688"), Color.ParseColor("#4CAF50"),
            Color.ParseColor("#0A8F08"), Color.ParseColor("#8BC34A"), Color.ParseColor("#EF6C00"), Color.ParseColor("#F1C40F"), Color.ParseColor("#795548"),
            Color.ParseColor("#B00BEE")
        };

        /// <summary>
        /// Draws one grid cell per ColorCircles entry with at most one checkmark visible. It also
        /// carries the colour the handlers last selected.
        /// </summary>
        private class ImageAdapter : BaseAdapter
        {
            private global::Android.App.Activity _activity;
            /// <summary>
            /// -1 matches no position, so no checkmark shows until SetCheckmark is called.
            /// </summary>
            private int _checkMark = -1;
            /// <summary>
            /// Holds a colour value, not an index, and stays 0 until SetSelectedColor is first
            /// called.
            /// </summary>
            public int SelectedColor;

            public ImageAdapter(global::Android.App.Activity activity) : base()
            {
                _activity = activity;
            }

            public override int Count => ColorCircles.Length;

            /// <summary>
            /// Items and ids carry no data; cells are drawn by position alone in GetView.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return null;
            }

            public override long GetItemId(int position)
            {
                return 0;
            }

            /// <summary>
            /// Reuses recycled cells through the ViewHolder kept in Tag. A recycled cell may have
            /// shown the checkmark before, so visibility is set in both branches. The circle is
            /// re-tinted for its position on every call.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View root;
                ViewHolder holder;
                if (convertView == null)
                {
                    root = LayoutInflater.From(_activity).Inflate(Resource.Layout.ColorPickerGridItem, null);
                    holder = new ViewHolder((ImageView)root.FindViewById(Resource.Id.color),
                        (ImageView)root.FindViewById(Resource.Id.checkmark));

                    root.Tag = holder;
                }
                else
                {
                    root = convertView;
                    holder = (ViewHolder)convertView.Tag;
                }

                if (position == _checkMark)
                    holder.Checkmark.Visibility = ViewStates.Visible;
                else
                    holder.Checkmark.Visibility = ViewStates.Gone;

                holder.Image.SetImageResource(Resource.Drawable.ic_circle);
                holder.Image.SetScaleType(ImageView.ScaleType.CenterCrop);
                holder.Image.SetColorFilter(new Color(ColorCircles[position]), PorterDuff.Mode.Multiply);
                return root;
            }

            /// <summary>
            /// Stores the colour at that index. An index outside 0 to 27 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public void SetSelectedColor(int position)
            {
                SelectedColor = ColorCircles[position];
            }

            public int GetSelectedColor()
            {
                return SelectedColor;
            }

            /// <summary>
            /// NotifyDataSetInvalidated makes the grid redraw its cells, which is how the checkmark
            /// moves. Any value with no cell, such as -1, hides it.
            /// </summary>
            public void SetCheckmark(int position)
            {
               _checkMark = position;
                NotifyDataSetInvalidated();
            }

            /// <summary>
            /// Derives from Java.Lang.Object because View.Tag holds a Java object.
            /// </summary>
            private class ViewHolder : Java.Lang.Object
            {
                public ImageView Image;
                public ImageView Checkmark;

                public ViewHolder(ImageView color, ImageView check)
                {
                    Image = color;
                    Checkmark = check;
                }
            }
        }

        /// <summary>
        /// Implemented by the caller. Finished receives the colours in effect when confirm is
        /// tapped.
        /// </summary>
        public interface IOnBubbleColorsFinished
	    {
		    void Finished(BubbleColors newColors);
	    }
    }

    /// <summary>
    /// Four colours as ARGB ints plus a flag saying whether they equal the reset colours. The
    /// constructor clears the flag, and the dialog sets it before reporting.
    /// </summary>
    public class BubbleColors
    {
        public int SentBubbleColor { get; set; }
        public int ReceivedBubbleColor { get; set; }
        public int SentFontColor { get; set; }
        public int ReceivedFontColor { get; set; }
        public bool IsDefault { get; set; }

        public BubbleColors(int sentBubbleColor, int receivedBubbleColor, int sentFontColor, int receivedFontColor)
        {
            SentBubbleColor = sentBubbleColor;
            ReceivedBubbleColor = receivedBubbleColor;
            SentFontColor = sentFontColor;
            ReceivedFontColor = receivedFontColor;
            IsDefault = false;
        }
    }
}

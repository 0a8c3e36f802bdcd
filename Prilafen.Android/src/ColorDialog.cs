/*
 * Shows a grid of preset hex color swatches in a dialog and reports the user's pick through one of
 * two callbacks. Create picks a dark or light style and passes the callbacks to the full
 * constructor, which stores them before calling Setup. Setup fills a GridView with the nested
 * ColorAdapter and wires the confirm button. Item clicks move the checkmark and update the current
 * choice. The button then passes the hex string to the "chosen" callback, or calls the "default"
 * callback when the special last entry is selected, and closes the dialog.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Github.Clans.Fab;
using Color = Android.Graphics.Color;
using Debug = System.Diagnostics.Debug;
using View = Android.Views.View;

namespace Prilafen.Android
{
	public class ColorDialog : AppCompatDialog
	{
		private readonly Activity _context;
		private readonly Action<string> _chosen;
		private readonly Action _default;
		private readonly string _initialColor;
		private ColorAdapter _adapter;
		private readonly bool _ledColors;

		/// <summary>
		/// These three constructors leave _context null, so Setup only prepares the window and
		/// content view and returns before wiring the grid or the button.
		/// </summary>
		protected ColorDialog(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Setup();
		}
		public ColorDialog(Context context) : base(context)
		{
			Setup();
		}

		protected ColorDialog(Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener) : base(context, cancelable, cancelListener)
		{
			Setup();
		}

		/// <summary>
		/// The fields are assigned before Setup runs so that it sees the activity, the initial
		/// color and which list to use.
		/// </summary>
		public ColorDialog(Context context, int theme, Activity activity, string initialColor, Action<string> chosen, Action @default, bool ledColors) : base(context, theme)
		{
			_initialColor = initialColor;
			_chosen = chosen;
			_context = activity;
			_default = @default;
			_ledColors = ledColors;

			Setup();
		}

		public static ColorDialog Create(Activity activity, string initialColor, Action<string> chosen, Action @default, bool ledColors)
		{
			// Only ModeNightYes selects the dark style; any other global mode, including
			// follow-system, gets the light one.
			if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
			{
				return new ColorDialog(activity, Resource.Style.ColorDialog_Dark, activity, initialColor, chosen, @default, ledColors);
			}
			return new ColorDialog(activity, Resource.Style.ColorDialog, activity, initialColor, chosen, @default, ledColors);
		}

		/// <summary>
		/// "#B00BEE" is the last entry of both lists. FindColorPosition falls back to it, and
		/// confirming it calls the default callback instead of passing a color.
		/// </summary>
		private static readonly List<string> Colors = new List<string> { "#F44336", "#D01716", "#E91E63", "#C2185B", "#FF4081", "#7B1FA2", "#E040FB", "#7E57C2", "#3F51B5", "#2196F3", "#03A9F4",
			"#0277BD", "#0091EA", "#607D8B", "#00BCD4", "#009688", "#616161", "#4CAF50", "#0A8F08", "#8BC34A", "#EF6C00", "#795548", "#B00BEE" };
		private static readonly List<string> LedColors = new List<string> { "#FF0000", "#FF2200", "#FF6600", "#FFD500", "#FFFF00", "#80FF00", "#00FF00", "#43C5D9", "#00FFFF", "#0073FF",
			"#0000FF", "#800080", "#4400CC", "#FF00FF", "#FF0059", "#C7A1C7", "#FFC2CC", "#B00BEE" };

		/// <summary>
		/// Compares each entry of the active list by exact, case-sensitive string match. Input that
		/// isn't found, such as null or a lowercase "#f44336", gets the last index: 22 for the 23
		/// Colors, or 17 for the 18 LedColors.
		/// </summary>
		private int FindColorPosition(string color)
		{
			for (int i = 0; i < (!_ledColors ? Colors : LedColors).Count; i++)
			{
				if (color == (!_ledColors ? Colors : LedColors)[i])
				{
					return i;
				}
			}
			return (!_ledColors ? Colors : LedColors).Count - 1;
		}

		private void Setup()
		{
			SetCanceledOnTouchOutside(true);
			// The feature request has to come before SetContentView, because Android rejects
			// feature requests once content has been added.
			Window.RequestFeature(WindowFeatures.NoTitle);
			SetContentView(Resource.Layout.ColorDialog);

			if (_context == null)
			{
				return;
			}

			var colorGrid = FindViewById<GridView>(Resource.Id.ColorDialogColorGrid);
			var chooseColorButton = FindViewById<FloatingActionButton>(Resource.Id.ColorDialogAddButton);
			chooseColorButton.ColorNormal = Context.Resources.GetColor(Resource.Color.SelectGroupGreen).ToArgb();
			chooseColorButton.ColorPressed = Context.Resources.GetColor(Resource.Color.SelectGroupGreenPressed).ToArgb();
			chooseColorButton.ColorRipple = Context.Resources.GetColor(Resource.Color.SelectGroupGreenRipple).ToArgb();
			_adapter = new ColorAdapter(_context, !_ledColors ? Colors : LedColors);
			colorGrid.Adapter = _adapter;

			// Both handlers below capture this local. Item clicks overwrite it and the button
			// reads it, so the confirmed value is the last tapped swatch, or the initial color if
			// none was tapped.
			string selectedColorPrilafen = _initialColor;
			// The adapter starts with no checked position, so this first call also makes the
			// initial checkmark fade in.
			_adapter.SetCheckmark(FindColorPosition(selectedColorPrilafen));

			colorGrid.ItemClick += (sender, e) =>
			{
				selectedColorPrilafen = (!_ledColors ? Colors : LedColors)[e.Position];
				_adapter.SetCheckmark(e.Position);
			};

			chooseColorButton.Click += (sender, e) =>
			{
				// This is the same sentinel that the adapter draws with the rainbow image.
				if (selectedColorPrilafen == "#B00BEE")
				{
					_default();
					Dismiss();
				}
				else
				{
					_chosen(selectedColorPrilafen);
					Dismiss();
				}
			};
		}

		/// <summary>
		/// Binds the hex strings to item views, drawing a swatch for each one and a checkmark on at
		/// most one position.
		/// </summary>
		private class ColorAdapter : BaseAdapter<string>
		{
			private readonly Activity _context;
			private readonly List<string> _items;

			private bool _animate;
			/// <summary>
			/// -1 means no position is checked yet.
			/// </summary>
			private int _checkMark = -1;

			public ColorAdapter(Activity context, List<string> items)
			{
				_context = context;
				_items = items;
			}

			public override long GetItemId(int position)
			{
				return position;
			}

			public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, ViewGroup parent)
			{
				View view;
				ItemHolder holder;

				// A fresh item view gets an ItemHolder stored under a tag key. A recycled view
				// reuses its stored holder, which avoids repeated FindViewById lookups.
				if (convertView == null)
				{
					view = _context.LayoutInflater.Inflate(Resource.Layout.ColorDialogItem, null);
					holder = new ItemHolder(view.FindViewById<ImageView>(Resource.Id.ColorDialogItemColor), view.FindViewById<ImageView>(Resource.Id.ColorDialogItemCheckmark));
					view.SetTag(Resource.Id.TagItemHolder, holder);
				}
				else
				{
					view = convertView;
					holder = (ItemHolder)convertView.GetTag(Resource.Id.TagItemHolder);
				}

				if (position == _checkMark)
				{
					holder.Checkmark.Visibility = ViewStates.Visible;
					// _animate is cleared after the first view drawn at the checked position, so
					// later redraws show the checkmark without fading it in again.
					if (_animate)
					{
						AlphaAnimation asd = new AlphaAnimation(0.0f, 1.0f);
						asd.Interpolator = new DecelerateInterpolator();
						asd.Duration = 200;
						holder.Checkmark.StartAnimation(asd);
						_animate = false;
					}
				}
				else
				{
					holder.Checkmark.Visibility = ViewStates.Gone;
				}

				// The sentinel entry shows a rainbow image. Every other entry is parsed as
				// "#RRGGBB" into a ColorDrawable.
				if (_items[position] == "#B00BEE")
				{
					holder.Color.SetImageResource (Resource.Drawable.ColorDialog_Rainbow);
				}
				else
				{
					holder.Color.SetImageDrawable(new ColorDrawable(Color.ParseColor(_items[position])));
				}

				return view;
			}

			public void SetCheckmark(int position)
			{
				// Only a change of position turns animation on, so tapping the swatch that is
				// already checked redraws it without a fade.
				if (_checkMark != position)
				{
					_animate = true;
				}
				_checkMark = position;
				NotifyDataSetInvalidated();
			}

			public override int Count => _items.Count;

			public override string this[int index] => _items[index];

			/// <summary>
			/// Derives from Java.Lang.Object so that it can be attached to a view with SetTag.
			/// </summary>
			private class ItemHolder : Java.Lang.Object
			{
				public ImageView Color { get; private set; }

				public ImageView Checkmark { get; private set; }

				public ItemHolder(ImageView color, ImageView checkmark)
				{
					Color = color;
					Checkmark = checkmark;
				}
			}
		}
	}
}

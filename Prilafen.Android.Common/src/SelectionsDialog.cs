/*
 * Shows a list of labelled icons in a dialog and reports the tapped row's index to a callback
 * before closing. Create picks a dark or light dialog style from the app-wide night mode and
 * passes the items and callback to the private constructor. Setup then builds the window, the list
 * and the click handling. The nested Adapter renders each Tuple as text from Item1 and a drawable
 * resource id from Item2, inverting icons in night mode unless the light-theme override is set.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Runtime;
using Android.Widget;
using Android.Content;
using Android.Support.V7.App;

namespace Prilafen.Android.Common
{
    public class SelectionsDialog : AppCompatDialog
    {
        /// <summary>
        /// Each entry pairs a row label with a drawable resource id, and a row's index in this list
        /// is the value passed to _selection.
        /// </summary>
        readonly List<Tuple<string, int>> _items;
        readonly Action<int> _selection;
        readonly Activity _context;
        /// <summary>
        /// True only when Create was asked for a user-profile dialog, which is forced light; the
        /// flag keeps icons from being inverted.
        /// </summary>
        readonly bool _lightThemeOverride;

        protected SelectionsDialog(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Setup();
        }

        protected SelectionsDialog(Context context) : base(context)
        {
            Setup();
        }

        protected SelectionsDialog(Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener) : base(context, cancelable, cancelListener)
        {
            Setup();
        }

        private SelectionsDialog(Activity context, int theme, List<Tuple<string, int>> items, Action<int> selection, bool lightThemeOverride = false) : base(context, theme)
        {
            _context = context;
            _items = items;
            _selection = selection;
            _lightThemeOverride = lightThemeOverride;

            Setup();
        }

        public static SelectionsDialog Create(Activity activity, List<Tuple<string, int>> items, Action<int> selection, bool fromUserProfile = false)
        {
            // Example: night mode on and fromUserProfile false gives the dark style; night mode on
            // with fromUserProfile true gives the light style with the override set, so icons keep
            // their colors.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes && !fromUserProfile)
            {
                return new SelectionsDialog(activity, Resource.Style.Prilafen_DialogAppCompat_NoTitle_Dark, items, selection);
            }

            return new SelectionsDialog(activity, Resource.Style.Prilafen_DialogAppCompat_NoTitle_Light, items, selection, fromUserProfile);
        }

        private void Setup()
        {
            // The protected constructors leave _items null, so for them Setup stops here and no
            // content is built.
            if (_items == null)
            {
                return;
            }

            SetCanceledOnTouchOutside(true);
            // The title feature must be requested before SetContentView, because Android rejects
            // feature requests once content has been added.
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.Selections);
            Window.SetLayout(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent);

            var selections = FindViewById<ListView>(Resource.Id.Selections);
            selections.Adapter = new Adapter(_context, _items, _lightThemeOverride);
            selections.ItemClick += (sender, e) =>
            {
                // The callback runs before Dismiss and receives the zero-based row position.
                _selection(e.Position);
                Dismiss();
            };
            selections.SetListViewHeightBasedOnChildren();
        }

        class Adapter : BaseAdapter<Tuple<string, int>>
        {
            readonly List<Tuple<string, int>> _items;
            readonly Activity _context;
            readonly bool _lightThemeOverride;

            public Adapter(Activity context, List<Tuple<string, int>> items, bool lightThemeOverride)
            {
                _items = items;
                _context = context;
                _lightThemeOverride = lightThemeOverride;
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var item = _items[position];

                var view = _context.LayoutInflater.Inflate(Resource.Layout.SelectionsRow, null);
                var text = view.FindViewById<TextView>(Resource.Id.SelectionRowTitle);
                var icon = view.FindViewById<ImageView>(Resource.Id.SelectionRowImage);

                // Keeps the RGB of the themed text color and replaces only its alpha, with 150 of
                // 255.
                text.SetTextColor(new global::Android.Graphics.Color(
                    global::Android.Graphics.Color.GetRedComponent(text.CurrentTextColor),
                    global::Android.Graphics.Color.GetGreenComponent(text.CurrentTextColor),
                    global::Android.Graphics.Color.GetBlueComponent(text.CurrentTextColor),
                    150)); // Add 60 percent opacity.

                text.Text = item.Item1;
                icon.SetImageResource(item.Item2);

                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes && !_lightThemeOverride)
                {
                    icon.InvertColors();
                }

                return view;
            }

            public override int Count
            {
                get
                {
                    return _items.Count;
                }
            }

            public override Tuple<string, int> this[int index]
            {
                get
                {
                    return _items[index];
                }
            }
        }
    }
}

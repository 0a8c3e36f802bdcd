using System;
using System.Linq;

using Android.App;
using Android.Text;
using Android.Widget;

using Prilafen.Framework;

namespace Prilafen.Android
{
    /// <summary>
    /// The Android screen of VibratePattern.ShowOptions: a list of the options, and for Custom a
    /// field to type the pattern in.
    /// </summary>
    public class VibratePatternChooser : IVibratePatternChooser
    {
        private readonly Activity _activity;

        public VibratePatternChooser(Activity activity)
        {
            _activity = activity;
        }

        public void ShowOptions(VibratePattern.Options current, string customPattern, bool showNone, Action<Tuple<VibratePattern.Options, string>> result)
        {
            var options = Enum.GetValues(typeof(VibratePattern.Options)).Cast<VibratePattern.Options>()
                .Where(x => showNone || x != VibratePattern.Options.None).ToArray();
            var names = options.Select(x => (x == current ? "✓ " : "") + VibratePattern.TranslateOptions(_activity, x)).ToArray();

            var builder = new global::Android.Support.V7.App.AlertDialog.Builder(_activity);
            builder.SetTitle(Resource.String.settings_vibrate_pattern);
            builder.SetItems(names, (sender, e) =>
            {
                var option = options[e.Which];
                if (option == VibratePattern.Options.Custom)
                {
                    ShowCustom(customPattern, result);
                }
                else
                {
                    result(Tuple.Create(option, customPattern));
                }
            });
            builder.SetNegativeButton(Resource.String.Cancel, (sender, e) => { });
            builder.Show();
        }

        private void ShowCustom(string customPattern, Action<Tuple<VibratePattern.Options, string>> result)
        {
            var field = new EditText(_activity)
            {
                Text = customPattern ?? "",
                Hint = _activity.Resources.GetString(Resource.String.vibrate_pattern_custom_hint),
                InputType = InputTypes.ClassText
            };

            var builder = new global::Android.Support.V7.App.AlertDialog.Builder(_activity);
            builder.SetTitle(VibratePattern.TranslateOptions(_activity, VibratePattern.Options.Custom));
            builder.SetView(field);
            builder.SetPositiveButton(Resource.String.ok, (sender, e) =>
            {
                result(Tuple.Create(VibratePattern.Options.Custom, field.Text));
            });
            builder.SetNegativeButton(Resource.String.Cancel, (sender, e) => { });
            builder.Show();
        }
    }
}

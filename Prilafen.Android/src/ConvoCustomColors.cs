/*
 * Supplies default chat colors that depend on whether AppCompat's default night mode is forced on,
 * and tests whether custom chat colors are unset. Each property parses its color again on every
 * read and checks only ModeNightYes, so any other mode gets the day value.
 */
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
    public static class ConvoCustomColors
    {
        public static int DefaultBubbleColor
        {
            get
            {
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    return Color.ParseColor("#36454F");
                }
                else
                {
                    return Color.ParseColor("#FFFFFF");
                }

            }
        }

        public static int DefaultFontColor
        {
            get
            {
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    return Color.ParseColor("#FFFFFF");
                }
                else
                {
                    return Color.ParseColor("#000000");
                }
            }
        }

        public static int DefaultBackgroundColor
        {
            get
            {
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    return Color.ParseColor("#303030");
                }
                else
                {
                    return Color.ParseColor("#E5E5E5");
                }
            }
        }

        /// <summary>
        /// Zero counts as unset, so the settings are default only when all four bubble and font
        /// colors are zero; one nonzero color makes this false.
        /// </summary>
        public static bool IsDefault(PrilafenGeneralSettings settings)
        {
            return settings.SentBubbleColor == 0 && settings.ReceivedBubbleColor == 0 && settings.SentFontColor == 0 && settings.ReceivedFontColor == 0;
        }

    }
}

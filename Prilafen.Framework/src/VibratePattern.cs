using System;
using System.Collections.Generic;
using System.Globalization;

namespace Prilafen.Framework
{
    /// <summary>
    /// The vibration of notifications: a named option, or a custom pattern the user types. An
    /// option is stored as its name (Options.ToString(), e.g. "Normal"), which GetOption reads
    /// back. A pattern for the device is in milliseconds, alternately waiting and vibrating, and
    /// starts with a wait.
    /// </summary>
    public static class VibratePattern
    {
        public enum Options
        {
            Normal,
            Medium,
            Long,
            MultipleShort,
            MultipleLong,
            Custom,
            None,
        }

        public const string NormalString = "Normal";

        public const string NoneString = "None";

        /// <summary>
        /// The option stored by name; Normal for null or a name that isn't an option.
        /// </summary>
        public static Options GetOption(string option)
        {
            Options result;
            if (option != null && Enum.TryParse(option, false, out result) && Enum.IsDefined(typeof(Options), result))
                return result;
            return Options.Normal;
        }

        /// <summary>
        /// The pattern of the stored option. For Custom it is customPattern: the lengths of the
        /// vibrations and the pauses between them, separated by commas, e.g. "500, 250, 500";
        /// Normal's pattern when that can't be read.
        /// </summary>
        public static long[] GetVibrate(string option, string customPattern = null)
        {
            switch (GetOption(option))
            {
                case Options.Medium:
                    return new long[] { 0, 500 };
                case Options.Long:
                    return new long[] { 0, 1000 };
                case Options.MultipleShort:
                    return new long[] { 0, 150, 150, 150, 150, 150 };
                case Options.MultipleLong:
                    return new long[] { 0, 500, 250, 500, 250, 500 };
                case Options.None:
                    return new long[] { 0 };
                case Options.Custom:
                    var custom = ParseCustomPattern(customPattern);
                    return custom ?? NormalPattern();
                default:
                    return NormalPattern();
            }
        }

        /// <summary>
        /// The option's name as the user reads it, e.g. "Multiple short". The names are the
        /// framework's own (English); context is the platform's context of the screen asking.
        /// </summary>
        public static string TranslateOptions(object context, Options option)
        {
            switch (option)
            {
                case Options.MultipleShort:
                    return "Multiple short";
                case Options.MultipleLong:
                    return "Multiple long";
                default:
                    return option.ToString();
            }
        }

        /// <summary>
        /// Lets the user pick an option (and, for Custom, type a pattern), starting from
        /// currentOption; result gets the option and the pattern typed. None is offered when
        /// showNone is set. The platform's IVibratePatternChooser shows the choice; without one
        /// nothing is shown.
        /// </summary>
        public static void ShowOptions(object context, string currentOption, Action<Tuple<Options, string>> result, string customPattern, bool showNone = true)
        {
            var chooser = PlatformManager.CreateFromContext<IVibratePatternChooser>(context);
            if (chooser == null)
            {
                Utils.DebugPrint("No vibrate pattern chooser takes this context.");
                return;
            }
            chooser.ShowOptions(GetOption(currentOption), customPattern, showNone, result);
        }

        private static long[] NormalPattern()
        {
            return new long[] { 0, 250, 250, 250 };
        }

        // Each length must be a whole number of milliseconds, 0 or more; the pattern needs at
        // least one vibration longer than 0.
        private static long[] ParseCustomPattern(string customPattern)
        {
            if (string.IsNullOrWhiteSpace(customPattern))
                return null;

            var pattern = new List<long> { 0 };
            foreach (var part in customPattern.Split(','))
            {
                long length;
                if (!long.TryParse(part.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out length))
                    return null;
                pattern.Add(length);
            }

            for (var i = 1; i < pattern.Count; i += 2)
            {
                if (pattern[i] > 0)
                    return pattern.ToArray();
            }
            return null;
        }
    }
}

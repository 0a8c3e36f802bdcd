using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// The platform's screen for choosing a vibrate pattern (VibratePattern.ShowOptions). The
    /// platform declares a class implementing it with a public constructor that takes the
    /// context ShowOptions is given, as for ITimeFormatter.
    /// </summary>
    public interface IVibratePatternChooser
    {
        /// <summary>
        /// Shows the options with current chosen; result gets the option picked and, for Custom,
        /// the pattern typed (customPattern is the one typed before). Nothing is called back when
        /// the user cancels.
        /// </summary>
        void ShowOptions(VibratePattern.Options current, string customPattern, bool showNone, Action<Tuple<VibratePattern.Options, string>> result);
    }
}

using System;

using Android.Content;

namespace Prilafen.Android
{
    /// <summary>
    /// The screen's measures, taken once when the app starts, for code that has no context at
    /// hand.
    /// </summary>
    public static class AndroidUtilities
    {
        /// <summary>
        /// Pixels per density-independent pixel; 1 until Init has run.
        /// </summary>
        public static float Density { get; private set; } = 1;

        public static void Init(Context context)
        {
            try
            {
                var metrics = context.Resources.DisplayMetrics;
                if (metrics != null && metrics.Density > 0)
                {
                    Density = metrics.Density;
                }
            }
            catch (Exception e)
            {
                Framework.Utils.DebugPrint("Failed to read the display metrics: " + e);
            }
        }

        /// <summary>
        /// Density-independent pixels in pixels, rounded up; 0 stays 0.
        /// </summary>
        public static int Dp(float value)
        {
            if (value == 0)
                return 0;
            return (int)Math.Ceiling(Density * value);
        }
    }
}

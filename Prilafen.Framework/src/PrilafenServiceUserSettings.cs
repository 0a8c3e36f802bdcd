using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// How the user personalized one service: its color, conversation colors and background, and
    /// its notification sound, vibration and LED. Colors are 0xRRGGBB ints.
    /// </summary>
    [Serializable]
    public class PrilafenServiceUserSettings : PrilafenSettings
    {
        /// <summary>
        /// NotificationLed holds this when the user chose no LED color for the service, so the
        /// general setting applies.
        /// </summary>
        public const int DefaultNotificationLedColor = 0;

        public int ServiceColor { get; set; }

        public bool BubbleColorsChosen { get; set; }

        public int SentBubbleColor { get; set; }

        public int ReceivedBubbleColor { get; set; }

        public int SentFontColor { get; set; }

        public int ReceivedFontColor { get; set; }

        public bool BackgroundChosen { get; set; }

        public int BackgroundColor { get; set; }

        public string BackgroundImagePath { get; set; }

        /// <summary>
        /// A ringtone URI, "silent" for none, or null for the system default.
        /// </summary>
        public string Ringtone { get; set; }

        public string VibrateOption { get; set; }

        public string VibrateOptionCustomPattern { get; set; }

        public int NotificationLed { get; set; }
    }
}

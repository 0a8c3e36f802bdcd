using System;
using Prilafen.Framework;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// The app-wide settings (Statics.Settings), stored as General.xml under the settings path.
    /// Colors are 0xRRGGBB ints; 0 in all four bubble and font colors means the built-in colors.
    /// </summary>
    [Serializable]
    public class PrilafenGeneralSettings : PrilafenSettings
    {
        /// <summary>
        /// The defaults, as used when no general settings have been saved.
        /// </summary>
        public PrilafenGeneralSettings()
        {
            Vibrate = true;
            AutoDownload = true;
        }

        public PrilafenGeneralSettings(bool vibrate, string ringtone, bool advancedMode, bool logging, bool disableNoMedias,
            bool fastServiceSwitch, bool hideEmojiKeyboard, bool absoluteTime, bool autoKeyboard, bool autoDownload,
            bool disableServiceName, bool disableServiceColors, int notificationLed, bool portrait, string vibrateOption,
            string vibrateOptionCustomPattern, bool simCardLocale, bool lowReceptionBackoff, bool notificationWakeScreen,
            bool inAppAlerts, bool repeatNotifications, bool pluginAlphaChannel, int sentBubbleColor, int receivedBubbleColor,
            int sentFontColor, int receivedFontColor, int backgroundColor, string backgroundImagePath)
        {
            Vibrate = vibrate;
            Ringtone = ringtone;
            AdvancedMode = advancedMode;
            Logging = logging;
            DisableNoMedias = disableNoMedias;
            FastServiceSwitch = fastServiceSwitch;
            HideEmojiKeyboard = hideEmojiKeyboard;
            AbsoluteTime = absoluteTime;
            AutoKeyboard = autoKeyboard;
            AutoDownload = autoDownload;
            DisableServiceName = disableServiceName;
            DisableServiceColors = disableServiceColors;
            NotificationLed = notificationLed;
            Portrait = portrait;
            VibrateOption = vibrateOption;
            VibrateOptionCustomPattern = vibrateOptionCustomPattern;
            SimCardLocale = simCardLocale;
            LowReceptionBackoff = lowReceptionBackoff;
            NotificationWakeScreen = notificationWakeScreen;
            InAppAlerts = inAppAlerts;
            RepeatNotifications = repeatNotifications;
            PluginAlphaChannel = pluginAlphaChannel;
            SentBubbleColor = sentBubbleColor;
            ReceivedBubbleColor = receivedBubbleColor;
            SentFontColor = sentFontColor;
            ReceivedFontColor = receivedFontColor;
            BackgroundColor = backgroundColor;
            BackgroundImagePath = backgroundImagePath;
        }

        #region Notifications

        public bool Vibrate { get; set; }

        public string VibrateOption { get; set; }

        public string VibrateOptionCustomPattern { get; set; }

        /// <summary>
        /// A ringtone URI, "silent" for none, or null for the system default.
        /// </summary>
        public string Ringtone { get; set; }

        /// <summary>
        /// 0 means the default (white).
        /// </summary>
        public int NotificationLed { get; set; }

        public bool NotificationWakeScreen { get; set; }

        public bool InAppAlerts { get; set; }

        public bool RepeatNotifications { get; set; }

        #endregion

        #region General

        public bool Portrait { get; set; }

        public bool SimCardLocale { get; set; }

        public bool AutoDownload { get; set; }

        public bool AdvancedMode { get; set; }

        public bool DisableNoMedias { get; set; }

        public bool LowReceptionBackoff { get; set; }

        public bool Logging { get; set; }

        public bool PluginAlphaChannel { get; set; }

        #endregion

        #region Conversations

        public bool FastServiceSwitch { get; set; }

        public bool HideEmojiKeyboard { get; set; }

        public bool AbsoluteTime { get; set; }

        public bool AutoKeyboard { get; set; }

        public bool DisableServiceName { get; set; }

        public bool DisableServiceColors { get; set; }

        public int SentBubbleColor { get; set; }

        public int ReceivedBubbleColor { get; set; }

        public int SentFontColor { get; set; }

        public int ReceivedFontColor { get; set; }

        public int BackgroundColor { get; set; }

        public string BackgroundImagePath { get; set; }

        #endregion
    }
}

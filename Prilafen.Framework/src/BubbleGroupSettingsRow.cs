using SQLite;

namespace Prilafen.Framework
{
    /// <summary>
    /// The user's choices for one conversation (BubbleGroupSettingsManager).
    /// </summary>
    [Table("GroupSettings")]
    internal class BubbleGroupSettingsRow
    {
        [PrimaryKey]
        public string GroupId { get; set; }

        public bool Mute { get; set; }

        public bool Unread { get; set; }

        public int UnreadCount { get; set; }

        public string Ringtone { get; set; }

        public bool RingtoneDisabled { get; set; }

        public string VibrateOption { get; set; }

        public string VibrateOptionCustomPattern { get; set; }

        public bool VibrateOptionDisabled { get; set; }

        public int NotificationLed { get; set; }

        public bool BubbleColorsChosen { get; set; }

        public int SentBubbleColor { get; set; }

        public int ReceivedBubbleColor { get; set; }

        public int SentFontColor { get; set; }

        public int ReceivedFontColor { get; set; }

        public bool BackgroundChosen { get; set; }

        public int BackgroundColor { get; set; }

        public string BackgroundImagePath { get; set; }
    }
}

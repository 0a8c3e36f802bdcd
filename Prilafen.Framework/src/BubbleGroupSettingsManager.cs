using System;
using System.Collections.Generic;
using System.Linq;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// The user's choices for one conversation: bubble and font colours, background,
    /// notification sound, vibration and LED, mute; and whether it has unread messages. Kept in
    /// the framework's database by the group's ID, so they last across restarts; a unified
    /// group has its own. A colour of 0 and a null text mean "not chosen".
    /// </summary>
    public static class BubbleGroupSettingsManager
    {
        /// <summary>
        /// The LED colour of a conversation whose user chose none: the service's.
        /// </summary>
        public const int DefaultNotificationLedColor = PrilafenServiceUserSettings.DefaultNotificationLedColor;

        #region Notifications

        public static bool GetMute(BubbleGroup group)
        {
            return Get(group, x => x.Mute);
        }

        public static void SetMute(BubbleGroup group, bool mute)
        {
            Set(group, x => x.Mute = mute);
        }

        public static bool GetUnread(BubbleGroup group)
        {
            return Get(group, x => x.Unread);
        }

        public static void SetUnread(BubbleGroup group, bool unread)
        {
            Set(group, x =>
            {
                x.Unread = unread;
                if (!unread)
                    x.UnreadCount = 0;
            });
        }

        /// <summary>
        /// How many messages came in since the conversation was last read.
        /// </summary>
        public static int GetUnreadCount(BubbleGroup group)
        {
            return Get(group, x => x.UnreadCount);
        }

        /// <summary>
        /// The group's unread messages: its latest incoming ones, as many as count, newest first.
        /// </summary>
        public static List<VisualBubble> GetUnreadBubbles(BubbleGroup group, int count)
        {
            return group.Reverse().TakeWhile(x => x.Direction == Bubble.BubbleDirection.Incoming)
                .Where(x => !(x is NewBubble)).Take(count).ToList();
        }

        internal static void AddUnread(BubbleGroup group, int count)
        {
            Set(group, x =>
            {
                x.Unread = true;
                x.UnreadCount += count;
            });
        }

        public static string GetRingtone(BubbleGroup group)
        {
            return Get(group, x => x.Ringtone);
        }

        public static void SetRingtone(BubbleGroup group, string ringtone)
        {
            Set(group, x => x.Ringtone = ringtone);
        }

        public static bool GetRingtoneDisabled(BubbleGroup group)
        {
            return Get(group, x => x.RingtoneDisabled);
        }

        public static void SetRingtoneDisabled(BubbleGroup group, bool disabled)
        {
            Set(group, x => x.RingtoneDisabled = disabled);
        }

        /// <summary>
        /// A VibratePattern option name, or null when not chosen.
        /// </summary>
        public static string GetVibrateOption(BubbleGroup group)
        {
            return Get(group, x => x.VibrateOption);
        }

        public static void SetVibrateOption(BubbleGroup group, string option)
        {
            Set(group, x => x.VibrateOption = option);
        }

        public static string GetVibrateOptionCustomPattern(BubbleGroup group)
        {
            return Get(group, x => x.VibrateOptionCustomPattern);
        }

        public static void SetVibrateOptionCustomPattern(BubbleGroup group, string pattern)
        {
            Set(group, x => x.VibrateOptionCustomPattern = pattern);
        }

        public static bool GetVibrateOptionDisabled(BubbleGroup group)
        {
            return Get(group, x => x.VibrateOptionDisabled);
        }

        public static void SetVibrateOptionDisabled(BubbleGroup group, bool disabled)
        {
            Set(group, x => x.VibrateOptionDisabled = disabled);
        }

        public static int GetNotificationLed(BubbleGroup group)
        {
            return Get(group, x => x.NotificationLed);
        }

        public static void SetNotificationLed(BubbleGroup group, int color)
        {
            Set(group, x => x.NotificationLed = color);
        }

        #endregion

        #region Bubble colours

        /// <summary>
        /// Whether the conversation uses its own colours rather than the service's or the
        /// general ones.
        /// </summary>
        public static bool GetBubbleColorsChosen(BubbleGroup group)
        {
            return Get(group, x => x.BubbleColorsChosen);
        }

        public static void SetBubbleColorsChosen(BubbleGroup group, bool chosen)
        {
            Set(group, x => x.BubbleColorsChosen = chosen);
        }

        public static int GetSentBubbleColor(BubbleGroup group)
        {
            return Get(group, x => x.SentBubbleColor);
        }

        public static void SetSentBubbleColor(BubbleGroup group, int color)
        {
            Set(group, x => x.SentBubbleColor = color);
        }

        public static int GetReceivedBubbleColor(BubbleGroup group)
        {
            return Get(group, x => x.ReceivedBubbleColor);
        }

        public static void SetReceivedBubbleColor(BubbleGroup group, int color)
        {
            Set(group, x => x.ReceivedBubbleColor = color);
        }

        public static int GetSentFontColor(BubbleGroup group)
        {
            return Get(group, x => x.SentFontColor);
        }

        public static void SetSentFontColor(BubbleGroup group, int color)
        {
            Set(group, x => x.SentFontColor = color);
        }

        public static int GetReceivedFontColor(BubbleGroup group)
        {
            return Get(group, x => x.ReceivedFontColor);
        }

        public static void SetReceivedFontColor(BubbleGroup group, int color)
        {
            Set(group, x => x.ReceivedFontColor = color);
        }

        #endregion

        #region Background

        /// <summary>
        /// Whether the conversation uses its own background.
        /// </summary>
        public static bool GetBackgroundChosen(BubbleGroup group)
        {
            return Get(group, x => x.BackgroundChosen);
        }

        public static void SetBackgroundChosen(BubbleGroup group, bool chosen)
        {
            Set(group, x => x.BackgroundChosen = chosen);
        }

        public static int GetBackgroundColor(BubbleGroup group)
        {
            return Get(group, x => x.BackgroundColor);
        }

        public static void SetBackgroundColor(BubbleGroup group, int color)
        {
            Set(group, x => x.BackgroundColor = color);
        }

        /// <summary>
        /// The background picture's file, or null.
        /// </summary>
        public static string GetBackgroundImagePath(BubbleGroup group)
        {
            return Get(group, x => x.BackgroundImagePath);
        }

        public static void SetBackgroundImagePath(BubbleGroup group, string path)
        {
            Set(group, x => x.BackgroundImagePath = path);
        }

        #endregion

        private static T Get<T>(BubbleGroup group, Func<BubbleGroupSettingsRow, T> read)
        {
            if (group == null)
                return default(T);

            var row = BubbleGroupDatabase.Run(connection => connection.Find<BubbleGroupSettingsRow>(group.ID));
            return read(row ?? new BubbleGroupSettingsRow());
        }

        private static void Set(BubbleGroup group, Action<BubbleGroupSettingsRow> change)
        {
            if (group == null)
                return;

            BubbleGroupDatabase.Run(connection =>
            {
                var row = connection.Find<BubbleGroupSettingsRow>(group.ID) ?? new BubbleGroupSettingsRow { GroupId = group.ID };
                change(row);
                connection.InsertOrReplace(row);
            });
        }
    }
}

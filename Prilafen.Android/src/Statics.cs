using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Preferences;

using Prilafen.Android.Common;
using Prilafen.Framework;

using FrameworkStatics = Prilafen.Framework.Statics;

namespace Prilafen.Android
{
    /// <summary>
    /// The app's shared state: the framework's (Statics in Prilafen.Framework, passed through
    /// here so the app's screens read one class), plus the app's own message notifications and
    /// the notification snooze.
    /// </summary>
    public static class Statics
    {
        #region The framework's shared state

        public static PrilafenGeneralSettings Settings
        {
            get { return FrameworkStatics.Settings; }
        }

        public static void RaiseGeneralSettingsUpdated(PrilafenGeneralSettings settings)
        {
            FrameworkStatics.RaiseGeneralSettingsUpdated(settings);
        }

        /// <summary>
        /// Whether the conversation list (the sliding menu, page 0 of the main screen) is showing.
        /// </summary>
        public static bool MenuShowing
        {
            get { return FrameworkStatics.MenuShowing; }
            set { FrameworkStatics.MenuShowing = value; }
        }

        public static BubbleGroup ActiveVisualBubbleGroup
        {
            get { return FrameworkStatics.ActiveVisualBubbleGroup; }
            set { FrameworkStatics.ActiveVisualBubbleGroup = value; }
        }

        /// <summary>
        /// Run once with the main screen (a Prilafen) the next time its conversation loads.
        /// </summary>
        public static Action<dynamic> OnceOffLoadConversation
        {
            get { return FrameworkStatics.OnceOffLoadConversation; }
            set { FrameworkStatics.OnceOffLoadConversation = value; }
        }

        public static bool NotificationInService
        {
            get { return FrameworkStatics.NotificationInService; }
            set { FrameworkStatics.NotificationInService = value; }
        }

        public static bool NotificationState
        {
            get { return FrameworkStatics.NotificationState; }
            set { FrameworkStatics.NotificationState = value; }
        }

        public static bool NotificationConvo
        {
            get { return FrameworkStatics.NotificationConvo; }
            set { FrameworkStatics.NotificationConvo = value; }
        }

        public static string NotificationGroupId
        {
            get { return FrameworkStatics.NotificationGroupId; }
            set { FrameworkStatics.NotificationGroupId = value; }
        }

        #endregion

        #region Message notifications

        /// <summary>
        /// The message notifications: one per conversation, its id made from the conversation's
        /// id (the same in every run).
        /// </summary>
        public static int GetNotificationId(BubbleGroup group)
        {
            unchecked
            {
                int hash = 1100;
                foreach (var c in group.ID ?? "")
                {
                    hash = hash * 31 + c;
                }
                return hash;
            }
        }

        /// <summary>
        /// The extra of a message notification's intent that names its conversation.
        /// </summary>
        public const string NotificationGroupIdExtra = "NotificationGroupId";

        /// <summary>
        /// Tells of a message that came into a conversation the user isn't looking at: the
        /// conversation's notification shows its newest message, unless the conversation is muted
        /// or notifications are snoozed. A tap on it opens the conversation.
        /// </summary>
        public static void Notify(Context context, BubbleGroup group)
        {
            try
            {
                if (BubbleGroupSettingsManager.GetMute(group) || GetSnoozeTime(context) >= Time.GetNowUnixTimestamp())
                    return;

                var primary = BubbleGroupManager.GetPrimary(group);
                var last = group.LastBubbleSafe();
                // Another kind of message is named as the chat list names it.
                var text = last is Framework.Bubbles.TextBubble textBubble ? textBubble.Message
                    : context.Resources.GetString(last is Framework.Bubbles.ImageBubble ? Resource.String.conversationImage
                        : last is Framework.Bubbles.VideoBubble ? Resource.String.conversationVideo
                        : last is Framework.Bubbles.AudioBubble ? Resource.String.conversationAudio
                        : last is Framework.Bubbles.LocationBubble ? Resource.String.conversationLocation
                        : last is Framework.Bubbles.ContactBubble ? Resource.String.conversationContact
                        : last is Framework.Bubbles.FileBubble ? Resource.String.conversationFile
                        : Resource.String.conversationNewMessage);

                var intent = new Intent(context, typeof(Prilafen));
                intent.AddFlags(ActivityFlags.ClearTop);
                // The chat that holds the message; the main screen opens its merged chat from it.
                intent.PutExtra(NotificationGroupIdExtra, BubbleGroupManager.FindInner(last, group).ID);
                // An action of its own keeps each conversation's pending intent apart.
                intent.SetAction(NotificationGroupIdExtra + group.ID);
                // The conversation's own channel, else its service's, else the global one.
                var channel = PrilafenNotificationChannel.GetBestChannelProperties(context, last.Service.Information.ServiceName, group,
                    PrilafenNotificationChannel.ChannelLevel.Conversation, PrilafenNotificationChannel.ChannelLevel.Service);
                var builder = new global::Android.Support.V4.App.NotificationCompat.Builder(context, channel.Id)
                    .SetContentTitle(primary.Title ?? primary.Address)
                    .SetContentText(text)
                    .SetContentIntent(PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent))
                    .SetSmallIcon(Resource.Drawable.logo_24x)
                    .SetCategory("msg")
                    // Unless notifications repeat, a shown one alerts no more until the chat is read.
                    .SetOnlyAlertOnce(Settings == null || !Settings.RepeatNotifications);
                global::Android.Support.V4.App.NotificationManagerCompat.From(context).Notify(GetNotificationId(group), builder.Build());

                // The screen turns on for a moment when the settings ask for it.
                if (Settings != null && Settings.NotificationWakeScreen)
                    ((global::Android.OS.PowerManager)context.GetSystemService(Context.PowerService))
                        .NewWakeLock(global::Android.OS.WakeLockFlags.ScreenBright | global::Android.OS.WakeLockFlags.AcquireCausesWakeup, "NotificationWakeScreen").Acquire(3000);
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to notify of a message: " + e);
            }
        }

        /// <summary>
        /// Takes the notification lines of this conversation (and of the conversations it joins)
        /// off the phone. Done runs afterwards.
        /// </summary>
        public static void RemoveNotificationLines(Context context, BubbleGroup group, Action done = null)
        {
            if (context == null || group == null)
                return;

            Cancel(context, new[] { group }.Concat(BubbleGroupManager.GetInner(group)), "the notification lines");
            done?.Invoke();
        }

        /// <summary>
        /// Takes every message notification off the phone (the conversation list is on screen).
        /// </summary>
        public static void RemoveNotification(Context context)
        {
            if (context == null)
                return;

            Cancel(context, BubbleGroupManager.DisplayImmutable, "the notification");
        }

        // Cancels the notification of each of the conversations; what names them in the log.
        private static void Cancel(Context context, IEnumerable<BubbleGroup> groups, string what)
        {
            try
            {
                var manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                if (manager == null)
                    return;

                foreach (var id in groups.Where(x => x != null && x.ID != null).Select(GetNotificationId).Distinct())
                {
                    manager.Cancel(id);
                }
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to remove " + what + ": " + e);
            }
        }

        #endregion

        #region Snooze

        /// <summary>
        /// How long notifications are snoozed; _None_ lifts the snooze.
        /// </summary>
        public enum SnoozeNotification
        {
            _None_,
            _1_Hour_,
            _2_Hours_,
            _3_Hours_,
            _4_Hours_,
            _8_Hours_,
            _24_Hours_,
            _72_Hours_,
        }

        private const string SnoozeTimeKey = "SnoozeNotificationsUntil";

        private static readonly int[] SnoozeStrings =
        {
            Resource.String.snooze_options_none,
            Resource.String.snooze_options_one_hour,
            Resource.String.snooze_options_two_hours,
            Resource.String.snooze_options_three_hours,
            Resource.String.snooze_options_four_hours,
            Resource.String.snooze_options_eight_hours,
            Resource.String.snooze_options_twenty_four_hours,
            Resource.String.snooze_options_seventy_two_hours,
        };

        private static WakeLockBalancer.ActionObject _snoozeWakeLock;

        private static long GetSnoozeSeconds(SnoozeNotification snooze)
        {
            switch (snooze)
            {
                case SnoozeNotification._1_Hour_:
                    return 60 * 60;
                case SnoozeNotification._2_Hours_:
                    return 2 * 60 * 60;
                case SnoozeNotification._3_Hours_:
                    return 3 * 60 * 60;
                case SnoozeNotification._4_Hours_:
                    return 4 * 60 * 60;
                case SnoozeNotification._8_Hours_:
                    return 8 * 60 * 60;
                case SnoozeNotification._24_Hours_:
                    return 24 * 60 * 60;
                case SnoozeNotification._72_Hours_:
                    return 72 * 60 * 60;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The Unix time (seconds) until which notifications are snoozed; long.MinValue when no
        /// snooze is set.
        /// </summary>
        public static long GetSnoozeTime(Context context)
        {
            var preferences = PreferenceManager.GetDefaultSharedPreferences(context);
            return preferences.GetLong(SnoozeTimeKey, long.MinValue);
        }

        /// <summary>
        /// Snoozes notifications from now for the chosen time, or lifts the snooze with _None_.
        /// </summary>
        public static void SetSnooze(Context context, SnoozeNotification snooze)
        {
            var editor = PreferenceManager.GetDefaultSharedPreferences(context).Edit();
            if (snooze == SnoozeNotification._None_)
            {
                editor.Remove(SnoozeTimeKey);
            }
            else
            {
                editor.PutLong(SnoozeTimeKey, Time.GetNowUnixTimestamp() + GetSnoozeSeconds(snooze));
            }
            editor.Apply();
        }

        /// <summary>
        /// While a snooze runs, a wake lock is scheduled for its end, which lifts it and takes the
        /// snooze banner off the main screen. Without a snooze nothing is scheduled, and a wake
        /// lock scheduled earlier does nothing when it fires.
        /// </summary>
        public static void ScheduleSnoozeWakeLockIfNeeded(Context context)
        {
            var appContext = context.ApplicationContext ?? context;
            var until = GetSnoozeTime(appContext);
            if (until == long.MinValue)
            {
                _snoozeWakeLock = null;
                return;
            }

            var seconds = until - Time.GetNowUnixTimestamp();
            if (seconds < 1)
                seconds = 1;

            if (!Platform.Ready)
                return;

            WakeLockBalancer.ActionObject wakeLock = null;
            wakeLock = new WakeLockBalancer.ActionObject(() =>
            {
                // A later snooze (or its cancellation) replaced this one.
                if (_snoozeWakeLock != wakeLock)
                    return;
                _snoozeWakeLock = null;

                if (GetSnoozeTime(appContext) <= Time.GetNowUnixTimestamp())
                {
                    SetSnooze(appContext, SnoozeNotification._None_);
                }

                var prilafen = PrilafenInstance.Prilafen;
                if (prilafen != null)
                {
                    prilafen.RunOnUiThread(() => prilafen.CheckWarningToasts());
                }
            });
            _snoozeWakeLock = wakeLock;
            Platform.ScheduleAction((int)Math.Min(seconds, int.MaxValue), wakeLock);
        }

        /// <summary>
        /// Lets the user snooze notifications (or lift the snooze). Chosen runs after a choice.
        /// </summary>
        public static void GenerateSnoozeDialog(Activity activity, Action chosen)
        {
            var names = SnoozeStrings.Select(x => activity.Resources.GetString(x)).ToArray();

            var builder = new global::Android.Support.V7.App.AlertDialog.Builder(activity);
            builder.SetTitle(Resource.String.settings_snooze_notifications);
            builder.SetItems(names, (sender, e) =>
            {
                var snooze = (SnoozeNotification)e.Which;
                SetSnooze(activity.ApplicationContext, snooze);
                ScheduleSnoozeWakeLockIfNeeded(activity.ApplicationContext);

                var prilafen = activity as Prilafen ?? PrilafenInstance.Prilafen;
                if (prilafen != null)
                {
                    prilafen.CheckWarningToasts();
                }

                chosen?.Invoke();
            });
            builder.SetNegativeButton(Resource.String.Cancel, (sender, e) => { });
            builder.Show();
        }

        #endregion
    }
}

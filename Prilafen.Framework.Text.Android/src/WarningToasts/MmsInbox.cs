/*
 * Tracks MMS downloads that failed and tells the user about them, in two ways: as an in-app
 * warning card and as a system notification. Notification.Raise reads every failed-download record
 * from a database and stores whether any exist and how many in the static Has and HasCount. It
 * then asks the newest card, reached through the static Instance, to re-run its warning checks on
 * the UI thread. Check returns Has and cancels the posted notification when Has is set. GetView
 * must run before Update can change the card's title. Destroy releases Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Prilafen.Android.Common;
using Math = Java.Lang.Math;
// ReSharper disable UnusedMember.Local

namespace Prilafen.Framework.Text.Android.WarningToasts
{
    public class MmsInbox : IWarningToast
    {
        /// <summary>
        /// A fresh GUID for each card, used both as the view's tag and as the Tag property, so each
        /// card instance can be told apart.
        /// </summary>
        private readonly string _tag;
        private View _view;
        private TextView _title;

        /// <summary>
        /// Every constructor overwrites this, so it always holds the most recently created card,
        /// which is the one Raise refreshes.
        /// </summary>
        public static MmsInbox Instance { get; set; }
        /// <summary>
        /// Raise does nothing at all unless both of these static delegates have been assigned.
        /// </summary>
        public static Func<PrilafenGeneralSettings> GetGeneralSettings { get; set; }
        public static Func<bool> GetNotificationInService { get; set; }
        /// <summary>
        /// Invoked by Raise on the Activity's UI thread after Has and HasCount change.
        /// </summary>
        public Action CheckWarningToasts { get; set; }
        public Activity Activity { get; private set; }

        public MmsInbox(Activity activity, Action checkWarningToasts)
        {
            Activity = activity;
            CheckWarningToasts = checkWarningToasts;
            _tag = Guid.NewGuid().ToString();
            Instance = this;
        }

        /// <summary>
        /// Returns false whenever the MMS service is missing or not running, whatever the value of
        /// Has.
        /// </summary>
        public bool Check()
        {
            if (MmsHandler.Service == null ||
                !ServiceManager.IsRunning(MmsHandler.Service))
            {
                return false;
            }
            // When the card applies, the system notification with the same Id is cancelled.
            if (Notification.Has)
            {
                Notification.Remove(Activity);
            }
            // Remove only cancels the posted notification and leaves Has unchanged, so the result
            // is the value of Has.
            return Notification.Has;
        }

        public bool DoAsyncCheck => false;

        public View GetView()
        {
            // The layout is inflated once and then reused, but every call re-applies the tag and
            // looks up the title again.
            _view = _view ?? Activity.LayoutInflater.Inflate(Resource.Layout.WarningToastMmsInbox, null);
            _view.SetTag(Resource.Id.GlideTag, _tag);
            _title = _view.FindViewById<TextView>(Resource.Id.WarningToastMmsInboxTitle);
            // Update fills the title from HasCount, which Raise last stored.
            Update();
            return _view;
        }

        public void Action(View view)
        {
            Activity.StartActivity(typeof(TextMmsInboxActivity));
        }

        public int ActionIcon => Resource.Drawable.DownloadWhite;

        public bool SupportsAction => true;

        public int Priority => 997;

        public string Tag => _tag;

        public string Color => Activity.Resources.GetString(Resource.Color.color_warning_toast_default_background);

        /// <summary>
        /// Does nothing until GetView has set _title.
        /// </summary>
        public void Update()
        {
            if (_title == null)
            {
                return;
            }
            // For example, HasCount 2 selects the plural string, while HasCount 1 or 0 selects the
            // singular one.
            _title.Text = Activity.Resources.GetString(Notification.HasCount > 1
                ? Resource.String.warning_toast_mms_inbox_singular_plural
                : Resource.String.warning_toast_mms_inbox_singular);
        }

        public void Destroy()
        {
            // Clears the static reference so Raise stops refreshing a card whose Activity is gone,
            // unless a newer card has replaced this one.
            if (Instance == this)
            {
                Instance = null;
            }
        }

        public static class Notification
        {
            /// <summary>
            /// A fixed id, so Notify in Raise replaces any earlier notification and Remove cancels
            /// that same one.
            /// </summary>
            public const int Id = 273829;
            /// <summary>
            /// Set to true by Raise only when the inbox holds at least one record, and read by
            /// Check.
            /// </summary>
            public static bool Has { get; set; }
            public static int HasCount { get; set; }

            public static void Remove(Context c)
            {
                var notificationManager = NotificationManagerCompat.From(c);
                // The null-conditional skips the cancel if no manager is returned.
                notificationManager?.Cancel(Id);
            }

            /// <summary>
            /// Finds, by name, the activity class the notification opens: the first type named
            /// "Prilafen" in an assembly whose name starts with "Prilafen.Android". Returns null if
            /// there is none.
            /// </summary>
            private static System.Type LocatePrilafenType()
            {
                // Only loaded assemblies are searched, so null comes back if the target assembly
                // has not been loaded yet.
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!assembly.FullName.StartsWith("Prilafen.Android"))
                    {
                        continue;
                    }
                    foreach (var type in Utils.GetAllTypes(assembly))
                    {
                        if (type.Name == "Prilafen")
                        {
                            return type;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// The first existing channel wins, checking Service level then Sms level.
            /// </summary>
            private static PrilafenNotificationChannel.ChannelProperties DetermineBestChannel(Context ctx, Service service)
            {
                return PrilafenNotificationChannel.GetBestChannelProperties(ctx, service.Information.ServiceName, null,
                    PrilafenNotificationChannel.ChannelLevel.Service, PrilafenNotificationChannel.ChannelLevel.Sms);
            }

            /// <summary>
            /// Builds and posts the failed-download notification. It returns early, without
            /// posting, if the target activity type cannot be found, if either settings delegate is
            /// unset, or if there is no MMS service. All remaining work runs inside the inbox lock.
            /// </summary>
            public static void Raise(Context c)
            {
                var prilafen = LocatePrilafenType();
                if (prilafen == null)
                {
                    return;
                }
                if (GetGeneralSettings == null ||
                    GetNotificationInService == null ||
                    MmsHandler.Service == null)
                {
                    return;
                }
                // Serialises this read with any other code that locks MmsHandler.MmsInboxLock.
                lock (MmsHandler.MmsInboxLock)
                {
                    using (var db = new SqlDatabase<DownloadFailedMms>(MmsHandler.GetMmsInboxLocation(c)))
                    {
                        // The records are read into one list, so Count and First work on the same
                        // snapshot. With an empty inbox, nothing is posted and Has and HasCount
                        // keep their old values.
                        var inbox = db.Store.ToList();
                        if (!inbox.Any())
                        {
                            return;
                        }
                        Has = true;
                        HasCount = inbox.Count;
                        // Instance can be cleared by Destroy before the posted lambda runs, which
                        // is why it is checked again with ?. inside.
                        if (Instance != null)
                        {
                            Instance.Activity.RunOnUiThread(() =>
                            {
                                Instance?.CheckWarningToasts();
                            });
                        }
                        string text;
                        // For example, 3 records give the plural text with no names. With 1
                        // record, [contactName] is replaced by the contact name looked up from
                        // that record's address.
                        if (inbox.Count > 1)
                        {
                            text = c.Resources.GetString(Resource.String.warning_toast_download_mms_inbox_notification_plural);
                        }
                        else
                        {
                            var first = inbox.First();
                            text = c.Resources.GetString(Resource.String.warning_toast_download_mms_inbox_notification_singular)
                                .Replace(@"[contactName]", MmsHandler.Service.GetContactName(first.Address));
                        }
                        // The live card's Activity is preferred as the context, falling back to
                        // the caller's context.
                        var ctx = Instance?.Activity ?? c;
                        var intent = new Intent(ctx, prilafen);
                        intent.AddFlags(ActivityFlags.ClearTop);
                        // A random number is appended to the action, so each Intent differs.
                        // Because a PendingIntent match compares the action, request code 0 with
                        // UpdateCurrent does not reuse an earlier pending intent.
                        intent.SetAction("com.prilafen.open" + Math.Random() + int.MaxValue);
                        var pendingIntent = PendingIntent.GetActivity(ctx,
                            0, intent, PendingIntentFlags.UpdateCurrent);
                        var backgroundImage = BitmapFactory.DecodeResource(ctx.Resources, Resource.Drawable.WearBackground);
                        var generalSettings = GetGeneralSettings();
                        var service = MmsHandler.Service;
                        // The channel is found using the caller's context c, not ctx.
                        var bestChannel = DetermineBestChannel(c, service);
                        var builder = new NotificationCompat.Builder(ctx, bestChannel.Id)
                            .SetContentTitle(c.Resources.GetString(Resource.String.prilafen_Prilafen))
                            .SetContentIntent(pendingIntent)
                            .SetSmallIcon(Resource.Drawable.NotificationIcon)
                            .SetPriority(1)
                            .SetCategory("msg")
                            .SetContentText(text)
                            .SetTicker(text)
                            .SetColor(c.Resources.GetColor(Resource.Color.color_accent).ToArgb())
                            .Extend(new NotificationCompat.WearableExtender()
                                .SetBackground(backgroundImage))
                            .SetStyle(new NotificationCompat.BigTextStyle()
                                .SetBigContentTitle(c.Resources.GetString(Resource.String.prilafen_Prilafen))
                                .BigText(text));
                        // Clears default sound, vibration and lights, so only the values set
                        // explicitly below take effect.
                        builder.SetDefaults(0);
                        // When channels are required, the channel controls lights, sound and
                        // vibration, so this block and the later sound and vibration block are
                        // skipped. Otherwise a service LED other than the default wins, a general
                        // LED of 0 means white, and any other value uses the general LED. Each
                        // blinks 1000 ms on and 1000 ms off.
                        if (!PrilafenNotificationChannel.MustUseChannels())
                        {
                            if (service.UserSettings.NotificationLed != PrilafenServiceUserSettings.DefaultNotificationLedColor)
                            {
                                builder.SetLights(Utils.ColorRgbToColorArgbIfPossible(service.UserSettings.NotificationLed), 1000, 1000);
                            }
                            else if (generalSettings.NotificationLed == 0)
                            {
                                builder.SetLights(global::Android.Graphics.Color.White.ToArgb(), 1000, 1000);
                            }
                            else
                            {
                                builder.SetLights(Utils.ColorRgbToColorArgbIfPossible(generalSettings.NotificationLed), 1000, 1000);
                            }
                        }
                        var notification = builder.Build();
                        // Only the literal "silent" turns sound off. A null general ringtone still
                        // counts as enabled, and getSound then returns the default notification
                        // URI.
                        Func<bool> getSoundEnabled = () => generalSettings.Ringtone != "silent";
                        Func<global::Android.Net.Uri> getSound = () =>
                        {
                            if (generalSettings.Ringtone == "silent")
                            {
                                return null;
                            }
                            return generalSettings.Ringtone != null
                                ? global::Android.Net.Uri.Parse(generalSettings.Ringtone)
                                : RingtoneManager.GetDefaultUri(RingtoneType.Notification);
                        };
                        // Returns null when the service ringtone is unset or "silent", which makes
                        // the caller fall back to the general ringtone.
                        Func<global::Android.Net.Uri> getServiceSound = () =>
                        {
                            if (service.UserSettings.Ringtone == null)
                            {
                                return null;
                            }
                            if (service.UserSettings.Ringtone == "silent")
                            {
                                return null;
                            }
                            return global::Android.Net.Uri.Parse(service.UserSettings.Ringtone);
                        };
                        Func<long[]> getServiceVibratePattern = () =>
                        {
                            // Returns null when no service pattern is set or it is the "none"
                            // option, so the general pattern is used instead.
                            if (service.UserSettings.VibrateOption == null ||
                                service.UserSettings.VibrateOption == VibratePattern.NoneString)
                            {
                                return null;
                            }
                            return VibratePattern.GetVibrate(service.UserSettings.VibrateOption, service.UserSettings.VibrateOptionCustomPattern);
                        };
                        Func<long[]> getVibratePattern = () =>
                        {
                            // An unset general vibrate option falls back to the normal pattern.
                            var vibratePattern = generalSettings.VibrateOption ?? VibratePattern.NormalString;
                            return VibratePattern.GetVibrate(vibratePattern, generalSettings.VibrateOptionCustomPattern);
                        };
                        // Invoked immediately so that the early returns can end the sound and
                        // vibration setup. Vibration is applied only when the general Vibrate flag
                        // is on, and a service pattern takes precedence over the general one.
                        new Action(() =>
                        {
                            if (PrilafenNotificationChannel.MustUseChannels())
                            {
                                return;
                            }
                            if (generalSettings.Vibrate)
                            {
                                var serviceVibratePattern = getServiceVibratePattern();
                                if (serviceVibratePattern == null)
                                {
                                    notification.Vibrate = getVibratePattern();
                                }
                                else
                                {
                                    notification.Vibrate = serviceVibratePattern;
                                }
                            }
                            if (getSoundEnabled())
                            {
                                // When a service sound exists it is used and the general sound is
                                // never consulted.
                                var serviceSound = getServiceSound();
                                if (serviceSound != null)
                                {
                                    notification.Sound = serviceSound;
                                    notification.AudioStreamType = Stream.NotificationDefault;
                                    return;
                                }
                                var sound = getSound();
                                if (sound != null)
                                {
                                    notification.Sound = sound;
                                    notification.AudioStreamType = Stream.NotificationDefault;
                                }
                            }
                        }).Invoke();
                        // The notification is built in every case, but it is posted only when this
                        // delegate returns true.
                        if (GetNotificationInService())
                        {
                            var notificationManager = NotificationManagerCompat.From(ctx);
                            notificationManager?.Notify(Id, notification);
                        }
                    }
                }
            }
        }
    }
}

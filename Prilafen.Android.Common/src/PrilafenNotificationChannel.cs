/*
 * Builds and manages Android notification channels for conversations, services, a global channel
 * and alerts. GetChannelProperties derives the id and name from a level.
 * HydrateNotificationChannel turns them into a channel with high importance, lights, vibration and
 * the default sound. CreateNotificationChannel then registers that channel with
 * NotificationManager. GetBestChannelProperties checks levels in order for an existing channel and
 * falls back to creating the global one. Only GetBestChannelProperties and
 * CreateAlertsNotificationChannel check MustUseChannels first.
 */
using System;
using Android.OS;
using Android.App;
using Android.Graphics;
using Android.Provider;
using AudioAttributes = Android.Media.AudioAttributes;
using Android.Media;
using Android.Content;
using Prilafen.Framework;

namespace Prilafen.Android.Common
{
    public static class PrilafenNotificationChannel
    {
        #region Nested classes

        public enum ChannelLevel
        {
            None,
            Conversation,
            Service,
            Sms,
            Global
        }

        /// <summary>
        /// Level stays None for the alerts properties and for the empty object returned before
        /// channels exist.
        /// </summary>
        public class ChannelProperties
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public ChannelLevel Level { get; set; }
        }

        #endregion

        #region Static fields

        /// <summary>
        /// GetChannelProperties never produces this id, so alerts always get a channel of their
        /// own.
        /// </summary>
        public static readonly string AlertsId = "prilafen_channel_alerts";

        #endregion

        #region Public methods

        /// <summary>
        /// True from Android O, API 26, on which notifications need a channel.
        /// </summary>
        public static bool MustUseChannels() {
            int sdkVersion = (int)Build.VERSION.SdkInt;
            return sdkVersion >= (int)BuildVersionCodes.O;
        }

        /// <summary>
        /// Creates the channel if it is missing, so the system settings screen has a channel to
        /// open.
        /// </summary>
        public static void OpenChannelSettings(Activity activity, ChannelProperties properties) {
            var notificationChannel = GetNotificationChannel(activity, properties);
            if (notificationChannel == null) {
                notificationChannel = HydrateNotificationChannel(properties);
                CreateNotificationChannel(activity, notificationChannel);
            }

            Intent intent = new Intent(Settings.ActionChannelNotificationSettings);
            intent.PutExtra(Settings.ExtraAppPackage, activity.PackageName);
            intent.PutExtra(Settings.ExtraChannelId, notificationChannel.Id);
            activity.StartActivity(intent);
        }

        /// <summary>
        /// NotificationManager returns null when no channel with this id is registered.
        /// </summary>
        public static NotificationChannel GetNotificationChannel(Context ctx, ChannelProperties properties) {
            var notificationManager = (NotificationManager)ctx.GetSystemService(Context.NotificationService);
            return notificationManager.GetNotificationChannel(properties.Id);
        }

        /// <summary>
        /// Builds the channel without registering it. Once a channel exists, Android keeps its
        /// settings, so creating it again does not bring back these defaults.
        /// </summary>
        public static NotificationChannel HydrateNotificationChannel(ChannelProperties properties) {
            NotificationChannel channel = new NotificationChannel(properties.Id, properties.Name,
                NotificationImportance.High);
            channel.EnableLights(true);
            channel.LightColor = Color.White.ToArgb();
            channel.EnableVibration(true);
            channel.SetVibrationPattern(VibratePattern.GetVibrate(VibratePattern.NormalString));
            channel.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification), null);
            return channel;
        }

        public static void DeleteNotificationChannel(Context ctx, ChannelProperties channel) {
            var notificationManager = (NotificationManager)ctx.GetSystemService(Context.NotificationService);
            notificationManager.DeleteNotificationChannel(channel.Id);
        }

        /// <summary>
        /// Registering an id that already exists changes nothing except its name and description.
        /// </summary>
        public static void CreateNotificationChannel(Context ctx, NotificationChannel channel) {
            var notificationManager = (NotificationManager)ctx.GetSystemService(Context.NotificationService);
            notificationManager.CreateNotificationChannel(channel);
        }

        public static ChannelProperties GetAlertsChannelProperties(Context ctx) {
            return new ChannelProperties {
                Id = AlertsId,
                Name = ctx.Resources.GetString(Resource.String.statics_channel_alerts),
            };
        }

        public static ChannelProperties GetConversationChannelProperties(Context ctx,
            BubbleGroup unifiedOrNotUnifiedGroup) {
            return GetChannelProperties(ctx,
                ChannelLevel.Conversation,
                unifiedOrNotUnifiedGroup: unifiedOrNotUnifiedGroup);
        }

        public static ChannelProperties GetServiceChannelProperties(Context ctx, string serviceName) {
            return GetChannelProperties(ctx,
                ChannelLevel.Service,
                serviceName: serviceName);
        }

        public static ChannelProperties GetGlobalChannelProperties(Context ctx) {
            return GetChannelProperties(ctx, ChannelLevel.Global);
        }

        /// <summary>
        /// Only the Service level reads the bubble, to take its service name. For other levels the
        /// bubble may be null.
        /// </summary>
        public static ChannelProperties GetChannelProperties(Context ctx, ChannelLevel level,
            Framework.Bubbles.Bubble bubble, BubbleGroup unifiedOrNotUnifiedGroup = null) {
            string serviceName = null;
            if (level == ChannelLevel.Service) {
                if (bubble == null)
                    throw new ArgumentNullException(nameof(bubble),
                        "bubble is not allowed to be null when fetching a service level channel.");
                serviceName = bubble.Service.Information.ServiceName;
            }

            return GetChannelProperties(ctx, level, serviceName, unifiedOrNotUnifiedGroup);
        }

        public static ChannelProperties GetChannelProperties(Context ctx, ChannelLevel level,
            string serviceName = null, BubbleGroup unifiedOrNotUnifiedGroup = null) {
            // These checks run before the switch, so the Service and Conversation branches can use
            // their argument without a null test.
            if (level == ChannelLevel.Service && serviceName == null)
                throw new ArgumentNullException(nameof(serviceName),
                    "serviceName is not allowed to be null when fetching a service level channel.");
            if (level == ChannelLevel.Conversation && unifiedOrNotUnifiedGroup == null)
                throw new ArgumentNullException(nameof(unifiedOrNotUnifiedGroup),
                    "unifiedOrNotUnifiedGroup is not allowed to be null when fetching a conversation level channel.");

            string id, name;
            switch (level) {
                case ChannelLevel.Global:
                // Global, None and Sms map to the shared global channel.
                default:
                    id = "prilafen_channel_global";
                    name = ctx.Resources.GetString(Resource.String.statics_channel_global);
                    break;
                case ChannelLevel.Service:
                    // Id comes from the service name, e.g. "Telegram" gives
                    // "prilafen_channel_Telegram", which is also the visible name.
                    id = "prilafen_channel_" + serviceName;
                    name = serviceName;
                    break;
                case ChannelLevel.Conversation:
                    // Unified: PrimaryGroup.Title; else Title;
                    var unifiedGroup = unifiedOrNotUnifiedGroup as UnifiedBubbleGroup;
                    string groupName = unifiedGroup == null ? unifiedOrNotUnifiedGroup.Title : unifiedGroup.PrimaryGroup.Title;
                    // The id is built from the group's ID, so a group with ID 42 gets
                    // prilafen_channel_42. The name comes from the primary group's title when the
                    // group is unified.
                    id = "prilafen_channel_" + unifiedOrNotUnifiedGroup.ID;
                    name = groupName;
                    break;
            }

            return new ChannelProperties {
                Id = id,
                Name = name,
                Level = level
            };
        }

        /// <summary>
        /// Before channels are required, an empty properties object is returned. After that,
        /// the first existing channel of the levels wins, in their order. If none exists, the
        /// global channel is created and used.
        /// </summary>
        public static ChannelProperties GetBestChannelProperties(Context ctx, string serviceName,
            BubbleGroup unifiedOrNotUnifiedGroup, params ChannelLevel[] levels) {
            if (!MustUseChannels())
                return new ChannelProperties();

            // With no levels given, the loop is skipped and the global channel is used.
            foreach (var level in levels) {
                // A level whose argument is missing throws here, for example Service with a null
                // serviceName. So every level listed needs its input. For the list Conversation,
                // Service: if only the service channel exists, its properties come back and
                // nothing is created.
                var properties = GetChannelProperties(ctx, level, serviceName, unifiedOrNotUnifiedGroup);
                if (GetNotificationChannel(ctx, properties) != null)
                    return properties;
            }
            var globalProperties = GetGlobalChannelProperties(ctx);
            // If the global channel already exists, creating it again only refreshes its name.
            CreateNotificationChannel(ctx, HydrateNotificationChannel(globalProperties));
            return globalProperties;
        }

        /// <summary>
        /// Before Android O there are no channels to create, so the method does nothing.
        /// </summary>
        public static void CreateAlertsNotificationChannel(Context ctx) {
            if (!MustUseChannels())
                return;

            var channel = HydrateNotificationChannel(GetAlertsChannelProperties(ctx));
            CreateNotificationChannel(ctx, channel);
        }

        #endregion
    }
}

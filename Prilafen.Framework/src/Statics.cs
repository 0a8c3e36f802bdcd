using System;
using System.IO;
using System.Threading.Tasks;
using Prilafen.Android.Common;

namespace Prilafen.Framework
{
    /// <summary>
    /// The framework's start and end, the general settings, and the state the app's screens
    /// share.
    /// </summary>
    public static class Statics
    {
        /// <summary>
        /// The general settings: loaded by PreInitialize, replaced by RaiseGeneralSettingsUpdated.
        /// </summary>
        public static PrilafenGeneralSettings Settings { get; private set; }

        /// <summary>
        /// Whether the conversation list (the sliding menu) is showing.
        /// </summary>
        public static bool MenuShowing { get; set; }

        public static BubbleGroup ActiveVisualBubbleGroup { get; set; }

        /// <summary>
        /// Run once with the app's main screen the next time it loads a conversation, in place of
        /// the saved one.
        /// </summary>
        public static Action<dynamic> OnceOffLoadConversation { get; set; }

        #region Notification state

        /// <summary>
        /// Whether notifications tell of what comes in: the app is in the background (the screens
        /// clear it when they load a conversation).
        /// </summary>
        public static bool NotificationInService { get; set; }

        /// <summary>
        /// Set when the app was opened from a notification, until the conversation it names is
        /// loaded.
        /// </summary>
        public static bool NotificationState { get; set; }

        /// <summary>
        /// Whether that notification was for one conversation (NotificationGroupId).
        /// </summary>
        public static bool NotificationConvo { get; set; }

        public static string NotificationGroupId { get; set; }

        #endregion

        /// <summary>
        /// Starts the framework for the host: builds the platform implementation (and the time
        /// formatter) from the host's context and loads the general settings, which the screens
        /// made right after read, then in the background loads the registered services and the
        /// kept conversations, and sets Platform.Ready. The
        /// result is false when no platform implementation takes this context or loading fails.
        /// Services are not started here.
        /// </summary>
        public static Task<bool> PreInitialize(object context)
        {
            try
            {
                // The platform is built on the caller's thread, as the host may need that.
                if (PlatformManager.Initialize(context) == null)
                {
                    Utils.DebugPrint("No platform implementation takes a " + (context == null ? "null context" : context.GetType().FullName) + ".");
                    return Task.FromResult(false);
                }
                Time.Formatter = PlatformManager.CreateFromContext<ITimeFormatter>(context);
                Settings = LoadGeneralSettings();
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to create the platform: " + e);
                return Task.FromResult(false);
            }

            return Task.Factory.StartNew(() =>
            {
                try
                {
                    ServiceManager.Initialize();
                    BubbleGroupManager.Initialize();
                    Bubbles.BubbleQueueManager.Initialize();
                    Platform.Ready = true;
                    return true;
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to preinitialize: " + e);
                    return false;
                }
            });
        }

        /// <summary>
        /// Ends the framework: it stops watching for plugin assemblies, lets go of the
        /// conversations and their database, and writes out the debug log.
        /// </summary>
        public static void Deinitialize()
        {
            Platform.Ready = false;
            ServiceManager.Deinitialize();
            BubbleGroupManager.Deinitialize();
            if (PlatformManager.Implementation != null)
                LogsManager.WriteOut();
        }

        /// <summary>
        /// Makes these the settings everyone reads, after the settings screen saved them.
        /// </summary>
        public static void RaiseGeneralSettingsUpdated(PrilafenGeneralSettings settings)
        {
            Settings = settings;
        }

        /// <summary>
        /// General.xml in the settings path; the defaults when it is missing or can't be read.
        /// </summary>
        private static PrilafenGeneralSettings LoadGeneralSettings()
        {
            var path = Path.Combine(Platform.GetSettingsPath(), "General.xml");
            if (!File.Exists(path))
                return new PrilafenGeneralSettings();

            try
            {
                using (var reader = new StreamReader(path))
                {
                    return (PrilafenGeneralSettings)SettingsManager.Load(reader, typeof(PrilafenGeneralSettings));
                }
            }
            catch (Exception e)
            {
                Utils.DebugPrint("The general settings can't be read, using the defaults: " + e.Message);
                return new PrilafenGeneralSettings();
            }
        }
    }
}

using System;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;

using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Text.Android.WarningToasts;

using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    /// <summary>
    /// The app's background service: it brings the framework up once per process (the platform,
    /// the plugins, the services), keeps the registered services started, and, when the user
    /// chose so, runs in the foreground with its notification.
    /// </summary>
    [global::Android.App.Service]
    public class MainService : global::Android.App.Service
    {
        private const int ForegroundNotificationId = 1001;

        private static readonly object InitializeLock = new object();
        private static Task _initialize;

        /// <summary>
        /// Takes the running service out of the foreground (and its notification away); null
        /// while it is not in the foreground.
        /// </summary>
        public static Action KillForeground { get; private set; }

        /// <summary>
        /// Starts the service (if it is not running) and with it the framework.
        /// </summary>
        public static void Start(Context context)
        {
            try
            {
                context.StartService(new Intent(context, typeof(MainService)));
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to start the main service: " + e);
            }
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            var context = ApplicationContext ?? this;

            if (ForegroundServiceSetting.GetEnabled(context) && KillForeground == null)
            {
                StartInForeground(context);
            }

            Initialize(context);

            return StartCommandResult.Sticky;
        }

        public override void OnDestroy()
        {
            KillForeground = null;
            base.OnDestroy();
        }

        private void StartInForeground(Context context)
        {
            try
            {
                var open = new Intent(context, typeof(Prilafen));
                open.SetAction(Intent.ActionMain);
                open.AddCategory(Intent.CategoryLauncher);
                var pendingIntent = PendingIntent.GetActivity(context, 0, open, PendingIntentFlags.UpdateCurrent);

                var text = context.Resources.GetString(Resource.String.prilafen_foreground_notification_message);
                var notification = new NotificationCompat.Builder(context, PrilafenNotificationChannel.AlertsId)
                    .SetContentTitle(context.Resources.GetString(Resource.String.app_name))
                    .SetContentText(text)
                    .SetContentIntent(pendingIntent)
                    .SetSmallIcon(Resource.Drawable.logo_24x)
                    .Build();

                StartForeground(ForegroundNotificationId, notification);
                KillForeground = () =>
                {
                    StopForeground(true);
                    KillForeground = null;
                };
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to put the main service in the foreground: " + e);
            }
        }

        /// <summary>
        /// Runs once per process; a later start only starts the services that stopped meanwhile.
        /// </summary>
        private static void Initialize(Context context)
        {
            lock (InitializeLock)
            {
                if (_initialize != null)
                {
                    if (_initialize.IsCompleted && Common.AndroidPlatform.Initialized)
                    {
                        AndroidPlatform.StartServicesThatAreStopped();
                    }
                    return;
                }

                // Without storage access the framework can't keep anything; the main screen asks
                // for it and starts this service again.
                if (!Permissions.HasStoragePermission(context))
                {
                    Utils.DebugPrint("No storage permission: the framework is not started.");
                    return;
                }

                // The SMS service is built into the app; it finds the settings and the notification
                // state of the app through these.
                MmsInbox.GetGeneralSettings = () => Statics.Settings;
                MmsInbox.GetNotificationInService = () => Statics.NotificationInService;

                // Notifications tell of what comes in while the app is in the background, and of
                // messages into conversations that aren't on screen.
                var foregroundTracker = AndroidPlatform.Foreground.get(context);
                Statics.NotificationInService = !foregroundTracker.isForeground();
                foregroundTracker.addListener(foreground => Statics.NotificationInService = !foreground);
                BubbleGroupEvents.RegisterUnread(group => Statics.Notify(context.ApplicationContext ?? context, group));

                // The signal listener and the platform (when the application could not build it,
                // having had no storage permission yet) take the looper of the thread they are made
                // on: this one's.
                AndroidPlatform.InitializeCellularListener(context);
                var preInitialize = PrilafenApp.PreInitializedDispatched ? null : global::Prilafen.Framework.Statics.PreInitialize(context);
                PrilafenApp.PreInitializedDispatched = true;

                _initialize = Task.Factory.StartNew(() => InitializeFramework(context, preInitialize)).Unwrap();
            }
        }

        private static async Task InitializeFramework(Context context, Task<bool> preInitialize)
        {
            try
            {
                // The application preinitializes the framework (it builds the platform, an
                // AndroidPlatform, and loads the settings, the services and the conversations).
                // When it could not (it had no storage permission yet), it was started here.
                if (preInitialize != null && !await preInitialize)
                {
                    throw new Exception("Prilafen failed to preinitialize.");
                }
                while (!Platform.Ready)
                {
                    await Task.Delay(50);
                }

                // Copies of shared media that a preview held when the last process ended are
                // no longer held by anything.
                await MediaShareDeletes.RemoveAll();

                // The store's channel, as the add-service screen's switch last saved it.
                Plugin.Production = !Statics.Settings.PluginAlphaChannel;
                try
                {
                    Plugin.LoadPlugins(context);
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to load the plugins: " + e);
                }

                // The built-in SMS service: using its type loads its assembly, and the framework
                // gets to know the services of each assembly loaded. It is registered while no
                // registrations were saved yet, so it is started with the others; once removed in
                // Settings it stays removed.
                var text = ServiceManager.Get(typeof(global::Prilafen.Framework.Text.Android.Text));
                if (text == null)
                {
                    Utils.DebugPrint("The built-in SMS service is not known to the framework.");
                }
                else if (!ServiceManager.IsRegistered(text) && !ServiceManager.RegisteredServicesDatabase.IsSaved())
                {
                    ServiceManager.Register(text);
                    ServiceManager.RegisteredServicesDatabase.SaveAllRegistered();
                }

                if (Statics.Settings != null)
                {
                    AndroidPlatform.SetLowReceptionBackoff(Statics.Settings.LowReceptionBackoff, context);
                }

                Common.AndroidPlatform.Initialized = true;

                Statics.ScheduleSnoozeWakeLockIfNeeded(context);

                var starts = ServiceManager.RegisteredNoUnified.ToList()
                    .Select(service => ServiceManager.Start(service, true)).ToArray();
                await Task.WhenAll(starts);

                Common.AndroidPlatform.ServicesInitiallyStarted = true;
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to initialize the framework in the main service: " + e);
            }
        }
    }
}

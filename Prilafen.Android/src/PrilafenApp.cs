/*
 * Android application object that sets up process-wide services at start and shuts the framework
 * down on dispose. OnCreate skips everything in a ProcessPhoenix restart process, applies the
 * stored night mode, hooks a crash handler, and starts image loading, foreground tracking and
 * utilities. It then creates the alerts notification channel and, only with storage permission,
 * pre-initializes the framework at most once per process via the static flag. The crash handler
 * clears the current conversation setting and the thumbnail cache. Static helpers restart the
 * process, read the version code and check Play Services.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Prilafen.Framework;
using Android.Gms.Common;
using Java.Lang;
using Emoji;

namespace Prilafen.Android
{
    [Application(Icon = "@drawable/Icon")]
    public class PrilafenApp : Application
    {
        /// <summary>
        /// Set to true before the pre-initialization call, so a pending or failed attempt is not
        /// started again while the process lives.
        /// </summary>
        public static bool PreInitializedDispatched { get; set; }

        public PrilafenApp(IntPtr javaReference, JniHandleOwnership transfer):base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Being async void, this returns to Android at the first incomplete await, so
        /// pre-initialization can finish after OnCreate has returned.
        /// </summary>
        public async override void OnCreate()
        {
            base.OnCreate();

            // A phoenix process exists only to relaunch the app and is killed soon, so none of the
            // setup below runs in it.
            if (ProcessPhoenix.isPhoenixProcess(this))
            {
                System.Console.WriteLine("ProcessPhoenix This process of Prilafen is a phoenix process. Skipping on-create, I'll shortly be killed.");
                return;
            }

            // The dark-mode choice holds from the process's first screen on, which a share or a
            // link makes without the main screen.
            var darkMode = global::Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean(Settings.DARK_MODE_STATE, false);
            global::Android.Support.V7.App.AppCompatDelegate.DefaultNightMode = darkMode ? global::Android.Support.V7.App.AppCompatDelegate.ModeNightYes : global::Android.Support.V7.App.AppCompatDelegate.ModeNightNo;

            System.AppDomain.CurrentDomain.UnhandledException += UnhandledException;

            Com.Facebook.Drawee.Backends.Pipeline.Fresco.Initialize(this);

            AndroidPlatform.Foreground.init(this);

            AndroidUtilities.Init(this.ApplicationContext);

            if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.N)
            {
                try
                {
                    Class.FromType(typeof(StrictMode)).GetMethod("disableDeathOnFileUriExposure").Invoke(null);
                }
                catch(System.Exception x)
                {
                    Utils.DebugPrint("Failed to disableDeathOnFileUriExposure: " + x);
                }
            }

            global::Prilafen.Android.Common.PrilafenNotificationChannel.CreateAlertsNotificationChannel(this);

            // Without storage permission the flag stays false, so a later OnCreate can still
            // pre-initialize.
            if (!global::Prilafen.Android.Common.Permissions.HasStoragePermission(this))
                return;

            if (!PreInitializedDispatched)
            {
                PreInitializedDispatched = true;
                var ret = global::Prilafen.Framework.Statics.PreInitialize(this.ApplicationContext);
                // A null task counts as success, as does a task yielding true; only false throws.
                if (ret == null || await ret)
                {
                    // Success
                }
                else
                {
                    throw new System.Exception("Prilafen failed to preinitialize.");
                }
            }
        }

        private void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Does cleanup only; the event cannot stop the exception from ending the process.
            System.Console.WriteLine("Purging thumbnail cache and current conversation as an unhandled exception has been thrown: " + e);
            CurrentConversationSetting.Purge(this.ApplicationContext);
            PurgeThumbnailCache(this.ApplicationContext);
        }

        public static void PurgeThumbnailCache(Context c)
        {
            System.Console.WriteLine("Purging thumbnail cache...");
            try
            {
                // Deletes the whole directory tree; any error is logged and swallowed, so the
                // crash handler never throws from here.
                var path = System.IO.Path.Combine(global::Prilafen.Android.Common.AndroidPlatform.GetPrilafenPath(c), "database", "thumbnailcache");
                if (System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.Delete(path, true);
                }
                System.Console.WriteLine("Successfully purged thumbnail cache.");
            }
            catch (System.Exception x)
            {
                System.Console.WriteLine("Failed to purge thumbnail cache: " + x);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The process is about to be killed, so Deinitialize is skipped.
            if (ProcessPhoenix.isPhoenixProcess(this))
            {
                System.Console.WriteLine("ProcessPhoenix This process of Prilafen is a phoenix process. Skipping dispose, I'll shortly be killed.");
                return;
            }

            try
            {
                // A failure is only logged so base.Dispose still runs.
                global::Prilafen.Framework.Statics.Deinitialize();
            }
            catch (System.Exception x)
            {
                global::Prilafen.Framework.Utils.DebugPrint("Failed to deinitialize Prilafen: " + x);
            }
            base.Dispose(disposing);
        }

        public static void Restart(Context context)
        {
            ProcessPhoenix.triggerRebirth(context);
        }

        public static int GetAppVersion(Context context)
        {
            try
            {
                // Any failure yields 0, which callers cannot tell apart from a real version code
                // of 0.
                return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        public static bool HasPlayServices(Context c)
        {
            try
            {
                // A null context, a null package manager or any exception gives false; only
                // ConnectionResult.Success gives true.
                if (c == null || c.PackageManager == null)
                    return false;
                int resultCode = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(c);
                return (resultCode == ConnectionResult.Success);
            }
            catch
            {
                return false;
            }
        }
    }
}

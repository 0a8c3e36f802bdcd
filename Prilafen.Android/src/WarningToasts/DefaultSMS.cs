/*
 * Defines warning toasts that each implement IWarningToast. Check decides whether the warning
 * applies, GetView inflates the layout once and caches it, Update refreshes the text on that view,
 * and Action responds to the toast's action button. Each instance tags its view with its own GUID,
 * which it also exposes as Tag. Most toasts work out their state when asked, from the default SMS
 * app, the snooze time, connectivity or announcement files. ServiceExpired and
 * ServiceManualSettingsNeeded instead keep sets of services fed by static ServiceEvents, ask the
 * activity to re-run CheckWarningToasts when a set changes, and need Destroy to unsubscribe.
 */
using System;
using System.Linq;

using Android.Views;

using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Text.Android;

namespace Prilafen.Android.WarningToasts
{
    using AndroidPlatform = global::Prilafen.Android.Common.AndroidPlatform;
    /// <summary>
    /// Warns when another package is the default SMS app while a Text service is registered, and
    /// stops that service if it is running.
    /// </summary>
    public class DefaultSMS : IWarningToast
    {
        private readonly Prilafen _prilafen;
        private readonly string _tag;
        private View _view;

        public DefaultSMS(Prilafen prilafen)
        {
            _prilafen = prilafen;
            // A fresh GUID per instance, so two toasts of the same class still get distinct tags.
            _tag = Guid.NewGuid().ToString();
        }

        public bool Check()
        {
            // Before the platform is initialized there is nothing to check, so the warning stays
            // hidden.
            if (!AndroidPlatform.Initialized)
                return false;

            // Only the first registered service of the Android Text type matters; with none
            // registered the warning cannot apply.
            Service s = ServiceManager.Registered.FirstOrDefault(x => x is global::Prilafen.Framework.Text.Android.Text);
            if (s == null)
                return false;

            // A null package means no default was resolved and counts as no conflict. Example: the
            // default is another package, so a running Text service is aborted and true is
            // returned; if it is already stopped, true is returned without aborting.
            string package = TextHelper.GetDefaultSmsPackage(_prilafen);
            if (package != null && package != _prilafen.PackageName)
            {
                if (ServiceManager.IsRunning(s))
                {
                    ServiceManager.Abort(s);
                    return true;
                }
                else
                    return true;
            }
            else
                return false;
        }

        public bool DoAsyncCheck => true;

        /// <summary>
        /// Compared with the other toasts here: ServiceAnnouncement 1002, this 1000, NoInternet
        /// 999, ServiceExpired 998, ServiceManualSettingsNeeded 997, SnoozeNotifications 1.
        /// </summary>
        public int Priority => 1000;

        public string Color
        {
            get
            {
                return _prilafen.Resources.GetString(Resource.Color.warning_service);
            }
        }

        public string Tag => _tag;

        public void Action(View view)
        {
            // Opens the settings of the Text service, looked up by the same type that Check
            // searches for.
            AndroidUtils.LaunchPluginSettings(ServiceManager.Get(typeof(global::Prilafen.Framework.Text.Android.Text)), _prilafen);
        }

        public int ActionIcon => Resource.Drawable.warning_action;

        public bool SupportsAction => true;

        /// <summary>
        /// Nothing on this view changes after inflation, so there is nothing to refresh.
        /// </summary>
        public void Update()
        {
        }

        public View GetView()
        {
            // The layout is inflated only on the first call, and later calls return the cached
            // view.
            if (_view != null)
                return _view;
            _view = _prilafen
                .LayoutInflater
                .Inflate(Resource.Layout.warning_default_sms, null);
            // Stores this instance's GUID on the view under the shared tag key, so the view
            // carries the same value as Tag.
            _view.SetTag(Resource.String.tag, _tag);
            return _view;
        }

        public void Destroy()
        {
        }
    }

    /// <summary>
    /// Shows while a snooze time is set and still in the future, and displays when the snooze ends.
    /// </summary>
    public class SnoozeNotifications : IWarningToast
    {
        private readonly Prilafen _prilafen;
        private readonly string _tag;

        private View _view;
        private global::Android.Widget.TextView _snoozeTime;

        public SnoozeNotifications(Prilafen prilafen)
        {
            _prilafen = prilafen;
            _tag = Guid.NewGuid().ToString();
        }

        public bool Check()
        {
            long utc = Statics.GetSnoozeTime(_prilafen.ApplicationContext);

            // long.MinValue marks that no snooze time is stored.
            if (utc == long.MinValue)
                return false;

            long now = Time.GetNowUnixTimestamp();

            // A snooze that ended before now hides the warning, and one ending exactly now still
            // shows. Example: with a snooze until 5000, now 4999 gives true and now 5001 gives
            // false.
            if (utc < now)
                return false;

            return true;
        }

        public bool DoAsyncCheck => true;

        public int Priority => 1;

        public string Color
        {
            get
            {
                return _prilafen.Resources.GetString(Resource.Color.warning_snooze);
            }
        }

        public string Tag => _tag;

        public void Update()
        {
            UpdateSnoozeTime();
        }

        private void UpdateSnoozeTime()
        {
            // There is nothing to update until GetView has found the text view.
            if (_snoozeTime == null)
                return;

            // Fills the [time] placeholder of the localized text with the snooze end, formatted as
            // a week time.
            _snoozeTime.Text = _prilafen.Resources.GetString(Resource.String.snooze_until).Replace("[time]", TimeFormatter.UnixToWeekTime(_prilafen, Statics.GetSnoozeTime(_prilafen.ApplicationContext)));
        }

        public void Action(View view)
        {
            // Cancels the snooze, lets the wake-lock scheduling react to the new state, then
            // re-runs the warning checks so this toast can drop off.
            Statics.SetSnooze(_prilafen.ApplicationContext, Statics.SnoozeNotification._None_);
            Statics.ScheduleSnoozeWakeLockIfNeeded(_prilafen.ApplicationContext);
            _prilafen.CheckWarningToasts();
        }

        public int ActionIcon => Resource.Drawable.warning_cancel;

        public bool SupportsAction => true;

        public View GetView()
        {
            if (_view != null)
                return _view;
            _view = _prilafen
                .LayoutInflater
                .Inflate(Resource.Layout.warning_snooze, null);
            // The text view must be found before UpdateSnoozeTime, which does nothing while it is
            // null.
            _snoozeTime = _view.FindViewById<global::Android.Widget.TextView>(Resource.Id.snooze_time);
            UpdateSnoozeTime();
            _view.SetTag(Resource.String.tag, _tag);
            return _view;
        }

        public void Destroy()
        {
        }
    }

    /// <summary>
    /// Warns when the device has no internet connection and at least one registered service uses
    /// the internet.
    /// </summary>
    public class NoInternet : IWarningToast
    {
        private readonly Prilafen _prilafen;
        private readonly string _tag;
        private readonly global::Android.Net.ConnectivityManager _connectivityManager;

        private View _view;
        private global::Android.Widget.TextView _noInternetTitle;

        public NoInternet(Prilafen prilafen)
        {
            _prilafen = prilafen;
            _tag = Guid.NewGuid().ToString();
            // The as cast leaves this null if the system service is not a ConnectivityManager, and
            // it is passed on as is to InternetIsConnected.
            _connectivityManager = prilafen.GetSystemService(global::Android.Content.Context.ConnectivityService) as global::Android.Net.ConnectivityManager;
        }

        public bool Check()
        {
            if (!AndroidPlatform.Initialized)
                return false;

            // If no registered service declares internet use, connectivity does not matter and the
            // warning is not shown.
            if (!ServiceManager.Registered.Where(x => x.Information.UsesInternet).Any())
                return false;

            bool error = !AndroidUtils.InternetIsConnected(_prilafen, _connectivityManager);

            if (!error)
            {
                // While connected, the title is still refreshed: the no_internet text in airplane
                // mode and the general text otherwise.
                bool airplaneMode = AndroidUtils.IsAirplaneModeOn(_prilafen);

                if (_noInternetTitle != null)
                {
                    // The view change is posted to the UI thread, since Android views may only be
                    // touched there.
                    _prilafen.RunOnUiThread(() =>
                    {
                        _noInternetTitle.SetText(airplaneMode ? Resource.String.no_internet : Resource.String.prilafen_warning_no_internet);
                    });
                }

                // Connected means no warning; disconnected returns true below.
                return false;
            }
            else
                return true;
        }

        public bool DoAsyncCheck => true;

        public int Priority => 999;

        public string Color
        {
            get
            {
                return _prilafen.Resources.GetString(Resource.Color.warning_service);
            }
        }

        public string Tag => _tag;

        /// <summary>
        /// SupportsAction is false, so this and ActionIcon throw NotSupportedException if reached.
        /// </summary>
        public void Action(View view)
        {
            throw new NotSupportedException();
        }

        public int ActionIcon => throw new NotSupportedException();

        public bool SupportsAction => false;

        public void Update()
        {
            if (_noInternetTitle == null)
                return;

            // Airplane mode is read on a thread-pool task and only the text change is posted back
            // to the UI thread, so Update returns without waiting.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                bool airplaneMode = AndroidUtils.IsAirplaneModeOn(_prilafen);

                _prilafen.RunOnUiThread(() =>
                {
                    _noInternetTitle.SetText(airplaneMode ? Resource.String.no_internet : Resource.String.prilafen_warning_no_internet);
                });
            });
        }

        public View GetView()
        {
            // Unlike DefaultSMS and SnoozeNotifications, this looks up the title view again and
            // runs Update on every call, even when the view is cached.
            _view = _view ?? _prilafen.LayoutInflater.Inflate(Resource.Layout.warning_no_internet, null);
            _view.SetTag(Resource.String.tag, _tag);
            _noInternetTitle = _view.FindViewById<global::Android.Widget.TextView>(Resource.Id.warning_no_internet_title);

            Update();

            return _view;
        }

        public void Destroy()
        {
        }
    }

    /// <summary>
    /// Collects services reported as expired and warns while at least one remains, naming one of
    /// them.
    /// </summary>
    public class ServiceExpired : IWarningToast
    {
        private Prilafen _prilafen;
        private readonly string _tag;

        private View _view;
        private global::Android.Widget.TextView _title;
        /// <summary>
        /// A HashSet stores a repeated expiry of the same service once, and its Add and Remove
        /// report whether the set changed.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<Service> _expiredServices = new System.Collections.Generic.HashSet<Service>();

        public ServiceExpired(Prilafen prilafen)
        {
            _prilafen = prilafen;
            _tag = Guid.NewGuid().ToString();

            // These static event subscriptions keep this instance referenced until Destroy removes
            // them.
            ServiceEvents.Expired += HandleExpired;
            ServiceEvents.Started += HandleStarted;
            ServiceEvents.UnRegistered += HandleUnRegistered;
        }

        /// <summary>
        /// Seeds the set without asking for a re-check; the caller decides when to run
        /// CheckWarningToasts.
        /// </summary>
        public void Add(System.Collections.Generic.IEnumerable<Service> services)
        {
            foreach (var service in services)
                _expiredServices.Add(service);
        }

        private void HandleStarted(object sender, Service e)
        {
            // A restarted service is no longer expired, and a re-check is requested only if it was
            // actually in the set.
            if (_expiredServices.Remove(e))
                _prilafen.RunOnUiThread(() => _prilafen.CheckWarningToasts());
        }

        private void HandleExpired(object sender, Service e)
        {
            // A duplicate expiry makes Add return false and causes no extra re-check.
            if (_expiredServices.Add(e))
                _prilafen.RunOnUiThread(() => _prilafen.CheckWarningToasts());
        }

        private void HandleUnRegistered(object sender, Service e)
        {
            if (_expiredServices.Remove(e))
                _prilafen.RunOnUiThread(() => _prilafen.CheckWarningToasts());
        }

        public bool Check()
        {
            if (_expiredServices.Any())
                return true;
            else
                return false;
        }

        public bool DoAsyncCheck => false;

        public View GetView()
        {
            _view = _view ?? _prilafen.LayoutInflater.Inflate(Resource.Layout.warning_service_expired, null);
            _view.SetTag(Resource.String.tag, _tag);
            _title = _view.FindViewById<global::Android.Widget.TextView>(Resource.Id.warning_service_expired_title);

            Update();

            return _view;
        }

        public void Update()
        {
            if (_title == null)
                return;

            // Needs a non-empty set, because First throws InvalidOperationException when it is
            // empty. HashSet order is not defined, so which expired service gets named is not
            // fixed.
            _title.Text = _expiredServices.First().Information.ServiceName + " " + _prilafen.Resources.GetString(Resource.String.prilafen_warning_service_expired);
        }

        public int Priority => 998;

        public string Tag => _tag;

        public string Color
        {
            get
            {
                return _prilafen.Resources.GetString(Resource.Color.warning_service);
            }
        }

        public void Action(View view)
        {
            // Opens the settings of the first service in the set, which must not be empty.
            AndroidUtils.LaunchPluginSettings(_expiredServices.First(), _prilafen);
        }

        public int ActionIcon => Resource.Drawable.warning_action;

        public bool SupportsAction => true;

        public void Destroy()
        {
            // Detaches from the static events; without it the handlers keep firing for a discarded
            // toast.
            ServiceEvents.Expired -= HandleExpired;
            ServiceEvents.Started -= HandleStarted;
            ServiceEvents.UnRegistered -= HandleUnRegistered;
        }

        /// <summary>
        /// Raises or cancels the system notification for this warning, and Has records whether
        /// Raise was called since the last Remove.
        /// </summary>
        public static class Notification
        {
            public static bool Has { get; set; }
            /// <summary>
            /// A fixed id, so Raise replaces an earlier notification and Remove cancels it.
            /// </summary>
            private const int Id = 232329;

            public static void Remove(global::Android.Content.Context c)
            {
                var manager = global::Android.Support.V4.App.NotificationManagerCompat.From(c);
                manager?.Cancel(Id);
                // Has is cleared even when no manager was obtained.
                Has = false;
            }

            public static void Raise(global::Android.Content.Context c)
            {
                string text = c.Resources.GetString(Resource.String.service_expired_notification);

                var mainActivityIntent = new global::Android.Content.Intent(c, typeof(Prilafen));
                // ClearTop clears activities above an existing Prilafen activity instead of
                // starting another one on top.
                mainActivityIntent.AddFlags(global::Android.Content.ActivityFlags.ClearTop);
                // The random number makes the action differ from earlier ones, so the
                // PendingIntent below does not match an earlier one with request code 0.
                mainActivityIntent.SetAction("com.prilafen.open" + Java.Lang.Math.Random() + int.MaxValue);

                // UpdateCurrent replaces the extras of a matching PendingIntent if one still
                // exists.
                var pendingIntent = global::Android.App.PendingIntent.GetActivity(c, 0, mainActivityIntent, global::Android.App.PendingIntentFlags.UpdateCurrent);

                // Posted on the alerts channel, with BigTextStyle showing the full text when
                // expanded.
                var builder = new global::Android.Support.V4.App.NotificationCompat.Builder(c, PrilafenNotificationChannel.AlertsId)
                          .SetContentTitle(c.Resources.GetString(Resource.String.warning))
                          .SetContentIntent(pendingIntent)
                          .SetSmallIcon(Resource.Drawable.logo_24x)
                          .SetContentText(text)
                          .SetTicker(text)
                          .SetColor(c.Resources.GetColor(Resource.Color.orange).ToArgb())
                                    .SetStyle(new global::Android.Support.V4.App.NotificationCompat.BigTextStyle()
                                    .SetBigContentTitle(c.Resources.GetString(Resource.String.warning))
                                    .BigText(text));

                var manager = global::Android.Support.V4.App.NotificationManagerCompat.From(c);
                manager?.Notify(Id, builder.Build());
                Has = true;
            }
        }
    }

    /// <summary>
    /// Same pattern as ServiceExpired, for services that report they need manual settings; a
    /// service leaves the set when its settings load or it is unregistered.
    /// </summary>
    public class ServiceManualSettingsNeeded : IWarningToast
    {
        private Prilafen _prilafen;
        private readonly string _tag;

        private View _view;
        private global::Android.Widget.TextView _title;
        private readonly System.Collections.Generic.HashSet<Service> _manualSettingsNeededServices = new System.Collections.Generic.HashSet<Service>();

        public ServiceManualSettingsNeeded(Prilafen prilafen)
        {
            _prilafen = prilafen;
            _tag = Guid.NewGuid().ToString();

            ServiceEvents.ManualSettingsNeeded += HandleManualSettingsNeeded;
            ServiceEvents.SettingsLoaded += HandleSettingsLoaded;
            ServiceEvents.UnRegistered += HandleUnRegistered;
        }

        public void Add(System.Collections.Generic.IEnumerable<Service> services)
        {
            // Every access to the set takes this lock, including Add, the event handlers, Check,
            // Update and Action.
            lock (_manualSettingsNeededServices)
            {
                foreach (var service in services)
                    _manualSettingsNeededServices.Add(service);
            }
        }

        private void HandleUnRegistered(object sender, Service e)
        {
            lock (_manualSettingsNeededServices)
            {
                // A re-check is requested on the UI thread only when the set really changed.
                if (_manualSettingsNeededServices.Remove(e))
                    _prilafen.RunOnUiThread(() => _prilafen.CheckWarningToasts());
            }
        }

        private void HandleManualSettingsNeeded(object sender, Service e)
        {
            lock (_manualSettingsNeededServices)
            {
                if (_manualSettingsNeededServices.Add(e))
                    _prilafen.RunOnUiThread(() => _prilafen.CheckWarningToasts());
            }
        }

        private void HandleSettingsLoaded(object sender, Service e)
        {
            lock (_manualSettingsNeededServices)
            {
                // Loaded settings mean the service no longer needs manual setup.
                if (_manualSettingsNeededServices.Remove(e))
                    _prilafen.RunOnUiThread(() => _prilafen.CheckWarningToasts());
            }
        }

        public bool Check()
        {
            lock (_manualSettingsNeededServices)
            {
                if (_manualSettingsNeededServices.Any())
                    return true;
                else
                    return false;
            }
        }

        public bool DoAsyncCheck => false;

        public View GetView()
        {
            _view = _view ?? _prilafen.LayoutInflater.Inflate(Resource.Layout.warning_settings_needed, null);
            _view.SetTag(Resource.String.tag, _tag);
            _title = _view.FindViewById<global::Android.Widget.TextView>(Resource.Id.warning_settings_needed_title);

            Update();

            return _view;
        }

        public void Update()
        {
            lock (_manualSettingsNeededServices)
            {
                // Returns inside the lock while no view exists. Once there is a view the set must
                // be non-empty, since First throws otherwise.
                if (_title == null)
                    return;

                _title.Text = _manualSettingsNeededServices.First().Information.ServiceName + " " + _prilafen.Resources.GetString(Resource.String.prilafen_warning_settings_needed);
            }
        }

        public int Priority => 997;

        public string Tag => _tag;

        public string Color
        {
            get
            {
                return _prilafen.Resources.GetString(Resource.Color.warning_service);
            }
        }

        public void Action(View view)
        {
            lock (_manualSettingsNeededServices)
            {
                // Opens settings for the first service in the set, which must not be empty.
                AndroidUtils.LaunchPluginSettings(_manualSettingsNeededServices.First(), _prilafen);
            }
        }

        public int ActionIcon => Resource.Drawable.warning_action;

        public bool SupportsAction => true;

        public void Destroy()
        {
            // Detaches the handlers; without this the static events keep the instance reachable.
            ServiceEvents.ManualSettingsNeeded -= HandleManualSettingsNeeded;
            ServiceEvents.SettingsLoaded -= HandleSettingsLoaded;
            ServiceEvents.UnRegistered -= HandleUnRegistered;
        }

        public static class Notification
        {
            public static bool Has { get; set; }
            /// <summary>
            /// Differs from ServiceExpired's id, so both notifications can be shown at once.
            /// </summary>
            private const int Id = 233429;

            public static void Remove(global::Android.Content.Context c)
            {
                var manager = global::Android.Support.V4.App.NotificationManagerCompat.From(c);
                manager?.Cancel(Id);
                Has = false;
            }

            public static void Raise(global::Android.Content.Context c)
            {
                string text = c.Resources.GetString(Resource.String.service_settings_needed_notification);

                var mainActivityIntent = new global::Android.Content.Intent(c, typeof(Prilafen));
                mainActivityIntent.AddFlags(global::Android.Content.ActivityFlags.ClearTop);
                mainActivityIntent.SetAction("com.prilafen.open" + Java.Lang.Math.Random() + int.MaxValue);

                var pendingIntent = global::Android.App.PendingIntent.GetActivity(c, 0, mainActivityIntent, global::Android.App.PendingIntentFlags.UpdateCurrent);

                var builder = new global::Android.Support.V4.App.NotificationCompat.Builder(c, PrilafenNotificationChannel.AlertsId)
                          .SetContentTitle(c.Resources.GetString(Resource.String.warning))
                          .SetContentIntent(pendingIntent)
                          .SetSmallIcon(Resource.Drawable.logo_24x)
                          .SetContentText(text)
                          .SetTicker(text)
                          .SetColor(c.Resources.GetColor(Resource.Color.orange).ToArgb())
                                    .SetStyle(new global::Android.Support.V4.App.NotificationCompat.BigTextStyle()
                                    .SetBigContentTitle(c.Resources.GetString(Resource.String.warning))
                                    .BigText(text));

                var manager = global::Android.Support.V4.App.NotificationManagerCompat.From(c);
                manager?.Notify(Id, builder.Build());
                Has = true;
            }
        }
    }

    /// <summary>
    /// Shows an announcement from a running service when it is new or its recurrence time has
    /// passed, and tracks dismissals in one file per announcement.
    /// </summary>
    public class ServiceAnnouncement : IWarningToast
    {
        private readonly Prilafen _prilafen;
        private readonly string _tag;
        /// <summary>
        /// Set by Check to the announcement found due, or to null; Action and its dialog buttons
        /// read it.
        /// </summary>
        private IAnnouncement _announcement;

        private View _view;
        private global::Android.Widget.TextView _title;

        public ServiceAnnouncement(Prilafen prilafen)
        {
            _prilafen = prilafen;
            _tag = Guid.NewGuid().ToString();
        }

        public int ActionIcon => Resource.Drawable.warning_action;

        public string Color
        {
            get
            {
                return _prilafen.Resources.GetString(Resource.Color.warning_service);
            }
        }

        public bool DoAsyncCheck => true;

        /// <summary>
        /// The highest value among these toasts.
        /// </summary>
        public int Priority => 1002;

        public bool SupportsAction => true;

        public string Tag => _tag;

        /// <summary>
        /// Builds settings/serviceannouncements/{name}.time and creates the folder when it is
        /// missing, so WriteAllBytes has a directory to write into.
        /// </summary>
        private static string GetPath(global::Android.Content.Context c, string name)
        {
            string settings = AndroidPlatform.GetSettingsPath(c);
            string path = System.IO.Path.Combine(settings, "serviceannouncements");
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);

            return System.IO.Path.Combine(path, $"{name}.time");
        }

        public void Action(View anchor)
        {
            // Action depends on an earlier Check having found an announcement.
            if (_announcement == null)
            {
                Utils.DebugPrint("Null announcement object on Action call in ServiceAnnouncment.");
                return;
            }

            var builder = new global::Android.Support.V7.App.AlertDialog.Builder(_prilafen);
            builder.SetMessage(_announcement.GetAnnouncementMessage());

            builder.SetPositiveButton(Resource.String.ok, (object sender, global::Android.Content.DialogClickEventArgs e) =>
            {
                // write the time out the file.
                string destination = GetPath(_prilafen, _announcement.GetAnnouncementName());

                // A one-byte file marks a one-time announcement as dismissed for good; Check skips
                // files of length 1 or less.
                if (!_announcement.IsAnnouncementRecurring())
                {
                    System.IO.File.WriteAllBytes(destination, new byte[1]);
                }
                else
                {
                    // A recurring announcement stores its next due time. Example: interval 86400
                    // and OK pressed at 1000 writes "87400", and Check keeps it hidden until the
                    // clock passes 87400.
                    long now = Time.GetNowUnixTimestamp() + _announcement.GetAnnouncementRecurringInterval();
                    var contents = System.Text.Encoding.UTF8.GetBytes(now.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    System.IO.File.WriteAllBytes(destination, contents);
                }

                // Re-checking after the file is written lets this toast disappear or move on to
                // the next due announcement.
                _prilafen.CheckWarningToasts();
            });

            // The Learn more button is added only when the announcement has an external link.
            if (_announcement.HasAnnouncementExternalLink())
            {
                builder.SetNeutralButton(Resource.String.prilafen_announcement_learn_more, (object sender, global::Android.Content.DialogClickEventArgs e) =>
                {
                    Platform.LaunchViewIntent(_announcement.GetAnnouncementExternalLink());
                });
            }

            builder.Show();
        }

        public bool Check()
        {
            // The order of the running services decides which due announcement is shown first.
            var elements = ServiceManager.RunningNoUnified.OfType<IAnnouncement>().ToList();

            foreach (var announcement in elements)
            {
                string destination = GetPath(_prilafen, announcement.GetAnnouncementName());

                // No file means the announcement was never acknowledged, so it is due.
                if (System.IO.File.Exists(destination))
                {
                    byte[] contents = System.IO.File.ReadAllBytes(destination);
                    if (contents != null && contents.Length > 1)
                    {
                        try
                        {
                            // Content that fails to parse is swallowed by the empty catch, and the
                            // loop moves on to the next announcement.
                            long time = long.Parse(System.Text.Encoding.UTF8.GetString(contents));

                            long now = Time.GetNowUnixTimestamp();
                            // The stored time must be strictly earlier than now, so a due time
                            // equal to now stays hidden.
                            if (time < now)
                            {
                                _announcement = announcement;
                                return true;
                            }
                        }
                        catch { }
                    }
                }
                else
                {
                    _announcement = announcement;
                    return true;
                }
            }

            // Nothing is due, so the stored announcement is cleared and Action then does nothing.
            _announcement = null;
            return false;
        }

        public void Destroy()
        {
        }

        public View GetView()
        {
            _view = _view ?? _prilafen.LayoutInflater.Inflate(Resource.Layout.warning_service_announcement, null);
            _view.SetTag(Resource.String.tag, _tag);
            _title = _view.FindViewById<global::Android.Widget.TextView>(Resource.Id.warning_service_announcement_title);

            Update();

            return _view;
        }

        public void Update()
        {
            if (_title == null)
                return;

            // The title is a fixed string; the announcement's own message appears only in the
            // dialog.
            _title.Text = _prilafen.Resources.GetString(Resource.String.prilafen_warning_service_announcement);
        }
    }
}

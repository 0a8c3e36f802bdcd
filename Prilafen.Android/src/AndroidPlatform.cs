/*
 * Implements the framework's platform layer on Android. It turns wake-lock balancer requests into
 * exact AlarmManager alarms, tracks foreground and screen state to send presence and run
 * screen-off work, resolves storage paths, reads the phone book, and wraps intents for calling,
 * viewing, sharing and opening apps. The constructor does the wiring: the Foreground listener and
 * contacts observer, the cellular listener, the screen receiver, then a WakeLockBalancer over a
 * WakeLockBalancerAndroid built from the two alarm callbacks. Those callbacks and each
 * ScheduledAction receiver share _scheduledActions, and every change to it is made under a lock on
 * the list. A static low-reception flag controls CellularListener, which checks signal strength
 * and starts stopped services once reception looks usable.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.Net;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Telephony;
using Android.Text.Format;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Text;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Android;
using Java.Util;
using Thought.vCards;
using System;
using Android.Webkit;
using Android.Hardware.Usb;
using Android.Support.V4.Content;
using System.Threading;
using Prilafen.Framework.Bubbles;
using System.Globalization;
using Android;
using Android.OS.Storage;
using System.Diagnostics;
using Encoding = System.Text.Encoding;
using Java.Security;
using Android.Renderscripts;
using Environment = Android.OS.Environment;
using Path = System.IO.Path;
using Service = Prilafen.Framework.Service;
using Android.Gms.Common;
using Android.Graphics;
using Java.IO;
using Java.Lang;
using Android.App.Admin;

namespace Prilafen.Android
{
    /// <summary>
    /// Holds the application context plus the alarm, wake-lock and screen state that the
    /// constructor sets up. Every override below works through _appContext, so the context passed
    /// in must stay valid for the object's lifetime.
    /// </summary>
    public class AndroidPlatform : PlatformImplementation
    {
        #region Field members

        /// <summary>
        /// Static, so it is shared by all instances and by the static CellularListener. It is read
        /// through LowReceptionBackoff in CellularListener.Start and directly in
        /// ShouldAttemptInternetConnection.
        /// </summary>
        private static bool _lowReceptionBackoff;
        private readonly Context _appContext;
        private readonly AlarmManager _alarmManager;
        private readonly WakeLockBalancerAndroid _wakeLockBalancerAndroid;
        private readonly WakeLockBalancer _wakeLockBalancer;
        /// <summary>
        /// ScheduledAction receivers whose alarms are set and have not yet fired or been cancelled.
        /// Entries are added by the schedule callback and removed either by the remove callback or
        /// by the receiver itself when its alarm fires. Every access locks on the list.
        /// </summary>
        private readonly List<ScheduledAction> _scheduledActions = new List<ScheduledAction>();
        /// <summary>
        /// The same List instance is handed to ScreenReceiver as a read-only view. Actions added
        /// after the receiver is registered, such as the screen-off action added in the
        /// constructor, are therefore still seen.
        /// </summary>
        private readonly List<WakeLockBalancer.ActionParamObject<bool>> _screenActions = new List<WakeLockBalancer.ActionParamObject<bool>>();
        /// <summary>
        /// The wake lock scheduled on the latest screen-off event. It is kept so the next
        /// screen-off can remove it before scheduling a new one, which leaves at most one of these
        /// pending.
        /// </summary>
        private WakeLockBalancer.CruelWakeLock _rebalanceWakeLock;
        /// <summary>
        /// Set by ContactsObserver when the contacts provider changes. It is consumed and cleared
        /// only on the next foreground or background transition, inside the constructor's
        /// Foreground listener.
        /// </summary>
        private bool _needsContactsUpdate;
        /// <summary>
        /// Caches GetCurrentLocale's result after the first call. Later changes to the device
        /// locale are not picked up by this instance.
        /// </summary>
        private string _currentLocale = null;

        #endregion

        #region Timeout
        public static bool LowReceptionBackoff
        {
            get
            {
                return _lowReceptionBackoff;
            }
        }

        /// <summary>
        /// The flag must be set before Start runs, because Start reads it. When the flag is true,
        /// Start subscribes to signal-strength updates (API 17 and up only). When it is false,
        /// Start unsubscribes any existing listener.
        /// </summary>
        public static void SetLowReceptionBackoff(bool value, Context c)
        {
            _lowReceptionBackoff = value;
            CellularListener.Start(c);
        }
        #endregion

        /// <summary>
        /// Creates the single static CellularListener if none exists yet. Repeat calls do nothing,
        /// and a constructor failure leaves it null.
        /// </summary>
        public static void InitializeCellularListener(Context c)
        {
            CellularListener.Initialize(c);
        }

        /// <summary>
        /// Registration order matters. The screen receiver is registered before _wakeLockBalancer
        /// exists, but the only action that uses the balancer is added after the balancer is built.
        /// That action runs only on a later screen broadcast.
        /// </summary>
        public AndroidPlatform(Context c)
        {
            _appContext = c;

            try
            {
                // Foreground.get() with no argument throws IllegalStateException unless Foreground
                // was initialised with an Application or Context earlier. In that case the catch
                // below logs the error, and the contacts observer in the same try is not
                // registered either.
                Foreground.get().addListener(foreground =>
                {
                    if (foreground)
                    {
                        // On every transition, presence is sent to each non-unified service that
                        // supports PresenceBubble: true when coming to the foreground, false when
                        // going to the background. The third argument is false in both cases.
                        foreach (var service in ServiceManager.AllNoUnified.Where(service => service.Information.DoesSupport(typeof (PresenceBubble))))
                        {
                            BubbleManager.SendPresence(service, true, false);
                        }
                    }
                    else
                    {
                        foreach (
                            var service in
                                ServiceManager.AllNoUnified.Where(
                                    service => service.Information.DoesSupport(typeof (PresenceBubble))))
                        {
                            BubbleManager.SendPresence(service, false, false);
                        }
                    }

                    // Contact changes are not pushed when they happen. They are deferred to the
                    // next transition in either direction, then PhoneBook.OnPhoneContactsUpdated
                    // runs once and the flag is cleared.
                    if (_needsContactsUpdate)
                    {
                        Framework.PhoneBook.OnPhoneContactsUpdated();
                        _needsContactsUpdate = false;
                    }
                });

                // With notifyForDescendants false, only notifications for the Contacts content URI
                // itself reach the observer. The Handler is bound to the looper of the thread
                // running this constructor, and OnChange is delivered there.
                _appContext.ContentResolver.RegisterContentObserver(ContactsContract.Contacts.ContentUri, false, new ContactsObserver(this, new Handler()));
            }
            catch (System.Exception e)
            {
                Utils.DebugPrint("Failed to register foreground listener: " + e);
            }


            
            // Subscribes to signal strengths only if low-reception backoff is on and the API level
            // is 17 or higher. Otherwise it unsubscribes an existing listener or returns without
            // doing anything.
            CellularListener.Start(c);

            IntentFilter screenFilter = new IntentFilter();
            screenFilter.AddAction(Intent.ActionScreenOn);
            screenFilter.AddAction(Intent.ActionScreenOff);

            var r = new ScreenReceiver(_screenActions);
            _appContext.RegisterReceiver(r, screenFilter);

            _alarmManager = _appContext.GetSystemService(Context.AlarmService) as AlarmManager;
            // WakeLockBalancerAndroid receives the two callbacks below. One creates an
            // alarm-backed ScheduledAction for a unix time, and the other cancels the
            // ScheduledAction whose Action matches a delegate.
            _wakeLockBalancerAndroid = new WakeLockBalancerAndroid(ScheduleActionWakeLockBalancerCallback, RemoveActionWakeLockBalancerCallback);

            _wakeLockBalancer = new WakeLockBalancer(_wakeLockBalancerAndroid);

            // Only screen-off events do anything here; screen-on is ignored. ScreenReceiver runs
            // an action only if its Execute value is UiThread or ThreadWithWakeLock, so the
            // default chosen by this ActionParamObject constructor decides whether and where this
            // runs.
            _screenActions.Add(new WakeLockBalancer.ActionParamObject<bool>(screenOn =>
            {
                if (!screenOn)
                {
                    // Removing the previous lock before creating a new one means a burst of
                    // screen-off events leaves a single pending rebalance.
                    if (_rebalanceWakeLock != null)
                        _wakeLockBalancer.RemoveWakeLock(_rebalanceWakeLock);

                    // Scheduled with interval 600, in the same units as the 5 that
                    // StartServicesThatAreStopped passes (its log message calls that 5 seconds).
                    // When it fires and the balancer reports that a rebalance is needed, every
                    // running non-unified service is aborted and restarted. After that, every
                    // service still running is passed to
                    // BubbleQueueManager.SetNotQueuedToFailures.
                    _rebalanceWakeLock = new WakeLockBalancer.CruelWakeLock(new WakeLockBalancer.ActionObject(() =>
                    {
                        if (_wakeLockBalancer.ShouldRebalanceWakeLocks())
                        {
                            // ToList snapshots the running services first, so restarting a service
                            // does not change the collection while it is being enumerated.
                            foreach (var runningService in ServiceManager.RunningNoUnified.ToList())
                            {
                                ServiceManager.AbortAndRestart(runningService);
                            }
                        }

                        foreach (var runningService in ServiceManager.RunningNoUnified.ToList())
                        {
                            BubbleQueueManager.SetNotQueuedToFailures(runningService);
                        }
                    }), 600);
                    _wakeLockBalancer.ScheduleWakeLock(_rebalanceWakeLock);
                }
            }));

            Backup.GetLocalBackupLocation(Common.AndroidPlatform.GetPublicStoragePath());
        }

        #region Wake lock

        /// <summary>
        /// Bypasses WakeLockBalancer and goes straight to the Android-side balancer with the force
        /// flag. The public override below goes through the balancer instead.
        /// </summary>
        internal void ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediatelyInternal(bool force)
        {
            _wakeLockBalancerAndroid.ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediatelyInternal(force);
        }

        public override void ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediately()
        {
            _wakeLockBalancer.ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediately();
        }

        public override void ScheduleAction(WakeLockBalancer.WakeLock wakeLock)
        {
            _wakeLockBalancer.ScheduleWakeLock(wakeLock);
        }

        public override void RemoveAction(WakeLockBalancer.WakeLock wakeLock)
        {
            _wakeLockBalancer.RemoveWakeLock(wakeLock);
        }

        /// <summary>
        /// Wraps a bare action into a CruelWakeLock with the given interval and schedules it.
        /// StartServicesThatAreStopped uses this path when Platform.Ready is true.
        /// </summary>
        public override void ScheduleAction(int interval, WakeLockBalancer.ActionObject execute)
        {
            _wakeLockBalancer.ScheduleWakeLock(new WakeLockBalancer.CruelWakeLock(execute, interval));
        }

        /// <summary>
        /// Each call registers a new BroadcastReceiver under its own action string and builds a
        /// broadcast PendingIntent for that action. It then sets an RTC_WAKEUP alarm at unixTime
        /// seconds, multiplied by 1000 because AlarmManager takes milliseconds (unixTime 100
        /// becomes 100000 ms). Finally it records the receiver in _scheduledActions so the remove
        /// callback can find it.
        /// </summary>
        private void ScheduleActionWakeLockBalancerCallback(long unixTime, Action execute)
        {
            Utils.DebugPrint(">>>>>>>>>>>>>>>>>> Scheduling action");

            // A GUID in the action makes each alarm's Intent unique. The receiver's filter then
            // matches only its own alarm, and GetBroadcast with request code 0 cannot return or
            // overwrite the PendingIntent of an earlier alarm, because PendingIntents are matched
            // by Intent action.
            string actionId = $"{nameof(ScheduledAction)}:{Guid.NewGuid()}";
            // This callback only removes the entry from the list under the lock. It neither
            // cancels the alarm nor unregisters the receiver; those steps happen only in
            // RemoveActionWakeLockBalancerCallback.
            var s = new ScheduledAction(toRemoveScheduledAction =>
            {
                lock (_scheduledActions)
                {
                    _scheduledActions.Remove(toRemoveScheduledAction);
                }
            });
            _appContext.RegisterReceiver(s, new IntentFilter(actionId));

            var alarmIntent = PendingIntent.GetBroadcast(_appContext, 0, new Intent(actionId), 0);

            try
            {
                // API 23 and up uses SetExactAndAllowWhileIdle so the alarm also fires in Doze.
                // API 19 to 22 needs SetExact because plain Set became inexact from API 19. Below
                // 19, plain Set is still exact.
                if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.M)
                {
                    _alarmManager.SetExactAndAllowWhileIdle(AlarmType.RtcWakeup, unixTime * 1000, alarmIntent);
                }
                else
                {
                    if ((int)Build.VERSION.SdkInt >= 19)
                    {
                        _alarmManager.SetExact(AlarmType.RtcWakeup, unixTime * 1000, alarmIntent);
                    }
                    else
                    {
                        _alarmManager.Set(AlarmType.RtcWakeup, unixTime * 1000, alarmIntent);
                    }
                }
            }
            catch (System.Exception)
            {
                // If the exact variant throws, the alarm falls back to plain Set, which on API 19
                // and up may be delivered late.
                _alarmManager.Set(AlarmType.RtcWakeup, unixTime * 1000, alarmIntent);
            }
            
            // OnReceive compares ActionId with the broadcast's action and then runs Action.
            // RemoveActionWakeLockBalancerCallback uses PendingIntent to cancel the alarm.
            s.Action = execute;
            s.ActionId = actionId;
            s.PendingIntent = alarmIntent;

            lock (_scheduledActions)
            {
                _scheduledActions.Add(s);
            }
            Utils.DebugPrint("ScheduledActions in list: " + _scheduledActions.Count);
        }

        /// <summary>
        /// Matches by delegate equality and handles only the first entry with that Action. If
        /// nothing matches, for instance because the alarm already fired and OnReceive removed the
        /// entry, it returns without doing anything. The alarm is cancelled and the receiver
        /// unregistered outside the lock.
        /// </summary>
        private void RemoveActionWakeLockBalancerCallback(Action execute)
        {
            Utils.DebugPrint(">>>>>>>>>>>>>>>>>> Removing action");
            ScheduledAction s;
            lock (_scheduledActions)
            {
                s = _scheduledActions.FirstOrDefault(x => x.Action == execute);
                if (s == null)
                    return;

                _scheduledActions.Remove(s);
            }

            _alarmManager.Cancel(s.PendingIntent);
            _appContext.UnregisterReceiver(s);
            Utils.DebugPrint("ScheduledActions in list: " + _scheduledActions.Count);
        }

        /// <summary>
        /// The returned lock is already held, since AndroidWakeLock's constructor acquires it.
        /// Disposing it releases it, which lets callers use it in a using block.
        /// </summary>
        public override Framework.WakeLock AquireWakeLock(string name)
        {
            return new AndroidWakeLock(_appContext, name);
        }

        /// <summary>
        /// A one-shot receiver for a single alarm. It is registered for its GUID action by the
        /// schedule callback and removes itself from _scheduledActions when the alarm fires.
        /// </summary>
        private class ScheduledAction : BroadcastReceiver
        {
            private readonly Action<ScheduledAction> _removeCallback;

            public string ActionId { get; set; }
            public Action Action { get; set; }
            public PendingIntent PendingIntent { get; set; }

            public ScheduledAction(Action<ScheduledAction> removeCallback)
            {
                _removeCallback = removeCallback;
            }

            /// <summary>
            /// The parameterless and JNI-handle constructors leave _removeCallback, ActionId and
            /// Action unset. In this file only the callback constructor is used to create
            /// instances.
            /// </summary>
            public ScheduledAction()
            {
            }

            public ScheduledAction(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
                : base(handle, transfer)
            {
            }

            /// <summary>
            /// Broadcasts for any other action are ignored. The receiver removes itself from the
            /// list before running the action, so a later RemoveAction for the same delegate finds
            /// no entry.
            /// </summary>
            public override void OnReceive(Context context, Intent intent)
            {
                Utils.DebugPrint(">>>>>>>>>>>> GONNA REMOVE CALLBACKKK !!! ");
                if (intent.Action != ActionId)
                {
                    Utils.DebugPrint("A ScheduledAction was called where the ActionId is a mismatch.");
                    return;
                }

                _removeCallback(this);

                Utils.DebugPrint(">>>>>>>>>>>> CALLING SCHEDULED ACTION !!! ");
                Action();
            }
        }


        /// <summary>
        /// Passes screen on and off broadcasts to the shared action list, with the boolean true for
        /// screen on.
        /// </summary>
        private class ScreenReceiver : BroadcastReceiver
        {
            private readonly IReadOnlyList<WakeLockBalancer.ActionParamObject<bool>> _actions;

            public ScreenReceiver(IReadOnlyList<WakeLockBalancer.ActionParamObject<bool>> actions)
            {
                _actions = actions;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                // The registered filter already limits delivery to these two actions. The check
                // also guards against direct calls with other intents.
                if ((intent.Action != Intent.ActionScreenOn && intent.Action != Intent.ActionScreenOff))
                    return;

                Utils.DebugPrint("Screen has been turned " + (intent.Action == Intent.ActionScreenOn ? "on" : "off"));
                bool screenOn = intent.Action == Intent.ActionScreenOn;

                // UiThread actions run synchronously inside OnReceive, one after another. Each is
                // wrapped in its own try so one failing action does not stop the rest. ToList
                // snapshots the matching actions before any of them runs.
                foreach (var actionParamObject in _actions.Where(x => x.Execute == WakeLockBalancer.ActionObject.ExecuteType.UiThread).ToList())
                {
                    try
                    {
                        actionParamObject.Action(screenOn);
                    }
                    catch (System.Exception e)
                    {
                        Utils.DebugPrint("Problem in ScreenReceiver (UI): " + e);
                    }
                }

                // ThreadWithWakeLock actions run on a background task, so OnReceive does not wait
                // for them. The task holds a partial wake lock named WakeLockScreen while
                // Parallel.ForEach runs the actions concurrently. Parallel.ForEach blocks until
                // all have finished, so the lock is released only after the last one completes.
                if (_actions.Any(x => x.Execute == WakeLockBalancer.ActionObject.ExecuteType.ThreadWithWakeLock))
                {
                    Task.Factory.StartNew(async () =>
                    {
                        using (Platform.AquireWakeLock("WakeLockScreen"))
                        {
                            var actionsToInvoke =
                                _actions.Where(
                                    x => x.Execute == WakeLockBalancer.ActionObject.ExecuteType.ThreadWithWakeLock)
                                    .ToList();

                            Parallel.ForEach(actionsToInvoke, taskWithWakeLockAction =>
                            {
                                try
                                {
                                    taskWithWakeLockAction.Action(screenOn);
                                }
                                catch (System.Exception e)
                                {
                                    Utils.DebugPrint("Problem in ScreenReceiver (Task w/WL): " + e);
                                }
                            });
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Records that contacts changed. The actual phone-book refresh waits for the Foreground
        /// listener set up in AndroidPlatform's constructor.
        /// </summary>
        private class ContactsObserver : ContentObserver
        {
            private readonly AndroidPlatform _androidPlatform;

            /// <summary>
            /// The JNI constructor leaves _androidPlatform null. Only the (AndroidPlatform,
            /// Handler) constructor is used in this file.
            /// </summary>
            public ContactsObserver(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public ContactsObserver(AndroidPlatform ap, Handler handler)
                : base(handler)
            {
                _androidPlatform = ap;
            }

            public override void OnChange(bool selfChange)
            {
                _androidPlatform._needsContactsUpdate = true;
                base.OnChange(selfChange);
            }
        }

        /// <summary>
        /// A process-wide singleton that reports when the app as a whole moves between foreground
        /// and background. It listens to activity pause and resume callbacks and waits CHECK_DELAY
        /// after a pause before declaring background, so switching between activities (A pauses, B
        /// resumes) causes no background event.
        /// </summary>
        public class Foreground : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            /// <summary>
            /// The delay in milliseconds, as Handler.PostDelayed takes it, between an activity
            /// pause and the background check.
            /// </summary>
            public const long CHECK_DELAY = 1000;
            private static Foreground instance;

            /// <summary>
            /// The tracker starts as background and paused, so the first resumed activity always
            /// counts as a transition to foreground and notifies listeners.
            /// </summary>
            private bool foreground = false, paused = true;
            private global::Android.OS.Handler handler = new global::Android.OS.Handler();
            private Java.Lang.Runnable check;
            private List<Action<bool>> listeners = new List<Action<bool>>();

            /// <summary>
            /// Registers the lifecycle callbacks only on the first call. Later calls return the
            /// existing instance and ignore the application argument.
            /// </summary>
            public static Foreground init(Application application)
            {
                if (instance == null)
                {
                    instance = new Foreground();
                    application.RegisterActivityLifecycleCallbacks(instance);
                }
                return instance;
            }

            public static Foreground get(Application application)
            {
                if (instance == null)
                {
                    init(application);
                }
                return instance;
            }

            /// <summary>
            /// Initialises lazily when the context's ApplicationContext is an Application.
            /// Otherwise it throws, because the callbacks cannot be registered without one.
            /// </summary>
            public static Foreground get(Context ctx)
            {
                if (instance == null)
                {
                    var appCtx = ctx.ApplicationContext;
                    if (appCtx is Application)
                        return init((Application)appCtx);

                    throw new Java.Lang.IllegalStateException("Foreground is not initialised and " +
                        "cannot obtain the Application object");
                }

                return instance;
            }

            /// <summary>
            /// Never initialises by itself, so some earlier call to init or a parameterised get is
            /// required.
            /// </summary>
            public static Foreground get()
            {
                if (instance == null)
                    throw new Java.Lang.IllegalStateException("Foreground is not initialised - invoke " +
                        "at least once with parameterised init/get");
                return instance;
            }

            public bool isForeground()
            {
                return foreground;
            }

            public bool isBackground()
            {
                return !foreground;
            }

            /// <summary>
            /// Additions and removals are locked. Notifications copy the list under the lock and
            /// call listeners outside it, so a listener may add or remove listeners while it runs.
            /// </summary>
            public void addListener(Action<bool> listener)
            {
                lock (listeners)
                {
                    listeners.Add(listener);
                }
            }

            public void removeListener(Action<bool> listener)
            {
                lock (listeners)
                {
                    listeners.Remove(listener);
                }
            }

            /// <summary>
            /// Each pause cancels any pending check and posts a new one for CHECK_DELAY. Example: a
            /// pause at 0 ms followed by a resume at 300 ms cancels the check, and nothing is
            /// reported. With no resume, at 1000 ms the check sees foreground and paused both true,
            /// switches to background and calls every listener with false.
            /// </summary>
            public void OnActivityPaused(global::Android.App.Activity activity)
            {
                paused = true;
                if (check != null)
                    handler.RemoveCallbacks(check);
                handler.PostDelayed(check = new Java.Lang.Runnable(() =>
                {
                    if (foreground && paused)
                    {
                        foreground = false;
                        Utils.DebugPrint("Went background");
                        List<Action<bool>> temp;
                        lock (listeners)
                        {
                            temp = listeners.ToList();
                        }
                        foreach (var l in temp)
                        {
                            try
                            {
                                l(false);
                            }
                            catch (System.Exception exc)
                            {
                                Utils.DebugPrint("Listener threw exception: " + exc);
                            }
                        }
                    }
                    else
                    {
                        Utils.DebugPrint("Still foreground");
                    }
                }), CHECK_DELAY);
            }

            public void OnActivityResumed(global::Android.App.Activity activity)
            {
                paused = false;
                // wasForeground holds the negation of foreground, so it is true when the tracker
                // was in background before this resume. Only in that case are listeners called
                // with true.
                bool wasForeground = !foreground;
                foreground = true;
                // Cancels a background check posted by a recent pause, which is what stops a quick
                // pause-then-resume from being reported as background.
                if (check != null)
                    handler.RemoveCallbacks(check);

                if (wasForeground)
                {
                    Utils.DebugPrint("Went foreground");
                    List<Action<bool>> temp;
                    lock (listeners)
                    {
                        temp = listeners.ToList();
                    }
                    foreach (var l in temp)
                    {
                        try
                        {
                            l(true);
                        }
                        catch (System.Exception exc)
                        {
                            Utils.DebugPrint("Listener threw exception: " + exc);
                        }
                    }
                }
                else
                {
                    Utils.DebugPrint("Still foreground");
                }
            }
            #region Unused
            public void OnActivityCreated(global::Android.App.Activity activity, global::Android.OS.Bundle savedInstanceState)
            {
            }

            public void OnActivityDestroyed(global::Android.App.Activity activity)
            {
            }

            public void OnActivitySaveInstanceState(global::Android.App.Activity activity, global::Android.OS.Bundle outState)
            {
            }

            public void OnActivityStarted(global::Android.App.Activity activity)
            {
            }

            public void OnActivityStopped(global::Android.App.Activity activity)
            {
            }
            #endregion
        }

        /// <summary>
        /// Wraps a partial PowerManager wake lock, which keeps the CPU running while the screen may
        /// be off. PowerManager wake locks are reference-counted by default, so every Acquire must
        /// be matched by one Release. TemporaryRelease and TemporaryAcquire let a holder drop the
        /// lock and take it back.
        /// </summary>
        private class AndroidWakeLock : Framework.WakeLock
        {
            private readonly PowerManager.WakeLock _lock;
            private readonly string _name;

            public AndroidWakeLock(Context context, string name)
            {
                _name = name;
                PowerManager powerManager = (PowerManager)context.GetSystemService(Context.PowerService);
                _lock = powerManager.NewWakeLock(WakeLockFlags.Partial, name);
                // The lock is acquired during construction. Dispose is the matching release for
                // that first acquire.
                TemporaryAcquire();
            }

            public override void Dispose()
            {
                TemporaryRelease();
            }

            public override void TemporaryAcquire()
            {
                Utils.DebugPrint(">>>>>>> Aquiring wake lock. " + _name);
                _lock.Acquire();
            }

            public override void TemporaryRelease()
            {
                Utils.DebugPrint(">>>>>>> Releasing wake lock. " + _name);
                _lock.Release();
            }
        }
        #endregion
        #region File IO

        string GetPrilafenPath()
        {
            return Common.AndroidPlatform.GetPrilafenPath(_appContext);
        }

        /// <summary>
        /// The folder is named Files at the root of external storage. Directory.CreateDirectory
        /// does nothing when the folder exists, so calling it on every request is harmless.
        /// </summary>
        public override string GetFilesPath()
        {
            var path = Path.Combine(Environment.ExternalStorageDirectory.AbsolutePath, "Files");
            Directory.CreateDirectory(path);
            return path;
        }

        public override string GetStickersPath()
        {
            // Stickers, GIFs and pictures all resolve to the same public Pictures directory, and
            // none of them creates the directory.
            return global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryPictures).AbsolutePath;
        }

        /// <summary>
        /// Resolves to &lt;app path&gt;/mediacache/stickers, creating either level if it is
        /// missing. GetCachedGifsPath follows the same pattern with a gifs subfolder.
        /// </summary>
        public override string GetCachedStickersPath()
        {
            var prilafenPath = Path.Combine(GetPrilafenPath(), "mediacache");
            if(!Directory.Exists(prilafenPath))
            {
                Directory.CreateDirectory(prilafenPath);
            }
            var path = Path.Combine(prilafenPath, "stickers");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public override string GetGifsPath()
        {
            return global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryPictures).AbsolutePath;
        }

        public override string GetCachedGifsPath()
        {
            var prilafenPath = Path.Combine(GetPrilafenPath(), "mediacache");
            if (!Directory.Exists(prilafenPath))
            {
                Directory.CreateDirectory(prilafenPath);
            }
            var path = Path.Combine(prilafenPath, "gifs");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public override string GetPicturesPath()
        {
            return global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryPictures).AbsolutePath;
        }

        public override string GetVideosPath()
        {
            return global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryMovies).AbsolutePath;
        }

        public override string GetAudioPath()
        {
            return global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryMusic).AbsolutePath;
        }

        /// <summary>
        /// The logs and database folders live under the path from GetPrilafenPath and are created
        /// on first request.
        /// </summary>
        public override string GetLogsPath()
        {
            var path = Path.Combine(GetPrilafenPath(), "logs");
            if(!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        public override string GetSettingsPath()
        {
            return Common.AndroidPlatform.GetSettingsPath(_appContext);
        }

        public override string GetDatabasePath()
        {
            var path = Path.Combine(GetPrilafenPath(), "database");
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;

        }


        #endregion

        /// <summary>
        /// Builds a UUID whose high 64 bits come from the hash of Settings.Secure.ANDROID_ID. Its
        /// low 64 bits combine the device-id hash shifted left by 32 with the SIM-serial hash, both
        /// widened from int to long. The result is printed without dashes, giving 32 hex
        /// characters. A random GUID string with dashes (36 characters) is returned instead when
        /// there is no TelephonyManager, when 32 is below minimumLength, or on any exception.
        /// </summary>
        public override string GetDeviceId(int minimumLength = 5)
        {
            try
            {
                TelephonyManager telephonyManager = (TelephonyManager) _appContext.GetSystemService(Context.TelephonyService);
                if (telephonyManager == null)
                {
                    return Guid.NewGuid().ToString();
                }

                string deviceId = "";
                string serialNumber = "";
                // Some device don't allow to read device id
                try
                {
                    // If reading either value throws, both stay at their current value ("" unless
                    // the first read succeeded), and the ID is still built from what was read.
                    deviceId = telephonyManager.DeviceId ?? "";
                    serialNumber = telephonyManager.SimSerialNumber ?? "";
                }
                catch (System.Exception e)
                {
                    Utils.DebugPrint("Failed to get device id or sim serial nubmer: " + e);
                }

                string r =
                    new UUID(
                        (((global::Android.Provider.Settings.Secure.GetString(_appContext.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId) ?? "")).GetHashCode()),
                        (long) (deviceId.GetHashCode()) << 32 | serialNumber.GetHashCode()).ToString().Replace("-", "");

                if (r == null || r.Length < minimumLength)
                {
                    return Guid.NewGuid().ToString();
                } 

                return r;
            }
            catch (System.Exception e)
            {
                Utils.DebugPrint("Failed to generate device id: " + e);
                return Guid.NewGuid().ToString();
            }
        }

        public override void MarkTemporaryFileForDeletion(string path)
        {
            MediaShareDeletes.Add(path);
        }

        public override void UnmarkTemporaryFileForDeletion(string path, bool purge)
        {
            MediaShareDeletes.Remove(new string[] {path}, purge); 
        }

        /// <summary>
        /// Keeps only characters for which char.IsDigit is true. For example, "+1 (555) 010-2000"
        /// becomes "15550102000"; the plus sign is dropped here and restored by the caller.
        /// </summary>
        private static string StripPhoneNumberSymbols(string s)
        {
            return new string(s.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Returns whatever Line1Number reports, which can be null or empty. It also returns null
        /// if the call throws. Callers treat both null and empty as "no own number".
        /// </summary>
        string GetPhoneNumber()
        {
            try
            {
                TelephonyManager telephonyManager = (TelephonyManager) _appContext.GetSystemService(Context.TelephonyService);
                return telephonyManager.Line1Number;
            }
            catch (System.Exception)
            {
                Utils.DebugPrint("Could not obtain phone number in AndroidPlatform");
            }

            return null;
        }

        /// <summary>
        /// Reads every phone row from the contacts provider and drops rows with no digits. It also
        /// drops any number that PhoneBook.PhoneNumberComparer finds equal to one already kept,
        /// whichever contact it belongs to. The remaining rows are grouped into one
        /// PhoneBookContact per contact id. When the device's own number is known and not found
        /// among the contacts, a "you" contact is added. Any failure is logged, and the contacts
        /// built so far are returned.
        /// </summary>
        public override List<PhoneBookContact> GetPhoneBookContacts()
        {
            Utils.DebugPrint("Obtaining phone contacts...");

            Stopwatch sw = new Stopwatch();
            sw.Start();

            var ret = new List<PhoneBookContact>();

            try
            {
                var uri = ContactsContract.CommonDataKinds.Phone.ContentUri;
                string[] projection =
                {
                    ContactsContract.CommonDataKinds.Phone.InterfaceConsts.RawContactId,
                    ContactsContract.CommonDataKinds.Phone.InterfaceConsts.ContactId,
                    ContactsContract.CommonDataKinds.Phone.InterfaceConsts.PhotoThumbnailUri,
                    ContactsContract.CommonDataKinds.Phone.InterfaceConsts.DisplayName,
                    ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Data1,
                    ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Type,
                    ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Label
                };

                // The selection keeps only rows of contacts that have a phone number. A null
                // cursor or a query failure falls into the catch below, which gives an empty
                // result.
                ICursor people = _appContext.ContentResolver.Query(uri, projection, "has_phone_number = '1'", null, null);

                int displayNameIndex = people.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.DisplayName);
                int phoneNumberIndex = people.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Data1);
                int phoneNumberDataKindIndex = people.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Type);
                int phoneNumberDataLabelIndex = people.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Label);
                int photoIndex = people.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.PhotoThumbnailUri);
                int cidIndex = people.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.ContactId);
                int rcidIndex = people.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.RawContactId);

                var list = new List<Tuple<string, string, string, string, string, string>>();
                // The result of MoveToFirst is not checked. With zero rows, the first GetString
                // throws, and the catch returns an empty list.
                people.MoveToFirst();
                do
                {
                    string name = people.GetString(displayNameIndex);
                    if (string.IsNullOrEmpty(name))
                    {
                        name = "";
                    }

                    var number = people.GetString(phoneNumberIndex);
                    // In a do-while, continue jumps to the while condition, so MoveToNext still
                    // advances past a skipped row.
                    if (string.IsNullOrEmpty(number))
                        continue;

                    string strippedNumber = StripPhoneNumberSymbols(number);
                    if (string.IsNullOrEmpty(strippedNumber))
                        continue;

                    // Only a plus sign in the very first character of the raw number survives. For
                    // example, "+44 20 7946 0000" becomes "+442079460000", while " +44…" with a
                    // leading space loses the plus.
                    if (number.First() == '+')
                    {
                        strippedNumber = "+" + strippedNumber;
                    }

                    var phoneNumberDataKind = (PhoneDataKind) people.GetInt(phoneNumberDataKindIndex);
                    var phoneNumberDataLabel = people.GetString(phoneNumberDataLabelIndex);
                    var photo = people.GetString(photoIndex);
                    var cid = people.GetString(cidIndex);
                    var rcid = people.GetString(rcidIndex);

                    string numberType = "";
                    // Type 0 is the provider's custom type, whose text is in the Label column.
                    // Other types get the localized label for that type. If either path yields
                    // empty text, the label for Other is used instead.
                    if (phoneNumberDataKind == 0) // Custom
                    {
                        numberType = phoneNumberDataLabel;
                    }
                    else
                    {
                        numberType = ContactsContract.CommonDataKinds.Phone.GetTypeLabel(_appContext.Resources, phoneNumberDataKind, string.Empty);
                    }

                    if (string.IsNullOrEmpty(numberType))
                        numberType = ContactsContract.CommonDataKinds.Phone.GetTypeLabel(_appContext.Resources, PhoneDataKind.Other, string.Empty);

                    // A linear scan over every row kept so far, so the total cost grows with the
                    // square of the row count. The first row seen with a matching number wins,
                    // even if a later row belongs to a different contact. Tuple order: Item1 name,
                    // Item2 number, Item3 type label, Item4 photo URI, Item5 contact id, Item6 raw
                    // contact id.
                    var found = list.FirstOrDefault(x => PhoneBook.PhoneNumberComparer(x.Item2, strippedNumber));
                    if (!(found != null))
                        list.Add(new Tuple<string, string, string, string, string, string>(name.Trim(), strippedNumber, numberType.Trim(), photo, cid, rcid));
                }
                while (people.MoveToNext());
                people.Close();

                Utils.DebugPrint("Finished obtaining contacts from cursor. Grouping and injecting my own number if possible.");

                // GroupBy keeps the order in which each contact id first appears, so contacts come
                // out in cursor order.
                var groups = list.GroupBy(x => x.Item5).ToList();

                var phoneNumber = GetPhoneNumber();
                bool foundMyNumberInGroups = false;

                // Compares the device's own number with every kept number using the same comparer
                // as the deduplication above.
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    foreach (var group in groups)
                    {
                        foreach (var item in group)
                        {
                            if (PhoneBook.PhoneNumberComparer(phoneNumber, item.Item2))
                            {
                                foundMyNumberInGroups = true;
                                break;
                            }
                        }
                    }
                }

                bool insertPhoneNumber = false;
                if (foundMyNumberInGroups)
                {
                    Utils.DebugPrint("Found my number in the contact groups.");
                }
                else if (!string.IsNullOrEmpty(phoneNumber) && !foundMyNumberInGroups)
                {

                    Utils.DebugPrint("Did not find my number, by a number exists. Adding.");
                    insertPhoneNumber = true;
                }
                else
                {
                    Utils.DebugPrint("Did not find my number, and no number exists. Not bothering.");
                }

                Utils.DebugPrint("Done. Building phone book relations.");

                bool insertedPhoneNumber = false;
                foreach (var contactGroup in groups)
                {
                    Tuple<string, string, string, string, string, string> firstItem = contactGroup.FirstOrDefault();

                    if (firstItem == null)
                        continue;

                    string photo;
                    if (!string.IsNullOrEmpty(firstItem.Item4))
                        photo = firstItem.Item4;
                    else
                        photo = null;

                    List<PhoneBookContact.PhoneNumber> phoneNumbers = new List<PhoneBookContact.PhoneNumber>();
                    foreach (var number in contactGroup)
                    {
                        phoneNumbers.Add(new PhoneBookContact.PhoneNumber(number.Item2, number.Item3));
                    }

                    // The "you" contact is added at most once, just before the first group's
                    // contact, so it leads the result. With no groups it is never added, even when
                    // insertPhoneNumber is true.
                    if (insertPhoneNumber && !insertedPhoneNumber)
                    {
                        List<PhoneBookContact.PhoneNumber> x = new List<PhoneBookContact.PhoneNumber>();
                        x.Add(new PhoneBookContact.PhoneNumber(phoneNumber,
                            ContactsContract.CommonDataKinds.Phone.GetTypeLabel(_appContext.Resources,
                                PhoneDataKind.Mobile, string.Empty)));

                        ret.Add(new PhoneBookContact(x, _appContext.Resources.GetString(Resource.String.you), "", "-1", null));
                        insertedPhoneNumber = true;
                    }

                    // Each contact takes its name and photo from the group's first row and its
                    // phone numbers from every row in the group. An empty photo URI is passed as
                    // null.
                    ret.Add(new PhoneBookContact(phoneNumbers, firstItem.Item1, "", photo, firstItem.Item5));
                }
            }
            catch (System.Exception e)
            {
                Utils.DebugPrint("Failed to get contacts : " + e);
            }

            sw.Stop();
            Utils.DebugPrint("Phone contacts received! Took: " + sw.ElapsedMilliseconds + "ms.");
            return ret;
        }

        /// <summary>
        /// Spaces are removed, then PhoneLookup is queried for a lookup key. If a contact is found,
        /// its contact card is viewed. Otherwise the system "show or create contact" screen opens
        /// with a tel: URI built from the number. NewTask is required because the activity is
        /// started from the application context. The cursor is closed in finally on every path.
        /// </summary>
        public override void OpenContact(string phoneNumber)
        {
            ICursor phoneCursor = null;
            try
            {
                string inputPhoneNumber = phoneNumber.Replace(" ", string.Empty);

                var phoneLookupUri = global::Android.Net.Uri.WithAppendedPath(ContactsContract.PhoneLookup.ContentFilterUri,
                    global::Android.Net.Uri.Encode(inputPhoneNumber));
                var projection = new[] {ContactsContract.ContactsColumns.LookupKey};
                phoneCursor = _appContext.ContentResolver.Query(phoneLookupUri, projection, null, null, null);
                if (phoneCursor.MoveToFirst())
                {
                    var lookupKeyIndex = phoneCursor.GetColumnIndex(ContactsContract.ContactsColumns.LookupKey);
                    var lookupKey = phoneCursor.GetString(lookupKeyIndex);
                    var contactUri = global::Android.Net.Uri.WithAppendedPath(ContactsContract.Contacts.ContentLookupUri,
                        lookupKey);

                    Intent intent = new Intent();
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.SetAction(Intent.ActionView);
                    intent.SetData(contactUri);

                    _appContext.StartActivity(intent);
                }
                else
                {
                    Intent intent = new Intent();
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.SetAction("com.android.contacts.action.SHOW_OR_CREATE_CONTACT");
                    intent.SetData(global::Android.Net.Uri.FromParts("tel", Framework.PhoneBook.TryGetPhoneNumberLegible(inputPhoneNumber), null));

                    _appContext.StartActivity(intent);
                }
            }
            catch (System.Exception e)
            {
                Utils.DebugPrint("Failed to open contact: " + e);
            }
            finally
            {
                if (phoneCursor != null)
                    phoneCursor.Close();
            }
        }

        /// <summary>
        /// ACTION_CALL places the call directly rather than opening the dialer, which requires the
        /// call permission. Any failure to start the activity is logged and otherwise ignored.
        /// </summary>
        public override void DialContact(string phoneNumber)
        {
            try
            {
                Intent intent = new Intent();
                intent.AddFlags(ActivityFlags.NewTask);
                intent.SetAction(Intent.ActionCall);
                intent.SetData(global::Android.Net.Uri.FromParts("tel", Framework.PhoneBook.TryGetPhoneNumberLegible(phoneNumber), null));

                _appContext.StartActivity(intent);
            }
            catch (System.Exception e)
            {
                Utils.DebugPrint("Failed to dial contact: " + e);
            }
        }

        /// <summary>
        /// Opens the URL with whatever app handles ACTION_VIEW for it. A URL that no app can handle
        /// throws, and the exception is only logged.
        /// </summary>
        public override void LaunchViewIntent(string url)
        {
            try
            {
                Intent intent = new Intent();
                intent.AddFlags(ActivityFlags.NewTask);
                intent.SetAction(Intent.ActionView);
                intent.SetData(global::Android.Net.Uri.Parse(url));

                _appContext.StartActivity(intent);
            }
            catch (System.Exception e)
            {
                Utils.DebugPrint("Failed to launch web browser: " + e);
            }

        }
        /// <summary>
        /// Returns true only when the package is installed and enabled. GetPackageInfo throws for
        /// an unknown package, and that exception is swallowed so the method returns false.
        /// </summary>
        public override bool DeviceHasApp(string appName)
        {
            try
            {
                if (_appContext.PackageManager.GetPackageInfo(appName, 0).ApplicationInfo.Enabled)
                    return true;

            }
            catch { }
            return false;
        }

        public override bool HasInternetConnection()
        {
            return AndroidUtils.InternetIsConnected(_appContext);
        }

        /// <summary>
        /// Collects registered non-unified services that are not running, aborted, expired, or
        /// waiting for manual settings. If there are none, it returns without calling
        /// startedSomeServices. Otherwise startedSomeServices runs immediately, before any service
        /// starts, and the services are started 5 units later. That delay goes through the
        /// wake-lock scheduler when Platform.Ready is true, or through a 5000 ms Utils.Delay on a
        /// background task otherwise.
        /// </summary>
        public static async void StartServicesThatAreStopped(BroadcastReceiver receiver = null, Action startedSomeServices = null)
        {
            var stoppedServices =
                ServiceManager.RegisteredNoUnified.Where(
                    service =>
                        !(ServiceManager.IsRunning(service) || ServiceManager.IsAborted(service) ||
                          ServiceManager.IsManualSettingsNeeded(service) || ServiceManager.IsExpired(service))).ToList();

            if (!stoppedServices.Any())
                return;

            Utils.DebugPrint("Starting services that are stopped.... It seems like there is " + stoppedServices.Count +
                             " services. Starting them in 5 seconds....");

            startedSomeServices?.Invoke();

            Action toInvoke = () =>
            {
                foreach (var s in stoppedServices)
                {
                    ServiceManager.Start(s, true);
                }
            };

            if (Platform.Ready)
            {
                Platform.ScheduleAction(5, new WakeLockBalancer.ActionObject(toInvoke));
            }
            else
            {
                // When a receiver is passed, GoAsync keeps its broadcast pending after OnReceive
                // returns, and Finish is called once the awaited task returns.
                BroadcastReceiver.PendingResult pendingIntent = null;
                if (receiver != null)
                    pendingIntent = receiver.GoAsync();

                await Task.Factory.StartNew(async () =>
                {
                    await Utils.Delay(5000); 
                    toInvoke();
                });

                if (pendingIntent != null)
                    pendingIntent.Finish();
            }
        }
        
        /// <summary>
        /// Returns true when it cannot tell: a missing manager, no Wi-Fi info, null cell info, or
        /// an exception. It also returns true when Wi-Fi is connected. It returns false when mobile
        /// data is not connected, or when any registered GSM, CDMA, WCDMA or LTE cell reports
        /// signal level 0, the lowest bucket of 0 to 4. Other cell types are ignored. Example:
        /// Wi-Fi down, data connected and a registered LTE cell at level 0 gives false.
        /// </summary>
        static bool ShouldConnectWithCellularReception(TelephonyManager telephony, ConnectivityManager connectivity)
        {
            try
            {
                if (connectivity == null)
                    return true;

                var wifi = connectivity.GetNetworkInfo(ConnectivityType.Wifi);
                if (wifi == null)
                    return true;

                if (wifi.IsConnected)
                    return true;

                if (telephony == null)
                    return true;

                if (telephony.DataState != DataConnectionStatus.Connected)
                    return false;

                if (telephony.AllCellInfo == null)
                    return true;

                foreach (var cellInfo in telephony.AllCellInfo.Where(x => x.IsRegistered).ToList())
                {
                    if (cellInfo is CellInfoGsm)
                    {
                        var info = (CellInfoGsm) cellInfo;
                        if (info.CellSignalStrength.Level < 1)
                            return false;
                    }
                    else if (cellInfo is CellInfoCdma)
                    {
                        var info = (CellInfoCdma) cellInfo;
                        if (info.CellSignalStrength.Level < 1)
                            return false;
                    }
                    else if (cellInfo is CellInfoWcdma)
                    {
                        var info = (CellInfoWcdma) cellInfo;
                        if (info.CellSignalStrength.Level < 1)
                            return false;
                    }
                    else if (cellInfo is CellInfoLte)
                    {
                        var info = (CellInfoLte) cellInfo;
                        if (info.CellSignalStrength.Level < 1)
                            return false;
                    }
                }

                return true;
            }
            catch (System.Exception e)
            {
                Utils.DebugPrint("Failed to determine if we should connect or not with cellular reception: " + e);
                return true;
            }
        }

        /// <summary>
        /// Without backoff, or below API 17 where AllCellInfo is unavailable, a connection is
        /// always attempted. Otherwise the decision is ShouldConnectWithCellularReception's answer
        /// for the current system managers.
        /// </summary>
        public override bool ShouldAttemptInternetConnection()
        {
            if (!_lowReceptionBackoff)
            {
                return true;
            }

            if ((int)Build.VERSION.SdkInt < 17)
            {
                return true;
            }

            return ShouldConnectWithCellularReception(
                (TelephonyManager)_appContext.GetSystemService(Context.TelephonyService),
                (ConnectivityManager)_appContext.GetSystemService(Context.ConnectivityService));
        }

        /// <summary>
        /// A single static instance subscribes to signal-strength changes. On every fifth change it
        /// checks reception and, when connecting is allowed, starts the stopped services.
        /// </summary>
        private class CellularListener : PhoneStateListener
        {
            private readonly TelephonyManager _telephony;
            private readonly ConnectivityManager _connectivity;
            private uint _count;
            private static CellularListener _listener;

            /// <summary>
            /// Any exception from the constructor is swallowed, leaving _listener null so a later
            /// call can try again.
            /// </summary>
            public static void Initialize(Context c)
            {
                if (_listener == null)
                {
                    try
                    {
                        _listener = new CellularListener(c);
                    }
                    catch
                    {

                    }
                }
            }

            /// <summary>
            /// The branches run in order. With no TelephonyManager nothing happens. With backoff
            /// off, the existing listener is unsubscribed by listening for None. Below API 17
            /// nothing happens. Otherwise the listener is created if needed and subscribed to
            /// SignalStrengths. Listen replaces the listener's previous event mask, so repeated
            /// Start calls do not stack subscriptions.
            /// </summary>
            public static void Start(Context c)
            {
                TelephonyManager telephonyManager = (TelephonyManager) c.GetSystemService(Context.TelephonyService);
                if (telephonyManager == null)
                {
                    return;
                }

                if (!LowReceptionBackoff)
                {
                    if (_listener != null)
                    {
                        telephonyManager.Listen(_listener, PhoneStateListenerFlags.None);
                    }
                    return;
                }

                if ((int) Build.VERSION.SdkInt < 17)
                    return;

                if (_listener == null)
                    Initialize(c);

                telephonyManager.Listen(_listener, PhoneStateListenerFlags.SignalStrengths);
            }

            public CellularListener(Context c)
            {
                _telephony = (TelephonyManager)c.GetSystemService(Context.TelephonyService);
                _connectivity = (ConnectivityManager)c.GetSystemService(Context.ConnectivityService);
            }

            public override void OnSignalStrengthsChanged(SignalStrength signalStrength)
            {
                // Pre-increment means the first check runs on the 5th callback, then on the 10th,
                // 15th and so on. Callbacks 1 to 4 do nothing.
                if ((++_count % 5) == 0)
                {
                    if (ShouldConnectWithCellularReception(_telephony, _connectivity))
                    {
                        StartServicesThatAreStopped(null,
                            () =>
                            {
                                // This callback runs only when StartServicesThatAreStopped found
                                // at least one stopped service. It records the current unix time
                                // as the backoff timer's last update.
                                ConnectBackoffTimer.LastUpdated = Framework.Time.GetNowUnixTimestamp();
                            });
                    }
                }
            }
        }

        #region Mimetype
        public override string GetMimeTypeFromPath(string path)
        {
            return MediaUtils.GetMimeTypeFromPath(path);
        }

        public override string GetExtensionFromMimeType(string mimeType)
        {
            return MediaUtils.GetExtensionFromMimeType(mimeType);
        }

        #endregion
        public override byte[] GenerateJpegBytes(byte[] bytes, int toWidth, int toHeight, int quality = 100)
        {
            return MediaUtils.GenerateJpegBytes(bytes, toWidth, toHeight, quality);
        }

        public override Task<byte[]> GenerateLocationThumbnail(double longitude, double latitude)
        {
            return MediaUtils.GetLocationBubbleThumbnailAsync(longitude, latitude, _appContext);
        }

        /// <summary>
        /// Asks the platform for a MicroKind thumbnail of the video and returns null if none could
        /// be made. Otherwise the frame is encoded as JPEG at quality 100, and the bitmap is
        /// recycled after encoding to free its pixel memory.
        /// </summary>
        public override byte[] GenerateVideoThumbnail(string videoPath)
        {
            Bitmap bmp = global::Android.Media.ThumbnailUtils.CreateVideoThumbnail(videoPath, ThumbnailKind.MicroKind);
            if (bmp == null)
                return null;

            byte[] ret;
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
                ret = ms.ToArray();
            }

            bmp.Recycle();
            return ret;
        }

        /// <summary>
        /// Shuffles the participants by sorting on random GUIDs and requests thumbnails for up to
        /// three of them. In the combined bitmap the first becomes the big image and the others the
        /// two small ones. A slot counts as done when its callback fires, when its request throws,
        /// or when there is no participant for it. result runs once all three flags are set.
        /// Example: with two participants and synchronous callbacks, the third flag is set last and
        /// triggers the single call to result.
        /// </summary>
        public override void CreatePartyBitmap(Service service, string name, IPartyThumbnail thumbnail,
            List<Tuple<string, string>> participants, Action<PrilafenThumbnail> result)
        {
            // With null or no participants, result gets null synchronously, and no thumbnails are
            // requested.
            if (participants == null || !participants.Any())
            {
                result(null);
                return;
            }

            participants = participants.OrderBy(emp => Guid.NewGuid()).ToList();

            PrilafenThumbnail firstImage = null, secondImage = null, thirdImage = null;
            string firstName = null, secondName = null, thirdName = null;

            bool firstImageFetched = false, secondImageFetched = false, thirdImageFetched = false;

            Action pushIfAllFetched = () =>
            {
                if (firstImageFetched & secondImageFetched & thirdImageFetched)
                {
                    result(CreatePartyBitmap(service, name, firstImage, firstName, secondImage, secondName, thirdImage,
                        thirdName));
                }
            };

            var part = participants.ToList();
            if (part.Count > 0)
            {
                firstName = part[0].Item2;
                try
                {
                    thumbnail.GetParticipantThumbnail(part[0].Item1, result2 =>
                    {
                        firstImageFetched = true;
                        firstImage = result2;
                        pushIfAllFetched();
                    });
                }
                catch
                {
                    firstImageFetched = true;
                    pushIfAllFetched();
                }
            }
            else
            {
                firstImageFetched = true;
                pushIfAllFetched();
            }

            if (part.Count > 1)
            {
                secondName = part[1].Item2;
                try
                {
                    thumbnail.GetParticipantThumbnail(part[1].Item1, result2 =>
                    {
                        secondImageFetched = true;
                        secondImage = result2;
                        pushIfAllFetched();
                    });
                }
                catch
                {
                    secondImageFetched = true;
                    pushIfAllFetched();
                }
            }
            else
            {
                secondImageFetched = true;
                pushIfAllFetched();
            }

            if (part.Count > 2)
            {
                thirdName = part[2].Item2;
                try
                {
                    thumbnail.GetParticipantThumbnail(part[2].Item1, result2 =>
                    {
                        thirdImageFetched = true;
                        thirdImage = result2;
                        pushIfAllFetched();
                    });
                }
                catch
                {
                    thirdImageFetched = true;
                    pushIfAllFetched();
                }
            }
            else
            {
                thirdImageFetched = true;
                pushIfAllFetched();
            }
        }

        /// <summary>
        /// Takes the first three already-loaded thumbnails in list order, with no shuffle. Missing
        /// slots stay null. A null participants list throws at Count.
        /// </summary>
        public override PrilafenThumbnail CreatePartyBitmap(Service service, string name, List<Tuple<PrilafenThumbnail, string>> participants)
        {
            PrilafenThumbnail firstImage = null, secondImage = null, thirdImage = null;
            string firstName = null, secondName = null, thirdName = null;

            if (participants.Count > 0)
            {
                firstImage = participants[0].Item1;
                firstName = participants[0].Item2;
            }
            if (participants.Count > 1)
            {
                secondImage = participants[1].Item1;
                secondName = participants[1].Item2;
            }
            if (participants.Count > 2)
            {
                thirdImage = participants[2].Item1;
                thirdName = participants[2].Item2;
            }

            return Platform.CreatePartyBitmap(service, name, firstImage, firstName, secondImage, secondName, thirdImage, thirdName);
        }

        /// <summary>
        /// Same as the overload above, except each Item1 string is wrapped in a new
        /// PrilafenThumbnail first.
        /// </summary>
        public override PrilafenThumbnail CreatePartyBitmap(Service service, string name, List<Tuple<string, string>> participants)
        {
            PrilafenThumbnail firstImage = null, secondImage = null, thirdImage = null;
            string firstName = null, secondName = null, thirdName = null;

            if (participants.Count > 0)
            {
                firstImage = new PrilafenThumbnail(participants[0].Item1);
                firstName = participants[0].Item2;
            }
            if (participants.Count > 1)
            {
                secondImage = new PrilafenThumbnail(participants[1].Item1);
                secondName = participants[1].Item2;
            }
            if (participants.Count > 2)
            {
                thirdImage = new PrilafenThumbnail(participants[2].Item1);
                thirdName = participants[2].Item2;
            }

            return Platform.CreatePartyBitmap(service, name, firstImage, firstName, secondImage, secondName, thirdImage, thirdName);
        }

        /// <summary>
        /// Every CreatePartyBitmap path ends here, where the composition is done by MediaUtils with
        /// the application context.
        /// </summary>
        public override PrilafenThumbnail CreatePartyBitmap(Service service, string name, PrilafenThumbnail big, string bigName, PrilafenThumbnail small1, string small1Name,
        PrilafenThumbnail small2, string small2Name)
        {
            return MediaUtils.CreatePartyBitmap(service, name, big, bigName, small1, small1Name, small2, small2Name, _appContext);
        }

        /// <summary>
        /// Only Back, Delete and Emoji map to drawables, each returned as PNG bytes. Any other
        /// IconType yields null.
        /// </summary>
        public override byte[] GetIcon(IconType iconType)
        {
            switch (iconType)
            {
                case IconType.Back:
                    {
                        return FetchBitmapBytes(Resource.Drawable.arrow_back);
                    }
                case IconType.Delete:
                    {
                        return FetchBitmapBytes(Resource.Drawable.admin_trash);
                    }
                case IconType.Emoji:
                    {
                        return FetchBitmapBytes(Resource.Drawable.smiley);
                    }
            }
            return null;
        }

        /// <summary>
        /// Decodes the drawable resource to a bitmap and encodes it as PNG. PNG is lossless, so the
        /// quality value 100 has no effect. Both the bitmap and the stream are disposed by the
        /// using blocks.
        /// </summary>
        private byte[] FetchBitmapBytes(int resource)
        {
            using (var bmp = BitmapFactory.DecodeResource(_appContext.Resources, resource))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Compress(Bitmap.CompressFormat.Png, 100, ms);
                    return ms.ToArray();
                }
            }
        }
        /// <summary>
        /// Converts the Java default locale to a .NET culture name, for example "en_US" to "en-US".
        /// Serbian for Serbia and for Bosnia is mapped to the Cyrillic-script tags. A name that
        /// CultureInfo rejects falls back to "en-US". The result is cached in _currentLocale.
        /// </summary>
        public override string GetCurrentLocale()
        {
            if (_currentLocale != null)
                return _currentLocale;


            string currentUiCultureStr = Java.Util.Locale.Default.ToString().Replace("_", "-");
            if (currentUiCultureStr == "sr-RS")
                currentUiCultureStr = "sr-Cyrl-RS";
            else if (currentUiCultureStr == "sr-BA")
                currentUiCultureStr = "sr-Cyrl-BA";


            try
            {
                // The CultureInfo is built only to check that .NET accepts the name, and the
                // object itself is discarded.
                CultureInfo curCulture = new CultureInfo(currentUiCultureStr);
            }
            catch
            {
                currentUiCultureStr = "en-US";
            }

            _currentLocale = currentUiCultureStr;
            return currentUiCultureStr; 
        }
        #region Contact cards
        /// <summary>
        /// GivenName fills both the given name and the display name. Each phone keeps its number
        /// and its work and home flags. The card is written as text into a MemoryStream, and any
        /// failure while writing returns null.
        /// </summary>
        public override byte[] GenerateBytesFromContactCard(ContactCard contactCard)
        {
            var vCard = new vCard();
            vCard.GivenName = contactCard.GivenName;
            vCard.FamilyName = contactCard.FamilyName;
            vCard.DisplayName = contactCard.GivenName;

            foreach (var phone in contactCard.Phones)
            {
                vCardPhone toAdd = new vCardPhone();
                toAdd.FullNumber = phone.Number;
                toAdd.IsWork = phone.IsWork;
                toAdd.IsHome = phone.IsHome;

                vCard.Phones.Add(toAdd);
            }

            vCardStandardWriter w = new vCardStandardWriter();
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (StreamWriter writer = new StreamWriter(memoryStream))
                    {
                        w.Write(vCard, writer);
                        // StreamWriter buffers its output, so without Flush the MemoryStream could
                        // still be empty or incomplete when ToArray runs.
                        writer.Flush();
                        return memoryStream.ToArray();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Utils.DebugPrint("Error in generating vcard bytes " + ex);
                return null;
            }
        }

        /// <summary>
        /// Reads a single vCard and copies its given name, family name and phones, including the
        /// work and home flags, into a ContactCard. Null is returned when the reader yields nothing
        /// or throws. A null byte array throws from the MemoryStream constructor, which sits
        /// outside the try.
        /// </summary>
        public override ContactCard GenerateContactCardFromBytes(byte[] contactCardBytes)
        {
            vCardStandardReader r = new vCardStandardReader();

            using (MemoryStream memoryStream = new MemoryStream(contactCardBytes))
            {
                using (StreamReader reader = new StreamReader(memoryStream))
                {
                    try
                    {
                        var vCardObject = r.Read(reader);
                        if (vCardObject != null)
                        {
                            ContactCard contactCard = new ContactCard();
                            contactCard.GivenName = vCardObject.GivenName;
                            contactCard.FamilyName = vCardObject.FamilyName;
                            foreach (var phone in vCardObject.Phones)
                            {
                                contactCard.Phones.Add(new ContactCard.ContactCardPhone
                                {
                                    IsHome = phone.IsHome,
                                    IsWork = phone.IsWork,
                                    Number = phone.FullNumber,
                                });
                            }
                            return contactCard;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Utils.DebugPrint("Exception is decoding vcard object " + ex);
                    }
                }
            }

            return null;
        }
        #endregion

        #region Sharing UI flow
        public override BubbleGroup GetCurrentBubbleGroupOnUI()
        {
            return CurrentConversationSetting.LoadSaved();
        }

        /// <summary>
        /// A null group returns false without saving. The group is saved as current before the
        /// activity check, so even a false return because no Prilafen instance exists leaves the
        /// saved setting changed. True means the work was posted to the UI thread, not that it
        /// succeeded. The conversation loads only if the activity is on top and a Conversation is
        /// found, and errors there are swallowed.
        /// </summary>
        public override bool SwitchCurrentBubbleGroupOnUI(BubbleGroup group)
        {
            if (group == null)
                return false;

            CurrentConversationSetting.SaveSaved(group);
            Prilafen prilafen = PrilafenInstance.Prilafen;
            if (prilafen == null)
                return false;

            try
            {
                prilafen.RunOnUiThread(() =>
                {
                    try
                    {
                        if (prilafen.IsOnTop)
                        {
                            Conversation c = Conversation.Fetch(prilafen);
                            if (c != null)
                            {
                                c.ConversationLoad(group, false, true, false);
                            }
                        }
                        
                    }
                    catch (System.Exception)
                    {
                    }

                });

                return true;
            }
            catch (System.Exception)
            {

            }

            return false;
        }
        /// <summary>
        /// Deletion prefers the Conversations UI, on the UI thread, so the screen updates as well.
        /// Each group is deleted directly through BubbleGroupFactory when there is no activity
        /// instance, no Conversations view, or when an exception is thrown while posting the work
        /// or inside it.
        /// </summary>
        public override void DeleteBubbleGroup(BubbleGroup[] bubbleGroups)
        {
            if (bubbleGroups == null)
            {
                return;
            }
            var prilafen = PrilafenInstance.Prilafen;
            if (prilafen != null)
            {
                try
                {
                    prilafen.RunOnUiThread(() =>
                    {
                        try
                        {
                            Conversations c = Conversations.Fetch(prilafen);
                            if (c != null)
                            {
                                c.DeleteBubbleGroup(new List<BubbleGroup>(bubbleGroups));
                            }
                            else
                            {
                                foreach (var bubbleGroup in bubbleGroups)
                                {
                                    BubbleGroupFactory.Delete(bubbleGroup);
                                }
                            }
                        }
                        catch
                        {
                            foreach (var bubbleGroup in bubbleGroups)
                            {
                                BubbleGroupFactory.Delete(bubbleGroup);
                            }
                        }
                    });
                }
                catch
                {
                    foreach (var bubbleGroup in bubbleGroups)
                    {
                        BubbleGroupFactory.Delete(bubbleGroup);
                    }
                }
            }
            else
            {
                foreach (var bubbleGroup in bubbleGroups)
                {
                    BubbleGroupFactory.Delete(bubbleGroup);
                }
            }
        }

        #region Conversation export
        /// <summary>
        /// Please call IDspose on the stream!
        /// </summary>
        public override Stream GetConversationExportAssetsArchiveStream()
        {
            // The whole asset is copied into memory so the asset stream can be closed before
            // returning. The caller owns the returned MemoryStream.
            MemoryStream ms = new MemoryStream();
            using (var s = _appContext.Assets.Open("ConversationExport.zip"))
            {
                s.CopyTo(ms);
            }

            return ms;
        }

        #endregion

        /// <summary>
        /// Sends ACTION_SEND with the parsed URI as EXTRA_STREAM and the given MIME type, without a
        /// chooser. A failure to start the activity is logged.
        /// </summary>
        public override void ShareContent(string mimeType, string uri)
        {
            try
            {
                Intent intent = new Intent();
                intent.AddFlags(ActivityFlags.NewTask);
                intent.SetAction(Intent.ActionSend);
                intent.PutExtra(Intent.ExtraStream, global::Android.Net.Uri.Parse(uri));
                intent.SetType(mimeType);
                _appContext.StartActivity(intent);
            }
            catch (System.Exception e)
            {
                Utils.DebugPrint("Failed to share content: " + e);
            }
        }

        public override void OpenApp(string appName)
        {
            try
            {
                // GetLaunchIntentForPackage returns null when the package is missing or has no
                // launcher activity. The next line then throws, and the catch logs the failure.
                var intent = _appContext.PackageManager.GetLaunchIntentForPackage(appName);

                // Create a new task for the new app
                intent.AddCategory(Intent.CategoryLauncher);
                intent.AddFlags(ActivityFlags.NewTask);
                _appContext.StartActivity(intent);
            }
            catch (System.Exception e)
            {
                Utils.DebugPrint("Failed to share content: " + e);
            }
        }

        public override void OpenAppSettings(string appName)
        {
            try
            {
                // Opens the system details page for the given package. If starting it throws, the
                // general application list opens instead; that fallback is not wrapped in a try,
                // so a failure there propagates to the caller.
                Intent intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS");
                intent.SetData(global::Android.Net.Uri.Parse("package:" + appName));
                intent.AddFlags(ActivityFlags.NewTask);
                _appContext.StartActivity(intent);
            }
            catch
            {
                Intent intent = new Intent("android.settings.MANAGE_APPLICATIONS_SETTINGS");
                intent.AddFlags(ActivityFlags.NewTask);
                _appContext.StartActivity(intent);
            }

        }
        #endregion
    }

}

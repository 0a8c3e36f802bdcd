using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// Schedules actions that must run while the device sleeps. Each wake lock asks to run
    /// Interval seconds from the time it is scheduled, give or take Tolerance seconds; the
    /// platform's balancer (IWakeLockBalancer) groups locks whose windows overlap so the device
    /// wakes as rarely as possible.
    /// </summary>
    public class WakeLockBalancer
    {
        private readonly IWakeLockBalancer _balancer;

        public WakeLockBalancer(IWakeLockBalancer balancer)
        {
            _balancer = balancer;
        }

        /// <summary>
        /// The lock's window is set from the current time before the platform places it, so a
        /// lock scheduled again later never carries a window that has already passed.
        /// </summary>
        public void ScheduleWakeLock(WakeLock wakeLock)
        {
            wakeLock.Update();
            _balancer.ScheduleWakeLock(wakeLock);
        }

        public void RemoveWakeLock(WakeLock wakeLock)
        {
            _balancer.RemoveWakeLock(wakeLock);
        }

        public bool ShouldRebalanceWakeLocks()
        {
            return _balancer.ShouldRebalanceWakeLocks();
        }

        public void ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediately()
        {
            _balancer.ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediately();
        }

        /// <summary>
        /// The platform's placement of wake locks onto device alarms.
        /// </summary>
        public interface IWakeLockBalancer
        {
            void ScheduleWakeLock(WakeLock wakeLock);

            void RemoveWakeLock(WakeLock wakeLock);

            bool ShouldRebalanceWakeLocks();

            void ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediately();
        }

        public class ActionObject
        {
            /// <summary>
            /// UiThread runs the action on the thread that fires the alarm; ThreadWithWakeLock
            /// runs it on a worker thread while a wake lock is held. Ui and TaskWithWakeLock are
            /// the same two values under the names the platform balancer uses.
            /// </summary>
            public enum ExecuteType
            {
                UiThread,
                ThreadWithWakeLock,
                Ui = UiThread,
                TaskWithWakeLock = ThreadWithWakeLock,
            }

            public Action Action { get; private set; }

            public ExecuteType Execute { get; private set; }

            public ActionObject(Action action, ExecuteType execute = ExecuteType.ThreadWithWakeLock)
            {
                Action = action;
                Execute = execute;
            }
        }

        public class ActionParamObject<T>
        {
            public Action<T> Action { get; private set; }

            public ActionObject.ExecuteType Execute { get; private set; }

            public ActionParamObject(Action<T> action, ActionObject.ExecuteType execute = ActionObject.ExecuteType.ThreadWithWakeLock)
            {
                Action = action;
                Execute = execute;
            }
        }

        public abstract class WakeLock
        {
            /// <summary>
            /// Seconds from scheduling to execution.
            /// </summary>
            public int Interval { get; private set; }

            /// <summary>
            /// Seconds the execution may move either way so it can share a wake-up with others.
            /// </summary>
            public int Tolerance { get; private set; }

            public ActionObject Action { get; private set; }

            /// <summary>
            /// A reoccurring lock is scheduled again after each execution.
            /// </summary>
            public bool Reoccurring { get; private set; }

            /// <summary>
            /// Earliest and Latest bound the execution window, in Unix seconds.
            /// </summary>
            public long Earliest { get; private set; }

            public long Latest { get; private set; }

            /// <summary>
            /// Unix seconds of the last execution, 0 before the first.
            /// </summary>
            public long LastExecution { get; set; }

            protected WakeLock(ActionObject action, int interval, int tolerance, bool reoccurring)
            {
                Action = action;
                Interval = interval;
                Tolerance = tolerance;
                Reoccurring = reoccurring;
                Update();
            }

            /// <summary>
            /// Sets the window around now + Interval, e.g. interval 240 and tolerance 60 scheduled
            /// at 1000 give 1180..1300.
            /// </summary>
            public void Update()
            {
                var now = Time.GetNowUnixTimestamp();
                Earliest = now + Interval - Tolerance;
                Latest = now + Interval + Tolerance;
            }
        }

        /// <summary>
        /// Runs once, exactly Interval seconds after it is scheduled.
        /// </summary>
        public class CruelWakeLock : WakeLock
        {
            public CruelWakeLock(ActionObject action, int interval)
                : base(action, interval, 0, false)
            {
            }
        }

        /// <summary>
        /// Runs every Interval seconds, give or take Tolerance, e.g. a service's keep-alive.
        /// </summary>
        public class GracefulWakeLock : WakeLock
        {
            public GracefulWakeLock(ActionObject action, int interval, int tolerance)
                : base(action, interval, tolerance, true)
            {
            }
        }
    }
}

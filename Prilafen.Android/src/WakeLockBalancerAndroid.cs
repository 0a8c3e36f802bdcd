/*
 * Batches wake locks into slots so that locks whose time windows overlap fire from one shared
 * timer callback. Actual timers come from the scheduleAction and removeAction delegates given to
 * the constructor, and each slot calls them whenever its time changes or it becomes empty.
 * ScheduleWakeLock drops any earlier placement of the lock. It then tries to join an existing slot
 * inside the lock's window or to move a slot's time, falling back to a new slot at the window's
 * midpoint. A fired slot removes itself, runs its locks' actions and schedules its recurring locks
 * again through the same path. Every read and write of the slot list happens under one lock
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Prilafen.Framework;
using static Prilafen.Framework.WakeLockBalancer;
using WakeLock = Prilafen.Framework.WakeLockBalancer.WakeLock;

namespace Prilafen.Android
{
    public class WakeLockBalancerAndroid : IWakeLockBalancer
    {
        /// <summary>
        /// _scheduleAction receives a time and the callback to run then, and _removeAction receives
        /// that same callback to cancel it. Each slot passes one stored delegate to both, so a
        /// cancellation names exactly what was scheduled.
        /// </summary>
        private readonly Action<long, Action> _scheduleAction;
        private readonly Action<Action> _removeAction;

        private readonly object _lock = new object();

        /// <summary>
        /// Slots stay in insertion order, and the placement methods take the first fitting slot in
        /// that order.
        /// </summary>
        private readonly List<Slot> _slots = new List<Slot>();

        /// <summary>
        /// Two locks count as equal when either interval lies within the other's interval plus or
        /// minus its tolerance, e.g. 240±60 matches 300 but not 301. This is not transitive and the
        /// hash is the same for every lock, so GroupBy always falls back to this comparison.
        /// </summary>
        private class WakeLockComparer : IEqualityComparer<WakeLock>
        {
            public bool Equals(WakeLock x, WakeLock y)
            {
                if ((x.Interval - x.Tolerance <= y.Interval && x.Interval + x.Tolerance >= y.Interval)
                    || (y.Interval - y.Tolerance <= x.Interval && y.Interval + y.Tolerance >= x.Interval))
                {
                    return true;
                }

                return false;
            }

            public int GetHashCode(WakeLock p)
            {
                return 0;
            }
        }

        /// <summary>
        /// A single timer shared by its locks. The callback delegate is created once in the
        /// constructor, and that same instance is always the one scheduled and cancelled.
        /// </summary>
        private class Slot
        {
            private long _time;

            private readonly Action<long, Action> _scheduleAction;
            private readonly Action<Slot> _wakeLockExceuted;
            private readonly Action _scheduledAction;
            private readonly Action<Action> _removeAction;

            public List<WakeLock> WakeLocks { get; private set; }

            /// <summary>
            /// Setting Time cancels the pending callback before scheduling it at the new time, so a
            /// moved slot does not also fire at its old time; assigning an unchanged value still
            /// reschedules.
            /// </summary>
            public long Time
            {
                get => _time;
                set
                {
                    _time = value;
                    _removeAction.Invoke(_scheduledAction);
                    _scheduleAction.Invoke(_time, _scheduledAction);
                }
            }

            /// <summary>
            /// Time is assigned last because its setter calls _removeAction and _scheduleAction
            /// with _scheduledAction, all of which must already be set.
            /// </summary>
            public Slot(Action<Slot> wakeLockExecuted, Action<long, Action> scheduleAction, Action<Action> removeAction, long time, WakeLock wakeLock)
            {
                WakeLocks = new List<WakeLock>();
                AddWakeLock(wakeLock);
                _wakeLockExceuted = wakeLockExecuted;
                _scheduledAction = () =>
                {
                    _wakeLockExceuted.Invoke(this);
                };
                _removeAction = removeAction;
                _scheduleAction = scheduleAction;
                Time = time;
            }

            /// <summary>
            /// Cancels the pending timer and then runs the callback synchronously on the calling
            /// thread, so the slot does not fire again at its scheduled time.
            /// </summary>
            public void ExecuteSlotImmediately()
            {
                _removeAction.Invoke(_scheduledAction);
                _scheduledAction.Invoke();
            }

            public void AddWakeLock(WakeLock wakeLock)
            {
                WakeLocks.Add(wakeLock);
            }

            /// <summary>
            /// An emptied slot only has its timer cancelled here; taking it out of the balancer's
            /// list is left to the caller.
            /// </summary>
            public void RemoveWakeLock(WakeLock wakeLock)
            {
                WakeLocks.Remove(wakeLock);
                if (!WakeLocks.Any())
                {
                    _removeAction.Invoke(_scheduledAction);
                }
            }
        }

        public WakeLockBalancerAndroid(Action<long, Action> scheduleAction, Action<Action> removeAction)
        {
            _scheduleAction = scheduleAction;
            _removeAction = removeAction;
        }

        /// <summary>
        /// The public entry point always passes force as false, so the four-minute skip rule below
        /// can apply.
        /// </summary>
        public void ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediately()
        {
            ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediatelyInternal(false);
        }

        internal void ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediatelyInternal(bool force)
        {
            Utils.DebugPrint($"Executing all old wake locks and all graceful wake locks immediately.");

            List<Slot> slots;

            // Copy current slots as Execute may change the original slots.
            lock (_lock)
            {
                slots = _slots.ToList();
            }

            var time = Time.GetNowUnixTimestamp();

            // Execute all closest, and closest to last execution.
            foreach (var slot in slots)
            {
                // If this is a very old slot that will always execute we will execute it immediately without caring about its WakeLocks.
                if (slot.Time <= time)
                {
                    // An overdue slot runs with all its locks, whatever their type.
                    Utils.DebugPrint("Executing slot that was never executed.");
                    slot.ExecuteSlotImmediately();
                }
                else
                {
                    // This is here as many parts of the code depends on Graceful WakeLocks never being skipped. If they are completely irrelevant then we may skip them.
                    var gracefulWakeLocks = slot.WakeLocks.Where(x => x is GracefulWakeLock).ToList();

                    // A slot that is not yet due runs early only when it holds at least one
                    // graceful lock; a slot with only other lock types waits for its timer.
                    if (gracefulWakeLocks.Count > 0)
                    {
                        // With force true this check is bypassed, and every future slot holding a
                        // graceful lock runs.
                        var skipGracefulWakeLocksBecauseContainOnlyTwoMinutesScanGracefulWakeLocks = false;
                        // Presumes its only four minute graceful wake locks (this code will break if either interval or tolerance is changed).
                        if (!force)
                        {
                            // A skip needs every graceful lock to be 240 with tolerance 60 and the
                            // earliest LastExecution to lie in (now−60, now]. With now at 1000, a
                            // smallest LastExecution of 950 skips the slot, while 940 or 1001 lets
                            // it run.
                            var allEquals = gracefulWakeLocks.Count(x => x.Interval == 240 /* 4 * 60 */ && x.Tolerance == 60) == gracefulWakeLocks.Count;
                            var smallestExecutionTime = gracefulWakeLocks.Min(x => x.LastExecution);

                            Utils.DebugPrint("AllEqual4Minutes: " + allEquals + " | Smallest tolerance: " + 60 + "s | SmallestExecutionTime: " + smallestExecutionTime + "s | CurrentTime: " + time + "s");

                            if (allEquals && smallestExecutionTime <= time && (time - 60) < smallestExecutionTime)
                            {
                                skipGracefulWakeLocksBecauseContainOnlyTwoMinutesScanGracefulWakeLocks = true;
                                Utils.DebugPrint("Skipping executing slot as it has been fired within the smallest wake lock tolerance of " + 60 + "s.");
                            }
                        }

                        if (!skipGracefulWakeLocksBecauseContainOnlyTwoMinutesScanGracefulWakeLocks)
                        {
                            // Atleast contain one graceful wake lock.
                            Utils.DebugPrint("Executing slot that contains atleast one graceful wakelock.");
                            slot.ExecuteSlotImmediately();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects graceful locks from all slots and groups them with the tolerance comparer. It
        /// returns true as soon as a group of two or more contains a lock that is alone in its
        /// slot, since that lock could share another timer. Other lock types are ignored.
        /// </summary>
        public bool ShouldRebalanceWakeLocks()
        {
            lock (_lock)
            {
                // Do this only for graceful wake locks.
                var allGracefulWakeLocks = new List<WakeLock>();

                foreach (var slot in _slots)
                {
                    allGracefulWakeLocks.AddRange(slot.WakeLocks.OfType<GracefulWakeLock>());
                }

                // Go through all groups and see
                foreach (var group in allGracefulWakeLocks.GroupBy(x => x, new WakeLockComparer()))
                {
                    if (group.Count() > 1)
                    {
                        foreach (var wakeLock in group)
                        {
                            // If this graceful WakeLock is the only WakeLock in one of my Slots, then there is a chance it can be relocated.
                            // Only do this if it has to be relocated
                            foreach (var slot in _slots.Where(b => b.WakeLocks.Count == 1 && b.WakeLocks.First() == wakeLock))
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Takes the lock out of every slot holding it, matching with ==, and removes any slot it
        /// leaves empty. The loops run over copies because both the slot list and each slot's lock
        /// list change inside them.
        /// </summary>
        private bool RemoveWakeLockIfPossible(WakeLock newWakeLock)
        {
            var wasRemoved = false;
            // Remove wake lock if it exists in any slot.
            foreach (var slot in _slots.ToList())
            {
                foreach (var oldWakeLock in slot.WakeLocks.ToList())
                {
                    wasRemoved = true;
                    if (oldWakeLock == newWakeLock)
                    {
                        slot.RemoveWakeLock(oldWakeLock);

                        if (!slot.WakeLocks.Any())
                        {
                            _slots.Remove(slot);
                        }
                    }
                }
            }

            return wasRemoved;
        }

        /// <summary>
        /// Joins the first slot whose time lies within the new lock's Earliest..Latest window,
        /// leaving that slot's time unchanged. For example, with a window of 100..160 and slots at
        /// 90 then 150, the lock joins the slot at 150. The method returns false when there are no
        /// slots or none fits.
        /// </summary>
        private bool AddToSlotWakeLocks(WakeLock newWakeLock)
        {
            // Add alarm to new slot.
            if (!_slots.Any())
            {
                return false;
            }

            var slots = _slots.Where(x =>
                    newWakeLock.Earliest <= x.Time &&
                    !(newWakeLock.Latest < x.Time)
            ).ToList();

            if (!slots.Any())
            {
                return false;
            }

            var slot = slots.First();

            slot.AddWakeLock(newWakeLock);

            return true;
        }

        /// <summary>
        /// Picks which placement strategy runs first. It returns false, so moving a slot is tried
        /// first, only when a slot already inside the new window holds a graceful lock with a
        /// shorter interval. A fitting slot holding a 240 graceful lock gives false for a new
        /// interval of 600. With no slots or no fitting slot it returns true; AddToSlotWakeLocks
        /// then fails and ChangeSlotTime is tried next.
        /// </summary>
        private bool ShouldAddWakeLockToSlotFirst(WakeLock newWakeLock)
        {
            // Add alarm to new slot.
            if (!_slots.Any())
            {
                return true;
            }

            var slots = _slots.Where(x =>
                newWakeLock.Earliest <= x.Time &&
                !(newWakeLock.Latest < x.Time)
            ).ToList();

            if (!slots.Any())
            {
                return true;
            }

            foreach (var slot in slots)
            {
                foreach (var oldGracefulWakelock in slot.WakeLocks.OfType<GracefulWakeLock>())
                {
                    if (oldGracefulWakelock.Interval < newWakeLock.Interval)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Midpoint of the window, truncated by long division: Earliest 100 and Latest 161 give
        /// 130.
        /// </summary>
        private static long GetTime(WakeLock newWakeLock)
        {
            return (newWakeLock.Earliest + newWakeLock.Latest) / 2;
        }

        /// <summary>
        /// Tries each slot in list order to retime it to the new lock's midpoint so the new lock
        /// can join it. The method returns false when no slot can be adjusted.
        /// </summary>
        private bool ChangeSlotTime(WakeLock newWakeLock)
        {
            if (!_slots.Any())
            {
                return false;
            }

            var simulatedTime = GetTime(newWakeLock);

            foreach (var slot in _slots.ToList())
            {
                // These locks have windows that still contain the simulated time; when all of a
                // slot's locks qualify, the slot simply moves.
                var possibleWakeLocksInSlot = slot.WakeLocks.Where(x => x.Earliest <= simulatedTime && !(x.Latest < simulatedTime)).ToList();
                if (possibleWakeLocksInSlot.Count == slot.WakeLocks.Count)
                {
                    // We may add this WakeLock in this slot :-)
                    slot.Time = simulatedTime;
                    slot.AddWakeLock(newWakeLock);

                    return true;
                }

                // Each lock that cannot stay needs a different slot whose current time already
                // lies inside its window; those other slots are never retimed.
                var notPossibleWakeLocks = slot.WakeLocks.Except(possibleWakeLocksInSlot).ToList();

                var otherSlots = new List<Tuple<Slot, WakeLock>>();
                foreach (var notPossibleWakeLock in notPossibleWakeLocks)
                {
                    var others = _slots.Where(x =>
                        notPossibleWakeLock.Earliest <= x.Time &&
                        notPossibleWakeLock.Latest >= x.Time &&
                        x != slot
                    ).ToList();

                    if (others.Any())
                    {
                        var other = others.First();
                        otherSlots.Add(new Tuple<Slot, WakeLock>(other, notPossibleWakeLock));
                    }
                }

                // The slot is rewritten only when every misfit has a destination; otherwise
                // nothing changes and the next slot is tried. For example, a slot at 200 holds A
                // (150..250) and B (190..210), and the new midpoint is 240. A stays, and B moves
                // only if another slot sits between 190 and 210.
                if (otherSlots.Count == notPossibleWakeLocks.Count)
                {
                    // Rewrite slot
                    foreach (var rewriteWakeLocks in otherSlots)
                    {
                        // If every lock is a misfit, the slot briefly empties and its timer is
                        // cancelled; the Time assignment below schedules it again.
                        slot.RemoveWakeLock(rewriteWakeLocks.Item2);

                        rewriteWakeLocks.Item1.AddWakeLock(rewriteWakeLocks.Item2);
                    }
                    slot.Time = simulatedTime;
                    slot.AddWakeLock(newWakeLock);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Any slot left empty also loses its timer and is dropped from the list.
        /// </summary>
        public void RemoveWakeLock(WakeLock newWakeLock)
        {
            lock (_lock)
            {
                RemoveWakeLockIfPossible(newWakeLock);
            }
        }

        public void ScheduleWakeLock(WakeLock newWakeLock)
        {
            ScheduleWakeLockInternal(newWakeLock);
        }

        private void ScheduleWakeLockInternal(WakeLock newWakeLock)
        {
            lock (_lock)
            {
                // Removing first makes scheduling an already placed lock replace its old placement
                // instead of duplicating it.
                RemoveWakeLockIfPossible(newWakeLock);

                bool added;
                // Add WakeLock.
                if (ShouldAddWakeLockToSlotFirst(newWakeLock))
                {
                    added = AddToSlotWakeLocks(newWakeLock);

                    // Add it in a new slot
                    if (!added)
                    {
                        added = ChangeSlotTime(newWakeLock);
                    }
                }
                else
                {
                    added = ChangeSlotTime(newWakeLock);

                    if (!added)
                    {
                        added = AddToSlotWakeLocks(newWakeLock);
                    }
                }

                // When neither strategy places the lock, it gets a new slot timed at its window's
                // midpoint, with the firing callback built below.
                if (!added)
                {
                    var time = GetTime(newWakeLock);

                    _slots.Add(new Slot(slot =>
                    {
                        // The slot is removed before it runs, so a lock scheduled meanwhile gets a
                        // slot of its own, and a slot already removed runs nothing.
                        lock (_lock)
                        {
                            if (!_slots.Remove(slot))
                            {
                                return;
                            }
                        }

                        Utils.DebugPrint(">>>>>>>> DOING SLOTS.");

                        // Execute normal and graceful wake locks.
                        foreach (var wakeLock in slot.WakeLocks.Where(x => x.Action.Execute == ActionObject.ExecuteType.Ui).ToList())
                        {
                            // Ui locks run one after another on whichever thread the scheduler
                            // invokes the callback on. LastExecution is stamped before the action,
                            // so it is recorded even if the action throws.
                            wakeLock.LastExecution = Time.GetNowUnixTimestamp();

                            try
                            {
                                wakeLock.Action.Action();
                            }
                            catch (System.Exception e)
                            {
                                Utils.DebugPrint("Problem in WakeLock execute (UI) (crash prevention): " + e);
                            }
                        }

                        // TaskWithWakeLock locks run in parallel on a background task that holds
                        // one platform wake lock for the whole batch. The callback does not wait
                        // for them, so rescheduling can start before they finish.
                        System.Threading.Tasks.Task.Factory.StartNew(delegate
                        {
                            using (Platform.AquireWakeLock("WakeLock"))
                            {
                                System.Threading.Tasks.Parallel.ForEach(slot.WakeLocks.Where(x => x.Action.Execute == ActionObject.ExecuteType.TaskWithWakeLock).ToList(), delegate(WakeLock taskWithWakeLockWakeLock)
                                {
                                    taskWithWakeLockWakeLock.LastExecution = Time.GetNowUnixTimestamp();

                                    try
                                    {
                                        taskWithWakeLockWakeLock.Action.Action();
                                    }
                                    catch (System.Exception e)
                                    {
                                        Utils.DebugPrint("Problem in WakeLock execute (Task w/WL: " + e);
                                    }
                                });
                            }
                        });

                        Utils.DebugPrint(">>>>>>>> RESCHEDULING WAKE LOCKS THAT ARE REOCURRING.");

                        // Reschedule and rebalance reocurring wake locks.
                        foreach (var reocurringWakeLock in slot.WakeLocks.Where(x => x.Reoccurring).ToList())
                        {
                            // Update runs before ScheduleWakeLockInternal places the lock again,
                            // so placement uses the lock's state after the update. Re-entering
                            // _lock works here because the callback released it after removing the
                            // slot.
                            reocurringWakeLock.Update();
                            ScheduleWakeLockInternal(reocurringWakeLock);
                        }

                        Utils.DebugPrint(">>>>>>>>> FINISHED RESCHEDULING WAKE LOCKS.");
                    }, _scheduleAction, _removeAction, time, newWakeLock));
                }

                PrintSlots();
            }
        }

        /// <summary>
        /// ScheduleWakeLockInternal calls this while already holding _lock; taking it again
        /// succeeds because C# monitors are re-entrant on the same thread.
        /// </summary>
        public void PrintSlots()
        {
            lock (_lock)
            {
                var idx = 0;
                foreach (var slot in _slots)
                {
                    Console.WriteLine("Slot : " + idx++ + " Time: " + slot.Time + " WakeLocks: " + slot.WakeLocks.Count);
                }
            }
        }
    }
}

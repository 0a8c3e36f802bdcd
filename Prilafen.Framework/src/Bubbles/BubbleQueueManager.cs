using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// The two send queues. Queued: messages for a service that isn't running (and those
    /// written after them), kept in the framework's database in the order written, sent when
    /// the service starts (or Send is asked). Not queued: messages a running service has been
    /// given and not yet finished with, held while the app runs.
    /// </summary>
    public static class BubbleQueueManager
    {
        private static readonly object _lock = new object();
        private static readonly Dictionary<string, Task> _sending = new Dictionary<string, Task>();
        private static readonly List<Tuple<BubbleGroup, VisualBubble>> _notQueued = new List<Tuple<BubbleGroup, VisualBubble>>();
        private static bool _listening;

        /// <summary>
        /// Sends, in order, the queued messages of the named services that are running; one
        /// service's messages go one after another. Returns at once.
        /// </summary>
        public static void Send(string[] serviceNames)
        {
            if (serviceNames == null)
                return;

            foreach (var name in serviceNames.Where(x => x != null).Distinct())
            {
                lock (_lock)
                {
                    Task previous;
                    if (!_sending.TryGetValue(name, out previous))
                        previous = Task.CompletedTask;
                    _sending[name] = previous.ContinueWith(_ => SendQueued(name), CancellationToken.None,
                        TaskContinuationOptions.None, TaskScheduler.Default).Unwrap();
                }
            }
        }

        /// <summary>
        /// Takes the message out of the queue (it won't be sent).
        /// </summary>
        public static void PurgeBubble(string bubbleId)
        {
            BubbleGroupDatabase.Run(connection => connection.Execute("DELETE FROM Queue WHERE BubbleId = ?", bubbleId));
        }

        /// <summary>
        /// Forgets that a service is sending the message.
        /// </summary>
        public static void PurgeNotQueuedBubble(string bubbleId)
        {
            lock (_notQueued)
            {
                _notQueued.RemoveAll(x => x.Item2.ID == bubbleId);
            }
        }

        /// <summary>
        /// Marks Failed the messages the service was given and hasn't finished with.
        /// </summary>
        public static void SetNotQueuedToFailures(Service service)
        {
            List<Tuple<BubbleGroup, VisualBubble>> failures;
            lock (_notQueued)
            {
                failures = _notQueued.Where(x => x.Item2.Service == service).ToList();
                _notQueued.RemoveAll(failures.Contains);
            }

            foreach (var failure in failures)
                BubbleManager.UpdateStatus(new[] { failure.Item2 }, Bubble.BubbleStatus.Failed, failure.Item1);
            foreach (var failure in failures)
                BubbleGroupEvents.RaiseBubbleFailed(failure.Item2, failure.Item1);
        }

        /// <summary>
        /// From now on a service's queued messages go out when it starts.
        /// </summary>
        internal static void Initialize()
        {
            lock (_lock)
            {
                if (_listening)
                    return;
                ServiceEvents.Started += OnStarted;
                _listening = true;
            }
        }

        internal static bool HasQueued(Service service)
        {
            return BubbleGroupDatabase.Run(connection =>
                connection.ExecuteScalar<int>("SELECT COUNT(*) FROM Queue WHERE ServiceName = ?", service.Information.ServiceName)) > 0;
        }

        internal static void Enqueue(BubbleGroup group, VisualBubble bubble)
        {
            var row = new QueueRow { ServiceName = bubble.Service.Information.ServiceName, GroupId = group.ID, BubbleId = bubble.ID };
            BubbleGroupDatabase.Run(connection =>
            {
                connection.Execute("DELETE FROM Queue WHERE BubbleId = ?", bubble.ID);
                connection.Insert(row);
            });
        }

        internal static void AddNotQueued(BubbleGroup group, VisualBubble bubble)
        {
            lock (_notQueued)
            {
                _notQueued.Add(Tuple.Create(group, bubble));
            }
        }

        private static void OnStarted(object sender, Service service)
        {
            if (service != null && service.Information != null)
                Send(new[] { service.Information.ServiceName });

            foreach (var group in BubbleGroupManager.DisplayNonUnifiedImmutable.Where(x => x.Service == service))
            {
                BubbleGroupUpdater.Update(group);
                BubbleGroupEvents.RaiseSyncReset(group);
            }
        }

        private static async Task SendQueued(string serviceName)
        {
            var service = ServiceManager.GetByName(serviceName);
            if (service == null || !ServiceManager.IsRunning(service))
                return;

            var rows = BubbleGroupDatabase.Run(connection =>
                connection.Query<QueueRow>("SELECT * FROM Queue WHERE ServiceName = ? ORDER BY RowId", serviceName));
            foreach (var row in rows)
            {
                if (!ServiceManager.IsRunning(service))
                    return;

                var removed = BubbleGroupDatabase.Run(connection => connection.Execute("DELETE FROM Queue WHERE RowId = ?", row.RowId));
                if (removed == 0)
                    continue;

                var group = BubbleGroupManager.Find(row.GroupId);
                var bubble = group == null ? null : group.FindBubble(x => x.ID == row.BubbleId);
                if (bubble == null && group != null && group.PartiallyLoaded)
                {
                    BubbleGroupFactory.LoadFullyIfNeeded(group, false);
                    bubble = group.FindBubble(x => x.ID == row.BubbleId);
                }
                if (bubble == null)
                {
                    Utils.DebugPrint("The queued message " + row.BubbleId + " is gone.");
                    continue;
                }

                try
                {
                    await BubbleManager.SendNow(group, bubble);
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to send the queued message " + row.BubbleId + ": " + e);
                }
            }
        }
    }
}

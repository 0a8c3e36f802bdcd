using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Framework.Bots;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// Sends the user's messages through their conversation's service and takes in what the
    /// services receive (Service.EventBubble). A message lands in the conversation of its
    /// service and address, which is made when there is none, and is kept in the framework's
    /// database. A message for a service that isn't running, or that still sends earlier queued
    /// ones, waits in BubbleQueueManager's queue (Queued) and goes out after them; one the
    /// service fails to send is marked Failed.
    /// </summary>
    public static class BubbleManager
    {
        // Finding a message's conversation and making it when there is none happen together, so
        // two messages at once for a new address make one conversation. Loading a conversation
        // fully takes it too, so a message that comes meanwhile isn't lost.
        internal static readonly object _groupLock = new object();
        private static readonly object _presenceLock = new object();
        private static readonly System.Collections.Generic.Dictionary<Service, bool> _lastPresence = new System.Collections.Generic.Dictionary<Service, bool>();
        // The latest send of each message the services have; an earlier send that ends after the
        // message was sent again leaves its status to the later one.
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, object> _latestSends = new System.Collections.Concurrent.ConcurrentDictionary<string, object>();

        #region Sending

        /// <summary>
        /// Sends a message: it lands in its conversation (resend: it is there already, e.g. a
        /// failed one sent again) and goes to the service, or waits in the queue while the
        /// service isn't running or has queued messages still to send. True when the service
        /// took it or it was queued; false when it failed (also when the service doesn't handle
        /// such messages). A NewBubble makes its conversation and goes to the service only when
        /// the service handles it. A bubble that isn't a message (typing, presence, …) goes to
        /// the service only while it runs.
        /// </summary>
        public static Task<bool> Send(Bubble b, bool resend = false)
        {
            if (b == null)
                throw new ArgumentNullException(nameof(b));
            if (b.Service == null)
                throw new ArgumentException("The bubble has no service.", nameof(b));
            if (b is ComposeBubble)
                throw new ArgumentException("A compose bubble goes through SendCompose.", nameof(b));

            var visual = b as VisualBubble;
            if (visual == null)
                return SendSignal(b);

            CheckType(visual);
            BubbleGroup group;
            bool created;
            lock (_groupLock)
            {
                group = BubbleGroupManager.FindWithAddress(visual.Service, visual.Address);
                created = group == null;
                if (created)
                    group = BubbleGroupFactory.Create(visual);
                else if (!resend || !group.ContainsBubble(visual))
                    Insert(group, visual);
                else
                    BubbleQueueManager.PurgeBubble(visual.ID);
            }
            if (created)
                BubbleGroupUpdater.Update(group);

            var unified = BubbleGroupManager.GetUnifiedIfPossible(group);
            if (BubbleGroupSettingsManager.GetUnread(unified))
                BubbleGroupSettingsManager.SetUnread(unified, false);

            if (visual is NewBubble && !visual.Service.Information.DoesSupport(visual.GetType()))
            {
                BubbleGroupEvents.RaiseRefreshed(group);
                return Task.FromResult(true);
            }

            if (!visual.Service.Information.DoesSupport(visual.GetType()))
            {
                Utils.DebugPrint(visual.Service.Information.ServiceName + " doesn't send " + visual.GetType().Name + ".");
                SetStatus(group, visual, Bubble.BubbleStatus.Failed);
                BubbleGroupEvents.RaiseBubbleFailed(visual, group);
                return Task.FromResult(false);
            }

            // Behind messages still queued, a message waits its turn.
            var running = ServiceManager.IsRunning(visual.Service);
            if (!running || BubbleQueueManager.HasQueued(visual.Service))
            {
                SetStatus(group, visual, Bubble.BubbleStatus.Queued);
                BubbleQueueManager.Enqueue(group, visual);
                BubbleGroupEvents.RaiseRefreshed(group);
                if (running)
                    BubbleQueueManager.Send(new[] { visual.Service.Information.ServiceName });
                return Task.FromResult(true);
            }

            BubbleGroupEvents.RaiseRefreshed(group);
            return SendNow(group, visual);
        }

        /// <summary>
        /// Starts the conversation of a ComposeBubbleGroup: the service makes the conversation
        /// and sends the compose bubble's message in it. The message then lands in that (new or
        /// found) conversation and ServiceEvents' ComposeFinished handlers get the compose group
        /// and the actual group. False when the service isn't running, fails, or gives no
        /// address.
        /// </summary>
        public static Task<bool> SendCompose(ComposeBubble composeBubble, ComposeBubbleGroup composeGroup)
        {
            if (composeBubble == null || composeBubble.Service == null || composeBubble.BubbleToSend == null)
                return Task.FromResult(false);

            var service = composeBubble.Service;
            if (!ServiceManager.IsRunning(service))
                return Task.FromResult(false);

            return Task.Factory.StartNew(() =>
            {
                var bubble = composeBubble.BubbleToSend;
                try
                {
                    service.SendBubble(composeBubble);
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to compose with " + service.Information.ServiceName + ": " + e);
                    return false;
                }

                if (string.IsNullOrEmpty(bubble.Address))
                {
                    Utils.DebugPrint(service.Information.ServiceName + " gave no address for the composed conversation.");
                    return false;
                }

                bubble.Service = service;
                if (bubble.Status == Bubble.BubbleStatus.Queued || bubble.Status == Bubble.BubbleStatus.InProgress)
                    bubble.Status = Bubble.BubbleStatus.Sent;
                CheckType(bubble);

                BubbleGroup group;
                bool created;
                lock (_groupLock)
                {
                    group = BubbleGroupManager.FindWithAddress(service, bubble.Address);
                    created = group == null;
                    if (created)
                        group = BubbleGroupFactory.Create(bubble);
                    else
                        Insert(group, bubble);
                }
                if (created)
                    BubbleGroupUpdater.Update(group);

                BubbleGroupEvents.RaiseBubblesUpdated(group);
                BubbleGroupEvents.RaiseRefreshed(group);
                ServiceEvents.RaiseComposeFinished(composeGroup, BubbleGroupManager.GetUnifiedIfPossible(group));
                return true;
            });
        }

        /// <summary>
        /// Tells the service whether the user is available (the app is in the foreground). Sent
        /// only when it changed since the last time, unless force; only to a running service
        /// that handles presence.
        /// </summary>
        public static void SendPresence(Service service, bool available, bool force = false)
        {
            if (service == null || service.Information == null || !service.Information.DoesSupport(typeof(PresenceBubble)) ||
                !ServiceManager.IsRunning(service))
                return;

            lock (_presenceLock)
            {
                bool last;
                if (!force && _lastPresence.TryGetValue(service, out last) && last == available)
                    return;
                _lastPresence[service] = available;
            }

            Send(new PresenceBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, null, false, service, available,
                available ? PresenceBubble.PresenceType.Available : PresenceBubble.PresenceType.Unavailable));
        }

        /// <summary>
        /// Sends a message that is in its conversation now: InProgress while the service has it,
        /// then Sent, or Failed when the service throws.
        /// </summary>
        internal static Task<bool> SendNow(BubbleGroup group, VisualBubble bubble)
        {
            var send = new object();
            _latestSends[bubble.ID] = send;
            Func<bool> latest = () => { object last; return _latestSends.TryGetValue(bubble.ID, out last) && last == send; };
            SetStatus(group, bubble, Bubble.BubbleStatus.InProgress);
            BubbleQueueManager.AddNotQueued(group, bubble);

            return Task.Factory.StartNew(() =>
            {
                try
                {
                    bubble.Service.SendBubble(bubble);
                    if (latest() && bubble.Status == Bubble.BubbleStatus.InProgress)
                        SetStatus(group, bubble, Bubble.BubbleStatus.Sent);
                    return bubble.Status != Bubble.BubbleStatus.Failed;
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to send " + bubble.ID + " through " + bubble.Service.Information.ServiceName + ": " + e);
                    if (latest())
                    {
                        SetStatus(group, bubble, Bubble.BubbleStatus.Failed);
                        BubbleGroupEvents.RaiseBubbleFailed(bubble, group);
                    }
                    return false;
                }
                finally
                {
                    if (_latestSends.TryRemove(new KeyValuePair<string, object>(bubble.ID, send)))
                        BubbleQueueManager.PurgeNotQueuedBubble(bubble.ID);
                }
            });
        }

        private static Task<bool> SendSignal(Bubble b)
        {
            if (!ServiceManager.IsRunning(b.Service) || !b.Service.Information.DoesSupport(b.GetType()))
                return Task.FromResult(false);

            return Task.Factory.StartNew(() =>
            {
                try
                {
                    b.Service.SendBubble(b);
                    return true;
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to send a " + b.GetType().Name + " through " + b.Service.Information.ServiceName + ": " + e.Message);
                    return false;
                }
            });
        }

        #endregion

        #region Updating

        /// <summary>
        /// Keeps the changes made to a message of the group (e.g. its downloaded file, Deleted)
        /// and tells the screens.
        /// </summary>
        public static void Update(BubbleGroup group, VisualBubble bubble)
        {
            if (group == null || bubble == null)
                return;

            var inner = BubbleGroupManager.FindInner(bubble, group) ?? group;
            if (!(inner is UnifiedBubbleGroup) && !(inner is ComposeBubbleGroup))
                BubbleGroupDatabase.UpdateBubble(inner, bubble);
            BubbleGroupEvents.RaiseBubblesUpdated(inner);
        }

        /// <summary>
        /// For services: the message with this ID in the service's conversation at address now
        /// has status. updated gets the message (before it is kept, so it may change it too);
        /// it isn't called when there is no such message.
        /// </summary>
        public static void UpdateStatus(Service service, string address, string bubbleId, Bubble.BubbleStatus status, Action<VisualBubble> updated = null)
        {
            var group = BubbleGroupManager.FindWithAddress(service, address);
            if (group == null)
            {
                Utils.DebugPrint("No conversation at " + address + " to update " + bubbleId + " in.");
                return;
            }

            var bubble = group.FindBubble(x => x.ID == bubbleId);
            if (bubble == null && group.PartiallyLoaded)
            {
                BubbleGroupFactory.LoadFullyIfNeeded(group, false);
                bubble = group.FindBubble(x => x.ID == bubbleId);
            }
            if (bubble == null)
            {
                Utils.DebugPrint("No message " + bubbleId + " in the conversation at " + address + ".");
                return;
            }

            bubble.Status = status;
            if (updated != null)
                updated(bubble);
            BubbleGroupDatabase.UpdateBubble(group, bubble);
            BubbleQueueManager.PurgeNotQueuedBubble(bubble.ID);
            BubbleGroupEvents.RaiseBubblesUpdated(group);
        }

        /// <summary>
        /// Gives these messages of the group the status; with updateUi the screens are told.
        /// </summary>
        public static void UpdateStatus(VisualBubble[] bubbles, Bubble.BubbleStatus status, BubbleGroup group, bool updateUi = true)
        {
            if (bubbles == null || group == null)
                return;

            foreach (var bubble in bubbles)
            {
                bubble.Status = status;
                var inner = BubbleGroupManager.FindInner(bubble, group) ?? group;
                if (!(inner is UnifiedBubbleGroup) && !(inner is ComposeBubbleGroup))
                    BubbleGroupDatabase.UpdateBubble(inner, bubble);
                BubbleQueueManager.PurgeNotQueuedBubble(bubble.ID);
            }

            if (updateUi)
                BubbleGroupEvents.RaiseBubblesUpdated(group);
        }

        /// <summary>
        /// The message's media file on the device, or null when it has none there (no media, or
        /// only a link).
        /// </summary>
        public static string GetMediaFilePathIfPossible(VisualBubble bubble)
        {
            string path = null;
            if (bubble is ImageBubble)
                path = ((ImageBubble)bubble).ImagePath;
            else if (bubble is VideoBubble)
                path = ((VideoBubble)bubble).VideoPath;
            else if (bubble is AudioBubble)
                path = ((AudioBubble)bubble).AudioPath;
            else if (bubble is FileBubble)
                path = ((FileBubble)bubble).Path;
            else if (bubble is StickerBubble)
            {
                var sticker = (StickerBubble)bubble;
                path = new[] { sticker.StickerPath, sticker.AnimatedImage, sticker.StaticImage }.FirstOrDefault(x => !string.IsNullOrEmpty(x) && !Utils.IsUrl(x));
            }

            return string.IsNullOrEmpty(path) || Utils.IsUrl(path) ? null : path;
        }

        #endregion

        #region Receiving

        /// <summary>
        /// What a service received (Service.EventBubble). A message lands in its conversation,
        /// which is made when there is none; an incoming one makes the conversation unread unless
        /// it is open. A delivery receipt marks its message Delivered; a presence is kept on the
        /// conversation. The screens are told.
        /// </summary>
        internal static void Receive(Bubble b)
        {
            if (b == null || b.Service == null)
                return;

            var delivered = b as DeliveredBubble;
            if (delivered != null)
            {
                UpdateStatus(b.Service, b.Address, delivered.VisualBubbleID, Bubble.BubbleStatus.Delivered);
                return;
            }

            var presence = b as PresenceBubble;
            if (presence != null)
            {
                ReceivePresence(presence);
                return;
            }

            var visual = b as VisualBubble;
            if (visual == null)
            {
                Utils.DebugPrint("Not keeping a received " + b.GetType().Name + ".");
                return;
            }

            CheckType(visual);
            BubbleGroup group;
            bool created;
            lock (_groupLock)
            {
                group = BubbleGroupManager.FindWithAddress(visual.Service, visual.Address);
                created = group == null;
                if (created)
                {
                    group = BubbleGroupFactory.Create(visual);
                }
                else
                {
                    Insert(group, visual);
                }
            }
            if (created)
                BubbleGroupUpdater.Update(group);

            BubbleGroup unread = null;
            if (visual.Direction == Bubble.BubbleDirection.Incoming && !(visual is NewBubble))
            {
                var unified = BubbleGroupManager.GetUnifiedIfPossible(group);
                if (!IsOnUi(group))
                {
                    BubbleGroupSettingsManager.AddUnread(unified, 1);
                    unread = unified;
                }
            }

            BubbleGroupEvents.RaiseBubblesUpdated(group);
            BubbleGroupEvents.RaiseRefreshed(group);
            if (unread != null)
                BubbleGroupEvents.RaiseUnread(unread);
        }

        private static void ReceivePresence(PresenceBubble presence)
        {
            var group = BubbleGroupManager.FindWithAddress(presence.Service, presence.Address);
            if (group == null)
                return;

            group.Presence = presence.Available;
            group.PresenceType = presence.Presence;
            group.PresencePlatformType = presence.Platform;
            if (!presence.Available)
                group.LastSeen = presence.Time;
            BubbleGroupEvents.RaiseBubblesUpdated(group);
        }

        // The conversation the screen shows, while the app is open on it.
        private static bool IsOnUi(BubbleGroup group)
        {
            if (Statics.MenuShowing || Statics.NotificationInService)
                return false;

            try
            {
                var current = Platform.Implementation.GetCurrentBubbleGroupOnUI();
                return current != null && BubbleGroupManager.Contains(current, group);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Puts the message in the group (and its unified group) and keeps it.
        /// </summary>
        private static void Insert(BubbleGroup group, VisualBubble bubble)
        {
            group.InsertBubble(bubble);
            BubbleGroupDatabase.InsertBubble(group, bubble);
            AddToUnified(group, bubble);
        }

        private static void AddToUnified(BubbleGroup group, VisualBubble bubble)
        {
            if (group.Unified != null && !group.Unified.ContainsBubble(bubble))
                group.Unified.InsertBubble(bubble);
        }

        private static void SetStatus(BubbleGroup group, VisualBubble bubble, Bubble.BubbleStatus status)
        {
            bubble.Status = status;
            BubbleGroupDatabase.UpdateBubble(group, bubble);
            BubbleGroupEvents.RaiseBubblesUpdated(group);
        }

        /// <summary>
        /// Decides where an Unchecked media path points: a URL is a link, anything else a file
        /// (an audio file only when it exists). A text's first link, when the service marked
        /// none, gets a BubbleMarkupUrl for the conversation's preview.
        /// </summary>
        private static void CheckType(VisualBubble bubble)
        {
            var text = bubble as TextBubble;
            if (text != null && text.Message != null && (text.BubbleMarkups == null || !text.BubbleMarkups.OfType<BubbleMarkupUrl>().Any()))
            {
                // Brackets, quotes and a sentence's punctuation around a link are not part of it.
                var link = text.Message.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.TrimStart('(', '[', '<', '"', '\'').TrimEnd('.', ',', ';', ':', '!', '?', ')', ']', '>', '"', '\''))
                    .FirstOrDefault(Utils.IsUrl);
                if (link != null)
                    (text.BubbleMarkups = text.BubbleMarkups ?? new List<BubbleMarkup>()).Add(new BubbleMarkupUrl { Offset = text.Message.IndexOf(link, StringComparison.Ordinal), Length = link.Length, Url = link });
            }

            var image = bubble as ImageBubble;
            if (image != null && image.ImageType == ImageBubble.Type.Unchecked)
                image.ImageType = Utils.IsUrl(image.ImagePath) ? ImageBubble.Type.Link : ImageBubble.Type.Stored;

            var video = bubble as VideoBubble;
            if (video != null && video.VideoType == VideoBubble.Type.Unchecked)
                video.VideoType = Utils.IsUrl(video.VideoPath) ? VideoBubble.Type.Link : VideoBubble.Type.Stored;

            var file = bubble as FileBubble;
            if (file != null && file.PathType == FileBubble.Type.Unchecked)
                file.PathType = Utils.IsUrl(file.Path) ? FileBubble.Type.Linked : FileBubble.Type.Stored;

            var audio = bubble as AudioBubble;
            if (audio != null && (audio.AudioType == AudioBubble.Type.Unchecked || audio.AudioType == AudioBubble.Type.Ogg))
            {
                if (Utils.IsUrl(audio.AudioPath))
                    audio.AudioType = AudioBubble.Type.Unsaved;
                else
                    audio.AudioType = audio.AudioPath != null && System.IO.File.Exists(audio.AudioPath) ? AudioBubble.Type.Saved : AudioBubble.Type.Invalid;
            }
        }
    }
}

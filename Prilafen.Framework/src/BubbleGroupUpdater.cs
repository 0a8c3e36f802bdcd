using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// Asks a conversation's service about it: its name, legible address, photo, a party's
    /// participants and their photos, and who an unknown participant is. The answers are kept on
    /// the group (name, legible address and photo also in the database). A service that isn't
    /// running isn't asked; for a photo it is asked once it has started.
    /// </summary>
    public static class BubbleGroupUpdater
    {
        private static readonly HashSet<string> _unknownLookups = new HashSet<string>();

        // The latest photo request of each group drawn before its service ran, asked once the
        // service has started.
        private static readonly Dictionary<BubbleGroup, Action<PrilafenThumbnail>> _photosWhenStarted = new Dictionary<BubbleGroup, Action<PrilafenThumbnail>>();

        static BubbleGroupUpdater()
        {
            ServiceEvents.Started += (sender, service) => AskPhotosWhenStarted(service);
        }

        /// <summary>
        /// Asks for the photo; result gets it (null when there is none). A party without one
        /// gets a picture drawn from its participants' photos when its service gives those
        /// (IPartyThumbnail).
        /// </summary>
        public static void UpdatePhoto(BubbleGroup group, Action<PrilafenThumbnail> result)
        {
            if (group == null)
                return;
            if (!CanAsk(group.Service))
            {
                // A screen drawn before its service runs gets the photo once it has started.
                if (group.Service != null && !(group.Service is UnifiedService) && ServiceManager.IsRegistered(group.Service))
                {
                    lock (_photosWhenStarted)
                        _photosWhenStarted[group] = result;
                    if (ServiceManager.IsRunning(group.Service))
                        AskPhotosWhenStarted(group.Service);
                }
                return;
            }

            Ask(group.Service, "photo", () => group.Service.GetBubbleGroupPhoto(group, photo =>
            {
                var partyThumbnail = group.Service as IPartyThumbnail;
                if (photo == null && group.IsParty && partyThumbnail != null && group.Participants.Any())
                {
                    var participants = group.Participants.Select(x => Tuple.Create(x.Address, x.Name)).ToList();
                    Platform.Implementation.CreatePartyBitmap(group.Service, group.Title, partyThumbnail, participants, drawn => SetPhoto(group, drawn, result));
                    return;
                }
                SetPhoto(group, photo, result);
            }));
        }

        /// <summary>
        /// Asks for a participant's photo; result gets it (null when there is none).
        /// </summary>
        public static void UpdateParticipantPhoto(Service service, PrilafenParticipant participant, Action<PrilafenThumbnail> result)
        {
            if (participant == null || !CanAsk(service))
                return;

            Ask(service, "participant photo", () => service.GetBubbleGroupPartyParticipantPhoto(participant, photo =>
            {
                participant.Photo = photo;
                participant.IsPhotoSetFromService = true;
                if (result != null)
                    result(photo);
            }));
        }

        /// <summary>
        /// Asks who the participant with this address (not among the party's participants) is.
        /// When the service knows, the participant joins the group's participants and updated
        /// is called; when it doesn't, the address is not asked about again. False when nothing
        /// is asked: the address failed before or the service isn't running.
        /// </summary>
        public static bool UpdateUnknownPartyParticipant(BubbleGroup group, string participantAddress, Action updated)
        {
            if (group == null || participantAddress == null || !CanAsk(group.Service))
                return false;
            if (group.FailedUnknownParticipants.Any(x => PhoneBook.AreSameNumber(x, participantAddress)))
                return false;

            var key = group.ID + "\n" + participantAddress;
            lock (_unknownLookups)
            {
                if (!_unknownLookups.Add(key))
                    return true;
            }

            Ask(group.Service, "unknown participant", () => group.Service.GetBubbleGroupUnknownPartyParticipant(group, participantAddress, participant =>
            {
                lock (_unknownLookups)
                {
                    _unknownLookups.Remove(key);
                }

                if (participant == null)
                {
                    group.FailedUnknownParticipants.Add(participantAddress);
                    return;
                }

                lock (group.Participants)
                {
                    group.Participants.Add(participant);
                }
                if (updated != null)
                    updated();
            }), () =>
            {
                lock (_unknownLookups)
                {
                    _unknownLookups.Remove(key);
                }
            });
            return true;
        }

        /// <summary>
        /// Finds the name of the sender of the message's quoted message (QuotedAddress): the
        /// user, a participant the group knows, or whom the service names for the address. The
        /// name is kept in the group's QuotedTitles ("" when there is none) and result gets it.
        /// False when nothing is looked up: no quoted sender, no conversation, or its service
        /// isn't running.
        /// </summary>
        public static bool UpdateQuotedMessageTitle(VisualBubble bubble, Action<string> result)
        {
            if (bubble == null || string.IsNullOrEmpty(bubble.QuotedAddress))
                return false;

            var group = BubbleGroupManager.FindWithAddress(bubble.Service, bubble.Address);
            if (group == null || !CanAsk(group.Service))
                return false;

            var address = bubble.QuotedAddress;
            Action<string> found = title =>
            {
                lock (group.QuotedTitles)
                {
                    if (!group.QuotedTitles.Any(x => BubbleGroupManager.Compare(group.Service, x.Address, address)))
                        group.QuotedTitles.Add(new PrilafenQuotedTitle { Address = address, Title = title ?? string.Empty });
                }
                if (result != null)
                    result(title);
            };

            if (group.Service.SelfId != null && BubbleGroupManager.Compare(group.Service, group.Service.SelfId, address))
            {
                found(VisualBubble.QuotedNameMyself);
                return true;
            }

            PrilafenParticipant participant;
            lock (group.Participants)
            {
                participant = group.Participants.FirstOrDefault(x => x != null && BubbleGroupManager.Compare(group.Service, x.Address, address));
            }
            if (participant != null && !string.IsNullOrWhiteSpace(participant.Name))
            {
                found(participant.Name);
                return true;
            }

            Ask(group.Service, "quoted sender", () => group.Service.GetBubbleGroupUnknownPartyParticipant(group, address,
                unknown => found(unknown == null ? null : unknown.Name)));
            return true;
        }

        /// <summary>
        /// Finds who can be mentioned in the conversation: a party's participants, by name. They
        /// are kept in the group's Mentions and result gets them.
        /// </summary>
        public static void GetMentions(BubbleGroup group, Action<List<Mention>> result)
        {
            if (group == null)
                return;

            Task.Factory.StartNew(() =>
            {
                List<PrilafenParticipant> participants;
                lock (group.Participants)
                {
                    participants = group.IsParty ? group.Participants.Where(x => x != null && !x.Unknown && x.Address != null).ToList() : new List<PrilafenParticipant>();
                }

                var mentions = participants.Select(x => new Mention
                {
                    Type = MentionType.MentionUser,
                    Name = x.Name,
                    Address = x.Address,
                    Value = string.Empty,
                }).ToList();

                group.Mentions = mentions;
                if (result != null)
                    result(mentions);
            });
        }

        /// <summary>
        /// Asks for a party's participants (first, as its drawn photo needs them), then the name
        /// and the legible address of a conversation; the conversation list is told of the
        /// answers.
        /// </summary>
        internal static void Update(BubbleGroup group)
        {
            if (group == null || !CanAsk(group.Service))
                return;

            if (group.IsParty)
            {
                Ask(group.Service, "participants", () => group.Service.GetBubbleGroupPartyParticipants(group, participants =>
                {
                    if (participants == null)
                        return;
                    group.Participants = participants.Where(x => x != null).ToList();
                    BubbleGroupEvents.RaiseBubblesUpdated(group);
                }));
            }
            Ask(group.Service, "name", () => group.Service.GetBubbleGroupName(group, title =>
            {
                if (title == null || title == group.Title)
                    return;
                group.Title = title;
                BubbleGroupDatabase.SaveGroup(group);
                BubbleGroupEvents.RaiseRefreshed(group);
            }));
            Ask(group.Service, "legible id", () => group.Service.GetBubbleGroupLegibleId(group, legibleId =>
            {
                if (legibleId == null || legibleId == group.LegibleId)
                    return;
                group.LegibleId = legibleId;
                BubbleGroupDatabase.SaveGroup(group);
            }));
        }

        private static void SetPhoto(BubbleGroup group, PrilafenThumbnail photo, Action<PrilafenThumbnail> result)
        {
            group.Photo = photo;
            group.IsPhotoSetFromService = true;
            BubbleGroupDatabase.SaveGroup(group);
            if (result != null)
                result(photo);
        }

        private static void AskPhotosWhenStarted(Service service)
        {
            List<KeyValuePair<BubbleGroup, Action<PrilafenThumbnail>>> asks;
            lock (_photosWhenStarted)
            {
                asks = _photosWhenStarted.Where(x => x.Key.Service == service).ToList();
                foreach (var ask in asks)
                    _photosWhenStarted.Remove(ask.Key);
            }
            foreach (var ask in asks)
                UpdatePhoto(ask.Key, ask.Value);
        }

        private static bool CanAsk(Service service)
        {
            return service != null && !(service is UnifiedService) && ServiceManager.IsRunning(service);
        }

        // A service's answer comes through its callback; a service that throws, or whose task
        // fails, is logged and, when given, failed is called.
        private static void Ask(Service service, string what, Func<Task> ask, Action failed = null)
        {
            Action<Exception> fail = e =>
            {
                Utils.DebugPrint("Failed to get the " + what + " from " + service.Information.ServiceName + ": " + e.Message);
                if (failed != null)
                    failed();
            };

            try
            {
                var task = ask();
                if (task != null)
                    task.ContinueWith(x => fail(x.Exception.GetBaseException()), TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception e)
            {
                fail(e);
            }
        }
    }
}

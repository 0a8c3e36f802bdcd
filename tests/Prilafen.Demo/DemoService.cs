using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Mobile;
using Prilafen.Framework.Stickers;

namespace Prilafen.Demo
{
    // A party service: on connect a party message comes in from Bob, then the user's picture,
    // which Bob has read; once the party's requests were first asked for, Carol asks to join.
    // The user has one sticker pack. Each bubble sent is printed with its markups. The party's
    // settings offer its type, which Demo sets and prints, who can add members, which it refuses,
    // and all members as admins, which is on.
    // New chats list Ann, Ben and Cid, and one channel; a new channel's name, description and
    // invited members are printed.
    [ServiceInfo("Demo", false, false, false, false, true, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new[] { typeof(TextBubble) })]
    public class DemoService : Service, IStickers, IPartyParticipantRequests, IMentions, IPartyOptions, IPartyOptionsSettings, INewMessage, INewChannel
    {
        private const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==";
        private bool _asked;
        private bool _requested;

        public override bool Initialize(PrilafenSettings settings) => true;
        public override bool InitializeDefault() => true;
        public override bool Authenticate(WakeLock wakeLock) => true;
        public override void Deauthenticate() { }
        public override void Disconnect() { }

        public override void Connect(WakeLock wakeLock)
        {
            Task.Delay(500).ContinueWith(t =>
            {
                EventBubble(new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Incoming, "party", "bob", true, this, "Hi all"));
                var picture = MediaManager.GeneratePrilafenMediaLocationUsingExtension(MediaManager.GetPrilafenPicturesPath, ".png");
                File.WriteAllBytes(picture, Convert.FromBase64String(Png));
                var image = new ImageBubble(Time.GetNowUnixTimestamp() + 1, Bubble.BubbleDirection.Outgoing, "party", null, true, this, picture, ImageBubble.Type.Stored);
                image.ReadTimes.Add(new PrilafenReadTime { ParticipantAddress = "bob", Time = Time.GetNowUnixTimestamp() + 1 });
                EventBubble(image);
            });
        }

        public override string GetIcon(bool large) => Png;
        public override IEnumerable<Bubble> ProcessBubbles() => throw new NotSupportedException();
        public override void SendBubble(Bubble b)
        {
            Console.WriteLine("Demo sent " + b.GetType().Name);
            foreach (var markup in b.BubbleMarkups ?? new List<BubbleMarkup>())
                Console.WriteLine("Demo sent " + markup.GetType().Name + " " + markup.Offset + " " + markup.Length);
        }

        public void GetTokens(Action<Dictionary<MentionType, char>> result) => result(new Dictionary<MentionType, char>());
        public override bool BubbleGroupComparer(string first, string second) => first == second;
        public override Task GetBubbleGroupLegibleId(BubbleGroup group, Action<string> result) => Task.Run(() => result(group.Address));
        public override Task GetBubbleGroupName(BubbleGroup group, Action<string> result) => Task.Run(() => result(group.Address == "party" ? "Demo party" : group.Address));
        public override Task GetBubbleGroupPhoto(BubbleGroup group, Action<PrilafenThumbnail> result) => Task.Run(() => result(null));
        public override Task GetBubbleGroupPartyParticipants(BubbleGroup group, Action<PrilafenParticipant[]> result) => Task.Run(() => result(new[] { new PrilafenParticipant("Bob", "bob") }));
        public override Task GetBubbleGroupUnknownPartyParticipant(BubbleGroup group, string unknownPartyParticipant, Action<PrilafenParticipant> result) => Task.Run(() => result(new PrilafenParticipant(unknownPartyParticipant, unknownPartyParticipant)));
        public override Task GetBubbleGroupPartyParticipantPhoto(PrilafenParticipant participant, Action<PrilafenThumbnail> result) => Task.Run(() => result(null));
        public override Task GetBubbleGroupLastOnline(BubbleGroup group, Action<long> result) => Task.Run(() => result(0));

        public void GetPartyParticipantRequests(BubbleGroup group, Action<PrilafenParticipant[]> result)
        {
            if (!_asked)
            {
                _asked = true;
                Task.Delay(1000).ContinueWith(t =>
                {
                    _requested = true;
                    BubbleGroupEvents.RaiseParticipantRequestToJoinParty(group);
                });
            }
            result(_requested ? new[] { new PrilafenParticipant("Carol", "carol") } : new PrilafenParticipant[0]);
        }

        public void PartyParticipantRequestAction(BubbleGroup group, PrilafenParticipant participant, bool accept, Action<bool> result) => result(true);

        public void SetPartyPhoto(BubbleGroup group, byte[] bytes, Action<PrilafenThumbnail> result) => result(null);

        public Task CanSetPartyType(BubbleGroup group, Action<bool> result) => Task.Run(() => result(true));
        public Task GetPartyType(BubbleGroup group, Action<PartyOptionsSettingsPartyType> result) => Task.Run(() => result(PartyOptionsSettingsPartyType.Public));
        public Task SetPartyType(BubbleGroup group, PartyOptionsSettingsPartyType partyType, Action<bool> result) => Task.Run(() =>
        {
            Console.WriteLine("Demo party type " + partyType);
            result(true);
        });
        public Task CanSetPartyAddNewMembersRestriction(BubbleGroup group, Action<bool> result) => Task.Run(() => result(true));
        public Task GetPartyAddNewMembersRestriction(BubbleGroup group, Action<PartyOptionsSettingsAddNewMembersRestriction> result) => Task.Run(() => result(PartyOptionsSettingsAddNewMembersRestriction.Admins));
        public Task SetPartyAddNewMembersRestriction(BubbleGroup group, PartyOptionsSettingsAddNewMembersRestriction restriction, Action<bool> result) => Task.Run(() => result(false));
        public Task CanSetPartyAllMembersAdministratorsRestriction(BubbleGroup group, Action<bool> result) => Task.Run(() => result(true));
        public Task GetPartyAllMembersAdmininistratorsRestriction(BubbleGroup group, Action<bool> result) => Task.Run(() => result(true));
        public Task SetPartyAllMembersAdmininistratorsRestriction(BubbleGroup group, bool allMembersAreAdministrators, Action<bool> result) => Task.Run(() => result(false));
        public Task CanConvertToExtendedParty(BubbleGroup group, Action<bool> result) => Task.Run(() => result(false));
        public Task ConvertToExtendedParty(BubbleGroup group, Action<bool> result) => Task.Run(() => result(false));
        public Task CanSignMessages(BubbleGroup group, Action<bool> result) => Task.Run(() => result(false));
        public Task GetSignMessages(BubbleGroup group, Action<bool> result) => Task.Run(() => result(false));
        public Task SignMessages(BubbleGroup group, bool sign, Action<bool> result) => Task.Run(() => result(false));

        public bool HasSearchStickers => false;
        public void GetTrendingStickers(int page, Action<List<Sticker>> result) => result(new List<Sticker>());
        public void SearchStickers(string query, int page, Action<List<Sticker>> result) => result(new List<Sticker>());
        public void GetAvailableStickerPacks(string hash, Action<ServiceStickerPacks> result) => result(null);
        public void GetTrendingStickerPacks(string hash, Action<ServiceStickerPacks> result) => result(null);

        public void GetUserStickerPacks(string hash, Action<ServiceStickerPacks> result)
        {
            var featured = new Sticker { Id = "s1", StickerPackId = "p1", ServiceName = "Demo" };
            result(new ServiceStickerPacks
            {
                ServiceName = "Demo",
                Hash = "1",
                StickerPacks = new List<StickerPack> { new StickerPack { Id = "p1", ServiceName = "Demo", Title = "Demo cats", Count = 1, FeaturedSticker = featured, Installed = true } },
            });
        }

        public void GetFullStickerPack(StickerPack stickerPack, Action<FullStickerPack> result) => result(null);
        public Task<StickerLocationInfo> DownloadSticker(Sticker sticker, Action<int> progress) => Task.FromResult<StickerLocationInfo>(null);
        public void GetStickersAttributionLogo(Action<byte[]> result) => result(null);
        public void StickerPackInstalled(StickerPack stickerPack, Action<bool> result) => result(true);
        public void StickerPackUninstalled(StickerPack stickerPack, Action<bool> result) => result(true);
        public void StickerPackArchived(StickerPack stickerPack, Action<bool> result) => result(true);
        public void StickerPackUnarchived(StickerPack stickerPack, Action<bool> result) => result(true);

        public bool FastSearch => true;
        public bool CanAddContact => false;
        public bool SupportsShareLinks => false;
        public int MaximumParticipants => 10;
        public string SearchHint { [PrilafenFrameworkNOP] get => null; }
        public void GetContacts(string query, bool searchForParties, Action<List<Contact>> result) =>
            result(searchForParties ? new List<Contact>() : new[] { "Ann", "Ben", "Cid" }.Where(x => query == null || x.Contains(query))
                .Select(x => (Contact)new DemoContact { FirstName = x, Ids = new List<Contact.ID> { new Contact.ID { Service = this, Id = x.ToLower() } } }).ToList());
        public void GetContactsFavorites(Action<List<Contact>> result) => result(new List<Contact>());
        [PrilafenFrameworkNOP]
        public void GetContactsByUsername(string username, Action<List<Contact>> result) { }
        public void GetContactFromAddress(string address, Action<Contact, Contact.ID> result) => result(null, null);
        public void GetContactPhoto(Contact contact, bool preview, Action<PrilafenThumbnail> result) => result(null);
        public void FetchBubbleGroup(Contact.ID[] contactIds, Action<BubbleGroup> result) => result(null);
        public void FetchBubbleGroupAddress(Tuple<Contact, Contact.ID>[] contacts, Action<bool, string> result) => result(true, contacts[0].Item2.Id);
        [PrilafenFrameworkNOP]
        public void FetchBubbleGroupAddressFromLink(string link, Action<Tuple<Contact, Contact.ID>> result) { }

        public void GetChannelContacts(string query, Action<List<Contact>> result) =>
            result(new List<Contact> { new DemoChannel { FirstName = "News", Ids = new List<Contact.ID> { new Contact.PartyID { Service = this, Id = "news", ExtendedParty = true } } } });
        public void FetchChannelBubbleGroup(Contact.ID[] contactIds, Action<Channel> result) => result(null);
        public void CreateChannelBubbleGroup(Tuple<Contact, Contact.ID>[] contacts, Action success, Action<Exception> failure) => success();
        public void FetchChannelBubbleGroupAddress(string name, string description, Action<bool, string> result)
        {
            Console.WriteLine("Demo new channel " + name + " " + description);
            result(true, "channel");
        }
        public void InviteToChannel(BubbleGroup group, Tuple<Contact, Contact.ID>[] contacts, Action<bool> result)
        {
            Console.WriteLine("Demo invited " + string.Join(" ", contacts.Select(x => x.Item2.Id)) + " to " + group.Address);
            result(true);
        }

        private class DemoContact : Contact { }
        private class DemoChannel : PartyContact { }
    }

    // The service's settings: a profile header.
    [PluginSettingsUI(typeof(DemoService))]
    public class DemoSettingsPage : IPluginPage
    {
        public Xamarin.Forms.Page Fetch(Service service) => new Xamarin.Forms.ContentPage { Content = new UserProfile { Title = "Demo user", Subtitle = "demo-user" } };
    }
}

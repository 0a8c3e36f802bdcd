using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Xunit;

namespace Prilafen.Tests
{
    // The rules for conversations and messages: sending through a service, receiving from one,
    // keeping them across a restart, per-conversation settings and the export.
    [Collection("Framework")]
    public class BubblesTests
    {
        private readonly FrameworkFixture _fixture;

        public BubblesTests(FrameworkFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public async Task SendToStoppedServiceIsQueuedUntilItStartsAndGoesBeforeWhatIsWrittenThen()
        {
            var service = (QueueingService)ServiceManager.GetByName("Test Queueing");
            ServiceManager.Register(service);
            var bubble = new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, "+15550102", null, false, service, "Later");
            var second = new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, "+15550102", null, false, service, "Later too");

            Assert.True(await BubbleManager.Send(bubble));
            await BubbleManager.Send(second);
            Assert.Equal(Bubble.BubbleStatus.Queued, bubble.Status);
            Assert.Empty(service.Sent);

            // The first queued message is still with the service when the next is written.
            service.FirstSend.Reset();
            await ServiceManager.Start(service);
            Assert.True(await WaitFor(() => bubble.Status == Bubble.BubbleStatus.InProgress));
            var next = new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, "+15550102", null, false, service, "Next");
            await BubbleManager.Send(next);
            service.FirstSend.Set();

            Assert.True(await WaitFor(() => next.Status == Bubble.BubbleStatus.Sent));
            Assert.Equal(new Bubble[] { bubble, second, next }, service.Sent);
        }

        [Fact]
        public async Task RestartKeepsGroupsAndBubbles()
        {
            var service = await Running<MessagingService>("Test Messaging");
            var bubble = new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Incoming, "+15550105", null, false, service, "Kept")
            {
                BubbleMarkups = new List<BubbleMarkup> { new BubbleMarkupBold { Offset = 0, Length = 4 } },
            };
            service.EventBubble(bubble);
            var before = BubbleGroupManager.FindWithAddress(service, "+15550105");

            await Restart();

            var after = BubbleGroupManager.FindWithAddress(service, "+15550105");
            Assert.NotSame(before, after);
            Assert.Equal(before.ID, after.ID);
            var kept = Assert.IsType<TextBubble>(Assert.Single(after));
            Assert.Equal(bubble.ID, kept.ID);
            Assert.Equal("Kept", kept.Message);
            Assert.Equal(Bubble.BubbleDirection.Incoming, kept.Direction);
            var markup = Assert.IsType<BubbleMarkupBold>(Assert.Single(kept.BubbleMarkups));
            Assert.Equal(4, markup.Length);
        }

        [Fact]
        public async Task AReceivedTextsLinkIsMarkedForItsPreviewWithoutThePunctuationAroundIt()
        {
            var service = await Running<MessagingService>("Test Messaging");
            var bubble = new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Incoming, "+15550130", null, false, service, "Read this (https://example.com/news/story).");
            service.EventBubble(bubble);

            var markup = Assert.IsType<BubbleMarkupUrl>(Assert.Single(bubble.BubbleMarkups));
            Assert.Equal("https://example.com/news/story", markup.Url);
            Assert.Equal(11, markup.Offset);
        }

        [Fact]
        public async Task AUnifiedGroupTakesTheUnreadOfItsGroupsUntilDisbandedKeepsALockedSendingGroupAndShowsItsPrimaryAfterARestart()
        {
            var service = await Running<MessagingService>("Test Messaging");
            service.EventBubble(new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Incoming, "+15550108", null, false, service, "One"));
            service.EventBubble(new TextBubble(Time.GetNowUnixTimestamp() - 10, Bubble.BubbleDirection.Incoming, "+15550109", null, false, service, "Two"));
            var first = BubbleGroupManager.FindWithAddress(service, "+15550108");
            var second = BubbleGroupManager.FindWithAddress(service, "+15550109");
            BubbleGroupSettingsManager.SetUnread(second, false);

            var unified = BubbleGroupFactory.CreateUnified(new List<BubbleGroup> { first, second }, second);
            Assert.True(BubbleGroupSettingsManager.GetUnread(unified));
            Assert.False(BubbleGroupSettingsManager.GetUnread(first));
            unified.SendingGroupDisabled = true;
            unified.SendingGroup = first;
            Assert.Same(second, unified.SendingGroup);

            // The first group loads first, and the unified group is made from it.
            await Restart();
            var restored = (UnifiedBubbleGroup)BubbleGroupManager.Find(unified.ID);
            Assert.Equal("+15550109", restored.Address);
            // Each of its groups' messages is held once, oldest first.
            Assert.Equal(new[] { "Two", "One" }, restored.Select(x => ((TextBubble)x).Message));

            // Each group gets back its own unread message; one that had none stays read.
            BubbleGroupFactory.DeleteUnified(restored);
            Assert.True(BubbleGroupSettingsManager.GetUnread(BubbleGroupManager.FindWithAddress(service, "+15550108")));
            Assert.Equal(1, BubbleGroupSettingsManager.GetUnreadCount(BubbleGroupManager.FindWithAddress(service, "+15550108")));
            Assert.False(BubbleGroupSettingsManager.GetUnread(BubbleGroupManager.FindWithAddress(service, "+15550109")));
            // Disbanded, it stays so after a restart.
            await Restart();
            Assert.Null(BubbleGroupManager.Find(unified.ID));
        }

        [Fact]
        public async Task AMergedChatMergedAgainWithAnotherKeepsTheUnreadMessagesOfAll()
        {
            var service = await Running<MessagingService>("Test Messaging");
            var groups = new List<BubbleGroup>();
            foreach (var address in new[] { "+15550115", "+15550116", "+15550117" })
            {
                service.EventBubble(new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Incoming, address, null, false, service, "Unread"));
                groups.Add(BubbleGroupManager.FindWithAddress(service, address));
            }

            BubbleGroupFactory.CreateUnified(groups.Take(2).ToList(), groups[1]);
            var again = BubbleGroupFactory.CreateUnified(groups, groups[1]);

            Assert.Equal(3, BubbleGroupSettingsManager.GetUnreadCount(again));
            // A message that comes later shows in the merged chat too.
            service.EventBubble(new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Incoming, "+15550117", null, false, service, "Later"));
            Assert.Equal("Later", ((TextBubble)again.Last()).Message);
        }

        [Fact]
        public async Task AReportFindsItsMessageBehindTheLatestHundredAfterARestart()
        {
            var service = await Running<MessagingService>("Test Messaging");
            var now = Time.GetNowUnixTimestamp();
            var mine = new TextBubble(now - 200, Bubble.BubbleDirection.Outgoing, "+15550113", null, false, service, "Mine");
            service.EventBubble(mine);
            for (var i = 0; i < 120; i++)
                service.EventBubble(new TextBubble(now - 150 + i, Bubble.BubbleDirection.Incoming, "+15550113", null, false, service, "Newer"));
            await Restart();
            // The latest hundred are held at the start.
            Assert.Equal(now - 31, BubbleGroupManager.FindWithAddress(service, "+15550113").Last().Time);

            BubbleManager.UpdateStatus(service, "+15550113", mine.ID, Bubble.BubbleStatus.Delivered);

            var group = BubbleGroupManager.FindWithAddress(service, "+15550113");
            BubbleGroupFactory.LoadFullyIfNeeded(group, false);
            Assert.Equal(Bubble.BubbleStatus.Delivered, group.First(x => x.ID == mine.ID).Status);
        }

        [Fact]
        public async Task ACursorPassesOverPagesItsSelectionLeavesEmptyAndKeepsAMergedChatsPagesInTimeOrder()
        {
            var service = await Running<MessagingService>("Test Messaging");
            var now = Time.GetNowUnixTimestamp();
            service.EventBubble(new TextBubble(now - 100, Bubble.BubbleDirection.Incoming, "+15550110", null, false, service, "Keep"));
            for (var i = 0; i < 25; i++)
                service.EventBubble(new TextBubble(now - 50 + i, Bubble.BubbleDirection.Incoming, "+15550110", null, false, service, "Skip"));

            var cursor = new BubbleGroupFactory.Cursor(BubbleGroupManager.FindWithAddress(service, "+15550110"),
                new BubbleGroupFactory.Cursor.Selection { Comparer = x => ((TextBubble)x).Message == "Keep" });

            Assert.Equal(new[] { "Keep" }, (await cursor.FetchNextAsync()).Select(x => ((TextBubble)x).Message));
            Assert.Null(await cursor.FetchNextAsync());

            // A merged conversation's pages come newest first across its groups, messages of one
            // second too.
            for (var i = 0; i < 25; i++)
            {
                service.EventBubble(new TextBubble(now - 1000, Bubble.BubbleDirection.Incoming, "+15550111", null, false, service, "Old"));
                service.EventBubble(new TextBubble(now - 500 + i, Bubble.BubbleDirection.Incoming, "+15550112", null, false, service, "New"));
            }
            var merged = new BubbleGroupFactory.Cursor(BubbleGroupFactory.CreateUnified(new List<BubbleGroup>
                { BubbleGroupManager.FindWithAddress(service, "+15550111"), BubbleGroupManager.FindWithAddress(service, "+15550112") },
                BubbleGroupManager.FindWithAddress(service, "+15550111")), null);
            var times = new List<long>();
            List<VisualBubble> page;
            while ((page = await merged.FetchNextAsync()) != null)
                times.AddRange(page.Select(x => x.Time));
            Assert.Equal(50, times.Count);
            Assert.Equal(times.OrderByDescending(x => x), times);
        }

        [Fact]
        public async Task ExportWritesTheBubblesOfTheChosenTimeSpan()
        {
            var service = await Running<MessagingService>("Test Messaging");
            var now = Time.GetNowUnixTimestamp();
            // A chat started by the user keeps its start as a first message of no content.
            var group = BubbleGroupFactory.AddNew(new NewBubble(now - 120, Bubble.BubbleDirection.Incoming, "+15550114", null, false, service), false);
            group.Title = "Mom?#1";
            service.EventBubble(new TextBubble(now - 2 * 3600, Bubble.BubbleDirection.Incoming, "+15550114", null, false, service, "Old"));
            service.EventBubble(new TextBubble(now - 60, Bubble.BubbleDirection.Incoming, "+15550114", null, false, service, "Recent"));

            var result = await BubbleGroupExport.ExportAsync(group, new CancellationTokenSource(),
                new BubbleGroupExport.Options { ExportTime = BubbleGroupExport.Options.Time.OneHour });

            Assert.Equal(BubbleGroupExport.Result.State.Success, result.Case);
            Assert.Matches(@"^Mom__1 \d{4}-\d\d-\d\d \d\d-\d\d\.zip$", Path.GetFileName(result.OutputLocation));
            using (var zip = ZipFile.OpenRead(result.OutputLocation))
            using (var json = JsonDocument.Parse(zip.GetEntry("messages.json").Open()))
            {
                Assert.Equal(new[] { "Recent" }, json.RootElement.EnumerateArray().Select(x => x.GetProperty("Text").GetString()));
            }

            // Cancelled, an export stops and takes its unfinished zip away.
            var cancel = new CancellationTokenSource();
            cancel.Cancel();
            var folder = Path.GetDirectoryName(result.OutputLocation);
            var files = Directory.GetFiles(folder).Length;
            var cancelled = await BubbleGroupExport.ExportAsync(group, cancel, new BubbleGroupExport.Options());
            Assert.Equal(BubbleGroupExport.Result.State.Cancelled, cancelled.Case);
            Assert.Equal(files, Directory.GetFiles(folder).Length);
        }

        private static async Task<T> Running<T>(string name) where T : Service
        {
            var service = (T)ServiceManager.GetByName(name);
            if (!ServiceManager.IsRegistered(service))
                ServiceManager.Register(service);
            await ServiceManager.Start(service);
            return service;
        }

        private async Task Restart()
        {
            Statics.Deinitialize();
            Assert.True(await Statics.PreInitialize(new TestPlatformContext(_fixture.Folder)));
        }

        private static async Task<bool> WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 100 && !condition(); i++)
                await Task.Delay(50);
            return condition();
        }
    }

    // A service that records the bubbles it was asked to send; it knows nothing about its
    // conversations.
    public abstract class RecordingService : TestService
    {
        public readonly ConcurrentQueue<Bubble> Sent = new ConcurrentQueue<Bubble>();

        public override void SendBubble(Bubble b) => Sent.Enqueue(b);
        public override Task GetBubbleGroupLegibleId(BubbleGroup group, Action<string> result) => Task.CompletedTask;
        public override Task GetBubbleGroupName(BubbleGroup group, Action<string> result) => Task.CompletedTask;
        public override Task GetBubbleGroupPhoto(BubbleGroup group, Action<PrilafenThumbnail> result)
        {
            result(null);
            return Task.CompletedTask;
        }

        public override Task GetBubbleGroupPartyParticipants(BubbleGroup group, Action<PrilafenParticipant[]> result) => Task.CompletedTask;
    }

    [ServiceInfo("Test Messaging", false, false, false, false, true, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new[] { typeof(VisualBubble) })]
    public class MessagingService : RecordingService
    {
    }

    [ServiceInfo("Test Queueing", false, false, false, false, true, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new[] { typeof(VisualBubble) })]
    public class QueueingService : RecordingService
    {
        public readonly ManualResetEventSlim FirstSend = new ManualResetEventSlim(true);
        private int _sends;

        public override void SendBubble(Bubble b)
        {
            if (Interlocked.Increment(ref _sends) == 1)
                FirstSend.Wait();
            base.SendBubble(b);
        }
    }
}

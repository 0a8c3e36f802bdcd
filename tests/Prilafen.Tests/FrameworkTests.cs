using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Xunit;

namespace Prilafen.Tests
{
    // The framework's rules: services through ServiceManager, settings, the wake-lock balancer
    // and the storage helpers.
    [Collection("Framework")]
    public class FrameworkTests
    {
        private readonly FrameworkFixture _fixture;

        public FrameworkTests(FrameworkFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public async Task RegisteredServiceStartsRaisesStartedAndRuns()
        {
            var service = new StartingService();
            var started = new List<Service>();
            EventHandler<Service> handler = (sender, e) => started.Add(e);
            ServiceEvents.Started += handler;
            try
            {
                ServiceManager.Register(service);
                await ServiceManager.Start(service);
            }
            finally
            {
                ServiceEvents.Started -= handler;
            }

            Assert.Contains(service, started);
            Assert.True(ServiceManager.IsRunning(service));
            Assert.Contains(service, ServiceManager.RunningNoUnified);
            Assert.Equal(new[] { "Initialize", "Connect", "Authenticate" }, service.Calls);
        }

        [Fact]
        public async Task ExpiredServiceIsMarkedExpiredAndDoesNotRun()
        {
            var service = new ExpiredService();
            var expired = new List<Service>();
            EventHandler<Service> handler = (sender, e) => expired.Add(e);
            ServiceEvents.Expired += handler;
            try
            {
                ServiceManager.Register(service);
                await ServiceManager.Start(service);
            }
            finally
            {
                ServiceEvents.Expired -= handler;
            }

            Assert.Contains(service, expired);
            Assert.True(ServiceManager.IsExpired(service));
            Assert.Contains(service, ServiceManager.Expired);
            Assert.False(ServiceManager.IsRunning(service));
        }

        [Fact]
        public async Task SavedRegistrationIsRestoredWhenTheFrameworkStarts()
        {
            var service = ServiceManager.GetByName("Test Discovered");
            Assert.False(ServiceManager.IsRegistered(service));
            ServiceManager.RegisteredServicesDatabase.AddToRegisteredAndSaveAllForImminentRestart(Platform.GetSettingsPath(), "Test Discovered");

            Assert.True(await Statics.PreInitialize(new TestPlatformContext(_fixture.Folder)));

            Assert.True(ServiceManager.IsRegistered(service));
        }

        [Fact]
        public void BalancerPlacesAWakeLockAroundIntervalFromScheduling()
        {
            var platformBalancer = new RecordingBalancer();
            var balancer = new WakeLockBalancer(platformBalancer);
            var wakeLock = new WakeLockBalancer.GracefulWakeLock(new WakeLockBalancer.ActionObject(() => { }), 240, 60);

            var before = Time.GetNowUnixTimestamp();
            balancer.ScheduleWakeLock(wakeLock);
            var after = Time.GetNowUnixTimestamp();

            Assert.Same(wakeLock, platformBalancer.Scheduled.Single());
            Assert.InRange(wakeLock.Earliest, before + 180, after + 180);
            Assert.InRange(wakeLock.Latest, before + 300, after + 300);
            Assert.True(wakeLock.Reoccurring);
        }

        [Fact]
        public void PhoneNumbersMatchHoweverTheirDigitsAndPrefixesAreWritten()
        {
            Assert.True(PhoneBook.PhoneNumberComparer("+44 20 7946 0958", "020 7946 0958"));
            Assert.True(PhoneBook.PhoneNumberComparer("+98 912 345 6789", "\u06f0\u06f9\u06f1\u06f2\u06f3\u06f4\u06f5\u06f6\u06f7\u06f8\u06f9"));
            Assert.False(PhoneBook.PhoneNumberComparer("\u06f0\u06f9\u06f1\u06f2\u06f3\u06f4\u06f5\u06f6\u06f7\u06f8\u06f9", "\u06f0\u06f9\u06f3\u06f5\u06f1\u06f1\u06f1\u06f2\u06f2\u06f2\u06f3"));
            Assert.False(PhoneBook.PhoneNumberComparer("555 0100", "555 0199"));
        }

        private class RecordingBalancer : WakeLockBalancer.IWakeLockBalancer
        {
            public readonly List<WakeLockBalancer.WakeLock> Scheduled = new List<WakeLockBalancer.WakeLock>();

            public void ScheduleWakeLock(WakeLockBalancer.WakeLock wakeLock) => Scheduled.Add(wakeLock);
            public void RemoveWakeLock(WakeLockBalancer.WakeLock wakeLock) => Scheduled.Remove(wakeLock);
            public bool ShouldRebalanceWakeLocks() => false;
            public void ExecuteAllOldWakeLocksAndAllGracefulWakeLocksImmediately()
            {
            }
        }
    }

    // A service that records its start steps; the subclasses differ in name and outcome.
    public abstract class TestService : Service
    {
        public readonly List<string> Calls = new List<string>();

        public override bool Initialize(PrilafenSettings settings)
        {
            Calls.Add("Initialize");
            return true;
        }

        public override bool InitializeDefault()
        {
            Calls.Add("Initialize");
            return true;
        }

        public override void Connect(WakeLock wakeLock)
        {
            Calls.Add("Connect");
        }

        public override bool Authenticate(WakeLock wakeLock)
        {
            Calls.Add("Authenticate");
            return true;
        }

        public override void Disconnect()
        {
        }

        public override void Deauthenticate()
        {
        }

        public override string GetIcon(bool large) => null;
        public override IEnumerable<Bubble> ProcessBubbles() => throw new NotSupportedException();
        public override void SendBubble(Bubble b) => throw new NotSupportedException();
        public override bool BubbleGroupComparer(string first, string second) => first == second;
        public override Task GetBubbleGroupLegibleId(BubbleGroup group, Action<string> result) => throw new NotSupportedException();
        public override Task GetBubbleGroupName(BubbleGroup group, Action<string> result) => throw new NotSupportedException();
        public override Task GetBubbleGroupPhoto(BubbleGroup group, Action<PrilafenThumbnail> result) => throw new NotSupportedException();
        public override Task GetBubbleGroupPartyParticipants(BubbleGroup group, Action<PrilafenParticipant[]> result) => throw new NotSupportedException();
        public override Task GetBubbleGroupUnknownPartyParticipant(BubbleGroup group, string unknownPartyParticipant, Action<PrilafenParticipant> result) => throw new NotSupportedException();
        public override Task GetBubbleGroupPartyParticipantPhoto(PrilafenParticipant participant, Action<PrilafenThumbnail> result) => throw new NotSupportedException();
        public override Task GetBubbleGroupLastOnline(BubbleGroup group, Action<long> result) => throw new NotSupportedException();
    }

    [ServiceInfo("Test Starting", true, false, false, false, false, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new Type[0])]
    public class StartingService : TestService
    {
    }

    [ServiceInfo("Test Expired", true, false, false, false, false, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new Type[0])]
    public class ExpiredService : TestService
    {
        public override void Connect(WakeLock wakeLock)
        {
            throw new ServiceExpiredException();
        }
    }

    [ServiceInfo("Test Discovered", false, false, false, false, false, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new Type[0])]
    public class DiscoveredService : TestService
    {
    }
}

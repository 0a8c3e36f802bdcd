using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Android;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Stickers;
using ProtoBuf;
using Xunit;

namespace Prilafen.Tests
{
    // The rules of what the app's screens call: stickers kept as 007's StickerManager keeps
    // them, mentions and markups over a text, vibrate patterns, channels.
    [Collection("Framework")]
    public class ScreensFrameworkTests
    {
        [Fact]
        public async Task RecentStickersKeepTheNewestFirstTrimmedToTheLimit()
        {
            for (var i = 0; i < 40; i++)
                await StickerManager.SetRecentSticker(NewSticker("pack", "s" + i));
            await StickerManager.SetRecentSticker(NewSticker("pack", "s5"));

            List<Sticker> recent = null;
            await StickerManager.GetRecentStickers(x => recent = x);

            Assert.Equal(36, recent.Count);
            Assert.Equal(new[] { "s5", "s39", "s38" }, recent.Take(3).Select(x => x.Id));
            Assert.Single(recent, x => x.Id == "s5");
        }

        [Fact]
        public void StoredStickerPacksKeepTheirOrderAndFullPacksTheirStickers()
        {
            var full = new FullStickerPack { Id = "b", ServiceName = "Test", Title = "B", Count = 2, HasAnimated = true, FeaturedSticker = NewSticker("b", "1") };
            full.Stickers.Add(NewSticker("b", "1"));
            full.Stickers.Add(NewSticker("b", "2"));
            var packs = new ServiceStickerPacks { ServiceName = "Test", Hash = "h1" };
            packs.StickerPacks.Add(new StickerPack { Id = "a", ServiceName = "Test", Installed = true, FeaturedSticker = NewSticker("a", "1") });
            packs.StickerPacks.Add(full);
            packs.StickerPacks.Add(new StickerPack { Id = "c", ServiceName = "Test", Archived = true });

            var stored = FromBytes<ServiceStickerPacks>(ToBytes(packs));
            var passedToScreen = FromBytes<StickerPack>(ToBytes<StickerPack>(full));

            Assert.Equal("h1", stored.Hash);
            Assert.Equal(new[] { "a", "b", "c" }, stored.StickerPacks.Select(x => x.Id));
            Assert.True(stored.StickerPacks[0].Installed);
            Assert.True(stored.StickerPacks[2].Archived);
            var storedFull = Assert.IsType<FullStickerPack>(stored.StickerPacks[1]);
            Assert.Equal(new[] { "1", "2" }, storedFull.Stickers.Select(x => x.Id));
            Assert.Equal(new[] { "1", "2" }, Assert.IsType<FullStickerPack>(passedToScreen).Stickers.Select(x => x.Id));
        }

        [Fact]
        public void MarkupsKeepTheirKindAndCoverTheirTextAfterStoring()
        {
            const string text = "hi @ann, try /start or Bea";
            var markups = new List<BubbleMarkup>
            {
                new BubbleMarkupMentionUsername { Offset = 3, Length = 4, Address = "+15550101" },
                new BubbleMarkupBotCommand { Offset = 13, Length = 6 },
                new InputBubbleMarkupMentionName { Offset = 23, Length = 3, Address = "+15550102" },
                new BubbleMarkupUrl { Offset = 0, Length = 2, Url = "https://example.org", HasFetched = true, IsFetching = true, Title = "Example" },
            };

            var stored = FromBytes<List<BubbleMarkup>>(ToBytes(markups));

            Assert.Equal(markups.Select(x => x.GetType()), stored.Select(x => x.GetType()));
            Assert.Equal(new[] { "@ann", "/start", "Bea", "hi" }, stored.Select(x => text.Substring(x.Offset, x.Length)));
            Assert.Equal("+15550102", stored[2].Address);
            var url = (BubbleMarkupUrl)stored[3];
            Assert.True(url.HasFetched);
            Assert.False(url.IsFetching);
            Assert.Equal("Example", url.Title);
        }

        [Fact]
        public void VibrateOptionsAreReadByTheirStoredNameAndAnUnreadablePatternFallsBackToNormal()
        {
            var normal = VibratePattern.GetVibrate(VibratePattern.NormalString);

            Assert.Equal(VibratePattern.Options.MultipleShort, VibratePattern.GetOption("MultipleShort"));
            Assert.Equal(VibratePattern.Options.Normal, VibratePattern.GetOption("Loud"));
            Assert.Equal(new long[] { 0, 500, 250, 500 }, VibratePattern.GetVibrate("Custom", "500, 250,500"));
            Assert.Equal(normal, VibratePattern.GetVibrate("Custom", "500, soon"));
            Assert.Equal(normal, VibratePattern.GetVibrate("Custom", "0, 100"));
            Assert.Equal(normal, VibratePattern.GetVibrate("Custom", null));
        }

        [Fact]
        public void ChannelShellJsonIsKeptForTheSameServiceAndAddress()
        {
            var service = new ChannelService();
            var channel = new Channel(service, "channel-1") { Shell = true, ShellJson = "{\"id\":\"remote-7\"}" };

            channel.SaveSettings(false);
            var again = new Channel(service, "channel-1");
            var other = new Channel(service, "channel-2");

            Assert.False(again.Shell);
            Assert.Equal("{\"id\":\"remote-7\"}", again.ShellJson);
            Assert.Null(other.ShellJson);
        }

        private static Sticker NewSticker(string pack, string id)
        {
            return new Sticker
            {
                Id = id,
                StickerPackId = pack,
                ServiceName = "Test",
                LocationStill = Path.Combine("cache", pack + "-" + id + ".webp"),
                LocationAnimated = Path.Combine("cache", "animated-" + pack + "-" + id + ".webp"),
                WidthStill = 256,
                HeightStill = 256,
                WidthAnimated = 512,
                HeightAnimated = 512,
            };
        }

        private static byte[] ToBytes<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, value);
                return stream.ToArray();
            }
        }

        private static T FromBytes<T>(byte[] data)
        {
            using (var stream = new MemoryStream(data))
                return Serializer.Deserialize<T>(stream);
        }
    }

    [ServiceInfo("Test Channels", true, false, false, false, true, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new Type[0])]
    public class ChannelService : TestService
    {
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Stickers;
using ProtoBuf;
using SQLite;
using Xunit;

namespace Prilafen.Tests
{
    // The rules of what the app's screens call: stickers kept as 007's StickerManager keeps
    // them, mentions and markups over a text, vibrate patterns, channels.
    [Collection("Framework")]
    public class ScreensFrameworkTests
    {
        // StickerManager's limit of recent stickers.
        private const int RecentStickersLimit = 36;

        [Fact]
        public void RecentStickersKeepTheNewestFirstTrimmedToTheLimit()
        {
            var path = Path.Combine(Platform.GetDatabasePath(), "RecentStickersTest.db");
            for (var i = 0; i < 40; i++)
                SetRecentSticker(path, NewSticker("pack", "s" + i));
            SetRecentSticker(path, NewSticker("pack", "s5"));

            List<Sticker> recent;
            using (var db = new SqlDatabase<RecentStickersRow>(path))
                recent = FromBytes<List<Sticker>>(db.Store.First().Stickers);

            Assert.Equal(RecentStickersLimit, recent.Count);
            Assert.Equal(new[] { "s5", "s39", "s38" }, recent.Take(3).Select(x => x.Id));
            Assert.Single(recent, x => x.Id == "s5");
            Assert.Equal(Path.Combine("cache", "pack-s5.webp"), recent[0].LocationStill);
            Assert.Equal(512, recent[0].WidthAnimated);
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
        public void MentionTokenGivenUnderOneNameServesItsOtherName()
        {
            // Conversation fills in '@' and '/' under MentionUser and Command; the mention list
            // reads them under Username and BotCommand.
            var tokens = new Dictionary<MentionType, char> { { MentionType.MentionUser, '@' }, { MentionType.Command, '/' } };
            var mentions = new List<Mention>
            {
                new Mention { Type = MentionType.MentionUser, Name = "Ann" },
                new Mention { Type = MentionType.Hashtag, Name = "news" },
            };

            Assert.Equal('@', tokens[MentionType.Username]);
            Assert.Equal('/', tokens[MentionType.BotCommand]);
            Assert.False(tokens.ContainsKey(MentionType.BotContext));
            Assert.Equal(new[] { "Ann" }, mentions.Where(x => x.Type == MentionType.Username).Select(x => x.Name));
        }

        [Fact]
        public void VibrateOptionsTranslateToTheirStoredNameAndBack()
        {
            foreach (VibratePattern.Options option in Enum.GetValues(typeof(VibratePattern.Options)))
                Assert.Equal(option, VibratePattern.GetOption(option.ToString()));

            Assert.Equal(VibratePattern.Options.Normal, VibratePattern.GetOption(VibratePattern.NormalString));
            Assert.Equal(VibratePattern.Options.None, VibratePattern.GetOption(VibratePattern.NoneString));
            Assert.Equal(VibratePattern.Options.Normal, VibratePattern.GetOption(null));
            Assert.Equal(VibratePattern.Options.Normal, VibratePattern.GetOption("Loud"));
            Assert.Equal("Multiple short", VibratePattern.TranslateOptions(null, VibratePattern.Options.MultipleShort));
        }

        [Fact]
        public void CustomVibratePatternIsReadAndAnUnreadableOneFallsBackToNormal()
        {
            var normal = VibratePattern.GetVibrate(VibratePattern.NormalString);

            Assert.Equal(new long[] { 0, 500, 250, 500 }, VibratePattern.GetVibrate("Custom", "500, 250,500"));
            Assert.Equal(normal, VibratePattern.GetVibrate("Custom", "500, soon"));
            Assert.Equal(normal, VibratePattern.GetVibrate("Custom", "0, 100"));
            Assert.Equal(normal, VibratePattern.GetVibrate("Custom", null));
            Assert.Equal(normal, VibratePattern.GetVibrate(null));
        }

        [Fact]
        public void VibrateOptionsAreShownByThePlatformsChooser()
        {
            Tuple<VibratePattern.Options, string> picked = null;

            VibratePattern.ShowOptions(new ChooserContext(), "MultipleLong", result => picked = result, "100,100", false);

            Assert.Equal(VibratePattern.Options.MultipleLong, TestVibratePatternChooser.LastCurrent);
            Assert.False(TestVibratePatternChooser.LastShowNone);
            Assert.Equal(Tuple.Create(VibratePattern.Options.Custom, "100,100"), picked);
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

        // StickerManager.SetRecentSticker: one row holding the list, newest first, each sticker
        // once, trimmed to the limit.
        private static void SetRecentSticker(string path, Sticker sticker)
        {
            using (var db = new SqlDatabase<RecentStickersRow>(path))
            {
                var row = db.Store.FirstOrDefault();
                var recent = row == null ? new List<Sticker>() : FromBytes<List<Sticker>>(row.Stickers);
                recent.RemoveAll(x => x.Id == sticker.Id);
                recent.Insert(0, sticker);
                recent = recent.Take(RecentStickersLimit).ToList();

                if (row == null)
                {
                    db.Add(new RecentStickersRow { Stickers = ToBytes(recent) });
                }
                else
                {
                    row.Stickers = ToBytes(recent);
                    db.Update(row);
                }
            }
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

    public class RecentStickersRow
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public byte[] Stickers { get; set; }
    }

    [ServiceInfo("Test Channels", true, false, false, false, true, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new Type[0])]
    public class ChannelService : TestService
    {
    }

    public class ChooserContext
    {
    }

    // The platform's chooser as the framework finds it: built from the context it is given. It
    // answers at once, as if the user picked Custom and kept the pattern.
    public class TestVibratePatternChooser : IVibratePatternChooser
    {
        public TestVibratePatternChooser(ChooserContext context)
        {
        }

        public static VibratePattern.Options LastCurrent { get; private set; }

        public static bool LastShowNone { get; private set; }

        public void ShowOptions(VibratePattern.Options current, string customPattern, bool showNone, Action<Tuple<VibratePattern.Options, string>> result)
        {
            LastCurrent = current;
            LastShowNone = showNone;
            result(Tuple.Create(VibratePattern.Options.Custom, customPattern));
        }
    }
}

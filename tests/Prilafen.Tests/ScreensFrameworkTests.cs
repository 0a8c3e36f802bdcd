using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Android;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Stickers;
using Xunit;

namespace Prilafen.Tests
{
    // The rules of what the app's screens call: stickers kept as 007's StickerManager keeps
    // them, vibrate patterns, a message's time.
    [Collection("Framework")]
    public class ScreensFrameworkTests
    {
        [Fact]
        public async Task RecentStickersKeepTheNewestFirstTrimmedToTheLimit()
        {
            // The first sticker used starts the list.
            await StickerManager.SetRecentSticker(NewSticker("pack", "s0"));
            List<Sticker> recent = null;
            await StickerManager.GetRecentStickers(x => recent = x);
            Assert.Equal(new[] { "s0" }, recent.Select(x => x.Id));

            for (var i = 1; i < 40; i++)
                await StickerManager.SetRecentSticker(NewSticker("pack", "s" + i));
            await StickerManager.SetRecentSticker(NewSticker("pack", "s5"));
            await StickerManager.GetRecentStickers(x => recent = x);

            Assert.Equal(36, recent.Count);
            Assert.Equal(new[] { "s5", "s39", "s38" }, recent.Take(3).Select(x => x.Id));
            Assert.Single(recent, x => x.Id == "s5");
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
        public void AMessagesTimeShowsItsMinutesWithinTheHourThenItsWeekdayItsDateAndItsYear()
        {
            var time = new TimeFormatter(global::Android.App.Application.Context);
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Func<long, DateTime> local = seconds => DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;

            Assert.Equal("5m", time.GetBubbleDisplayTime(now - 300));
            // With absolute times the clock shows instead.
            Assert.Contains(":", time.GetBubbleDisplayTime(now - 300, absoluteTime: true));
            Assert.Matches("^" + local(now - 3 * 86400).ToString("ddd") + @" \d", time.GetBubbleDisplayTime(now - 3 * 86400));
            Assert.StartsWith(local(now - 30 * 86400).ToString("MMM dd") + ", ", time.GetBubbleDisplayTime(now - 30 * 86400));
            Assert.StartsWith(local(now - 400 * 86400).ToString("MM/dd/yy") + ", ", time.GetBubbleDisplayTime(now - 400 * 86400));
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
    }
}

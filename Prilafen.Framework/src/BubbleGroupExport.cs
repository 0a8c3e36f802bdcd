using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// Writes a conversation's messages of a chosen time span into a zip in the files folder:
    /// the platform's viewer assets (PlatformImplementation.GetConversationExportAssetsArchiveStream),
    /// "messages.json" with every message in time order, and under "media/" the files of the
    /// kinds chosen.
    /// </summary>
    public static class BubbleGroupExport
    {
        public class Options
        {
            /// <summary>
            /// How far back the export goes from now.
            /// </summary>
            public enum Time
            {
                OneHour,
                SixHours,
                TwelveHours,
                OneDay,
                FourDays,
                OneWeek,
                TwoWeeks,
                OneMonth,
                ThreeMonths,
                SixMonths,
                OneYear,
                TwoYears,
                All,
            }

            public Time ExportTime { get; set; }

            public bool ExportImages { get; set; }

            public bool ExportAudio { get; set; }

            public bool ExportVideos { get; set; }

            public bool ExportFiles { get; set; }
        }

        public class Result
        {
            public enum State
            {
                Success,
                Failure,
                Cancelled,
            }

            public State Case { get; internal set; }

            /// <summary>
            /// The zip's path when the export succeeded.
            /// </summary>
            public string OutputLocation { get; internal set; }
        }

        private class ExportedMessage
        {
            public long Time { get; set; }
            public string Direction { get; set; }
            public string Service { get; set; }
            public string Sender { get; set; }
            public string Type { get; set; }
            public string Text { get; set; }
            public string Media { get; set; }
        }

        /// <summary>
        /// Exports in the background. Cancelling stops it and removes what was written.
        /// </summary>
        public static Task<Result> ExportAsync(BubbleGroup group, CancellationTokenSource cancellationToken, Options options)
        {
            var token = cancellationToken == null ? CancellationToken.None : cancellationToken.Token;
            return Task.Factory.StartNew(() =>
            {
                string output = null;
                try
                {
                    var from = Since(options.ExportTime);
                    var bubbles = BubbleGroupManager.GetInner(group)
                        .Where(x => !(x is ComposeBubbleGroup))
                        .SelectMany(x => BubbleGroupDatabase.LoadBubblesSince(x, from))
                        .Where(x => !x.Deleted && !(x is NewBubble))
                        .OrderBy(x => x.Time)
                        .ToList();

                    var title = BubbleGroupManager.GetPrimary(group).Title ?? group.Address ?? "Conversation";
                    // Shared storage refuses what FAT refuses, and the zip's file: link breaks at '#', '?' and '%'.
                    foreach (var c in Path.GetInvalidFileNameChars().Concat("\"*:<>?\\|#%"))
                        title = title.Replace(c, '_');
                    output = MediaManager.GeneratePrilafenFileLocation(title + " " +
                        DateTime.Now.ToString("yyyy-MM-dd HH-mm", CultureInfo.InvariantCulture) + ".zip");

                    using (var zip = ZipFile.Open(output, ZipArchiveMode.Create))
                    {
                        AddAssets(zip);

                        var messages = new List<ExportedMessage>();
                        var mediaNames = new HashSet<string>();
                        foreach (var bubble in bubbles)
                        {
                            token.ThrowIfCancellationRequested();
                            messages.Add(Describe(zip, bubble, options, mediaNames));
                        }

                        var entry = zip.CreateEntry("messages.json");
                        using (var stream = entry.Open())
                        {
                            JsonSerializer.Serialize(stream, messages, new JsonSerializerOptions { WriteIndented = true });
                        }
                    }

                    return new Result { Case = Result.State.Success, OutputLocation = output };
                }
                catch (OperationCanceledException)
                {
                    Delete(output);
                    return new Result { Case = Result.State.Cancelled };
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to export the conversation: " + e);
                    Delete(output);
                    return new Result { Case = Result.State.Failure };
                }
            }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>
        /// The Unix time the span starts at; 0 for all.
        /// </summary>
        private static long Since(Options.Time time)
        {
            const long hour = 3600;
            const long day = 24 * hour;
            long span;
            switch (time)
            {
                case Options.Time.OneHour: span = hour; break;
                case Options.Time.SixHours: span = 6 * hour; break;
                case Options.Time.TwelveHours: span = 12 * hour; break;
                case Options.Time.OneDay: span = day; break;
                case Options.Time.FourDays: span = 4 * day; break;
                case Options.Time.OneWeek: span = 7 * day; break;
                case Options.Time.TwoWeeks: span = 14 * day; break;
                case Options.Time.OneMonth: span = 30 * day; break;
                case Options.Time.ThreeMonths: span = 91 * day; break;
                case Options.Time.SixMonths: span = 182 * day; break;
                case Options.Time.OneYear: span = 365 * day; break;
                case Options.Time.TwoYears: span = 730 * day; break;
                default: return 0;
            }
            return Framework.Time.GetNowUnixTimestamp() - span;
        }

        private static void AddAssets(ZipArchive zip)
        {
            Stream assets;
            try
            {
                assets = Platform.Implementation.GetConversationExportAssetsArchiveStream();
            }
            catch (Exception e)
            {
                Utils.DebugPrint("The export goes without viewer assets: " + e.Message);
                return;
            }
            if (assets == null)
                return;

            using (assets)
            {
                assets.Position = 0;
                using (var source = new ZipArchive(assets, ZipArchiveMode.Read))
                {
                    foreach (var asset in source.Entries.Where(x => !string.IsNullOrEmpty(x.Name)))
                    {
                        var copy = zip.CreateEntry(asset.FullName);
                        using (var from = asset.Open())
                        using (var to = copy.Open())
                            from.CopyTo(to);
                    }
                }
            }
        }

        private static ExportedMessage Describe(ZipArchive zip, VisualBubble bubble, Options options, HashSet<string> mediaNames)
        {
            var message = new ExportedMessage
            {
                Time = bubble.Time,
                Direction = bubble.Direction == Bubble.BubbleDirection.Incoming ? "incoming" : "outgoing",
                Service = bubble.Service != null && bubble.Service.Information != null ? bubble.Service.Information.ServiceName : null,
                Sender = bubble.Direction == Bubble.BubbleDirection.Incoming ? bubble.ParticipantAddress ?? bubble.Address : null,
                Type = bubble.GetType().Name,
            };

            bool include;
            if (bubble is TextBubble)
            {
                message.Text = ((TextBubble)bubble).Message;
                include = false;
            }
            else if (bubble is ImageBubble)
            {
                message.Text = ((ImageBubble)bubble).Caption;
                include = options.ExportImages;
            }
            else if (bubble is AudioBubble)
                include = options.ExportAudio;
            else if (bubble is VideoBubble)
                include = options.ExportVideos;
            else if (bubble is FileBubble)
            {
                message.Text = ((FileBubble)bubble).FileName;
                include = options.ExportFiles;
            }
            else if (bubble is LocationBubble)
            {
                var location = (LocationBubble)bubble;
                message.Text = (location.Name == null ? string.Empty : location.Name + " ") +
                               location.Latitude.ToString(CultureInfo.InvariantCulture) + "," + location.Longitude.ToString(CultureInfo.InvariantCulture);
                include = false;
            }
            else if (bubble is ContactBubble)
            {
                message.Text = ((ContactBubble)bubble).Name;
                include = false;
            }
            else
                include = false;

            var path = include ? BubbleManager.GetMediaFilePathIfPossible(bubble) : null;
            if (path != null && File.Exists(path))
            {
                var name = "media/" + Path.GetFileName(path);
                for (var i = 1; !mediaNames.Add(name); i++)
                    name = "media/" + Path.GetFileNameWithoutExtension(path) + " (" + i + ")" + Path.GetExtension(path);
                zip.CreateEntryFromFile(path, name);
                message.Media = name;
            }

            return message;
        }

        private static void Delete(string path)
        {
            try
            {
                if (path != null && File.Exists(path))
                    File.Delete(path);
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to remove the unfinished export: " + e.Message);
            }
        }
    }
}

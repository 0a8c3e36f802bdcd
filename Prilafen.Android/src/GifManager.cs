using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Gifs;
using ProtoBuf;
using SQLite;

namespace Prilafen.Android
{
    /// <summary>
    /// Static entry point for gif lookups, downloads, the recent gifs list and the gifs cache;
    /// every async method reports through its callback and passes null there on any failure instead
    /// of throwing.
    /// </summary>
    public static class GifManager
	{
		private const string TAG = "[GifManager]";
		public const string SHARED_PREFERENCES_KEY_GIFS_DATA_WARNING_VIEWED = "GifsDataWarningViewed";
        public const string SHARED_PREFERENCES_KEY_GIFS_SEARCH_SERVICE = "GifsSearchService";
        private const int RECENT_GIFS_LIMIT = 36;
        private const string GIF_FILENAME_ANIMATED_PREFIX = "animated-";
        /// <summary>
        /// The trim pass only starts once the folder goes over this many bytes, and it then aims
        /// for CACHED_GIFS_TRIM_TARGET rather than just under this value.
        /// </summary>
        private const int CACHED_GIFS_LIMIT = 100000000; // 100 MB

        /// <summary>
        /// The trim target is the target size in bytes after that the calculation will be based on based on access time.
        /// As per the limit is 100000000 then the trimTarget is roughly 60% of it, 60000004
        /// That means that anytime the limit of 100 mb is exceeded then trimming will happen to get to 60 mb again.
        /// That approach is chosen because the media cache is already 100 mb and 200 mb is allowed on the server for media saving,
        /// so to only trim 100 mb of gifs would give a max of 300 mb in the cache folder in case the user has a lot of gifs saved either,
        /// before that or just doesn't use the cached gifs folder for anything else other than cached gifs so better play it safe with
        /// 60% trim target.
        /// </summary>
        private const int CACHED_GIFS_TRIM_TARGET = 60000004;

        /// <summary>
        /// Only one row of this table is ever read or written; it holds the whole recent list as
        /// one protobuf blob.
        /// </summary>
        public class RecentGifsEntry
        {
            [PrimaryKey, AutoIncrement]
            public uint Id { get; set; }
            public byte[] Gifs { get; set; }
        }
        /// <summary>
        /// Guards every open of the recent gifs database so a read and a write of the single row
        /// never interleave.
        /// </summary>
        private static Object _recentGifsDatabaseLock = new Object();
        private static string _recentGifsDatabaseLocation = Path.Combine(Platform.GetDatabasePath(), "RecentGifsDatabase.db");

        /// <summary>
        /// Runs on a worker task. The callback gets null when the service is missing, not running
        /// or offline, or when an exception is thrown before the service call.
        /// </summary>
        public static Task GetTrendingGifs(Service service, int page, Action<List<Gif>> result)
		{
            return Task.Factory.StartNew(() =>
                {
                    Action errorResponse = () => { result.Invoke(null); };

                    try
                    {
                        var gifsService = ServiceManager.Get<IGifs>(service.Guid);
                        if (gifsService == null)
                        {
                            Utils.DebugPrint(TAG, "GetTrendingGifs gifsService is null in GifManager.");
                            errorResponse();
                            return;
                        }

                        if (!ServiceManager.IsRunning(service))
                        {
                            Utils.DebugPrint(TAG, "GetTrendingGifs service is not running in GifManager.");
                            errorResponse();
                            return;
                        }

                        if (!Platform.HasInternetConnection())
                        {
                            Utils.DebugPrint(TAG, "GetTrendingGifs does not have internet connection in GifManager.");
                            errorResponse();
                            return;
                        }

                        // Local paths are filled in before the list is handed on, so callers can
                        // check the cache or download straight away.
                        gifsService.GetTrendingGifs(page, (trendingGifs) =>
                            {
                                if (trendingGifs != null && trendingGifs.Count > 0)
                                {
                                    foreach (var gif in trendingGifs)
                                    {
                                        HandleGifLocationCreation(service, gif);
                                    }
                                }

                                result.Invoke(trendingGifs);
                            });
                    }

                    catch (Exception exc)
                    {
                        Utils.DebugPrint(TAG, "GetTrendingGifs exception in getting trending gifs in GifManager: " + exc);
                        errorResponse();
                    }
                });
        }

        public static Task SearchGifs(Service service, string query, int page, Action<List<Gif>> result)
        {
            return Task.Factory.StartNew(() =>
                {
                    Action errorResponse = () => { result.Invoke(null); };

                    try
                    {
                        var gifsService = ServiceManager.Get<IGifs>(service.Guid);
                        if (gifsService == null)
                        {
                            Utils.DebugPrint(TAG, "SearchGifs gifsService is null in GifManager.");
                            errorResponse();
                            return;
                        }

                        if (!ServiceManager.IsRunning(service))
                        {
                            Utils.DebugPrint(TAG, "SearchGifs service is not running in GifManager.");
                            errorResponse();
                            return;
                        }

                        if (!Platform.HasInternetConnection())
                        {
                            Utils.DebugPrint(TAG, "SearchGifs does not have internet connection in GifManager.");
                            errorResponse();
                            return;
                        }

                        gifsService.SearchGifs(query, page, (searchGifs) =>
                            {
                                if (searchGifs != null && searchGifs.Count > 0)
                                {
                                    foreach (var gif in searchGifs)
                                    {
                                        HandleGifLocationCreation(service, gif);
                                    }
                                }

                                result.Invoke(searchGifs);
                            });
                    }

                    catch (Exception exc)
                    {
                        // The message says GetTrendingGifs even though this is the search path.
                        Utils.DebugPrint(TAG, "GetTrendingGifs exception in searching gifs in GifManager: " + exc);
                        errorResponse();
                    }
                });
        }

        /// <summary>
        /// StartNew with an async lambda returns a Task&lt;Task&gt;, so the returned task finishes
        /// at the first await, not when the download is done; completion is reported only through
        /// the result callback.
        /// </summary>
        public static Task DownloadGif(Gif gif, Action<int> progress, Action<Gif> result)
        {
            return Task.Factory.StartNew(async () =>
                {
                    Action errorResponse = () => { result.Invoke(null); };

                    try
                    {
                        if (gif == null)
                        {
                            Utils.DebugPrint(TAG, "DownloadGif gif parameter is null.");
                            errorResponse();
                            return;
                        }

                        if (gif.Id == null)
                        {
                            Utils.DebugPrint(TAG, "DownloadGif gif.Id parameter is null.");
                            errorResponse();
                            return;
                        }

                        if (String.IsNullOrEmpty(gif.ServiceName))
                        {
                            Utils.DebugPrint(TAG, "DownloadGif gif.ServiceName parameter is null.");
                            errorResponse();
                            return;
                        }

                        var service = ServiceManager.GetByName(gif.ServiceName);
                        if (service == null)
                        {
                            Utils.DebugPrint(TAG, "DownloadGif service is null.");
                            errorResponse();
                            return;
                        }

                        if (!ServiceManager.IsRunning(service))
                        {
                            Utils.DebugPrint(TAG, "DownloadGif service is not running in GifManager.");
                            errorResponse();
                            return;
                        }

                        if (!Platform.HasInternetConnection())
                        {
                            Utils.DebugPrint(TAG, "DownloadGif does not have internet connection in GifManager.");
                            errorResponse();
                            return;
                        }

                        // Unlike the other methods, the service object itself is cast to IGifs
                        // here instead of being looked up by guid.
                        var gifsService = service as IGifs;
                        if (gifsService == null)
                        {
                            Utils.DebugPrint(TAG, "DownloadGif gifService is null in GifManager.");
                            errorResponse();
                            return;
                        }

                        // The service is asked first even if the file is already cached, because a
                        // local source may already have been copied somewhere that has to be
                        // cleaned up below.
                        var gifLocationInfo = await gifsService.DownloadGif(gif, progress);
                        if (gifLocationInfo == null)
                        {
                            Utils.DebugPrint(TAG, "DownloadGif gifLocationInfo is null.");
                            errorResponse();
                            return;
                        }

                        if (String.IsNullOrEmpty(gifLocationInfo.LocationStill))
                        {
                            Utils.DebugPrint(TAG, "DownloadGif gifLocationInfo.LocationStill is null or empty.");
                            errorResponse();
                            return;
                        }

                        // If the image's already downloaded don't download it again
                        // This could possibly happen if the user clicks download multiple times, it'll download multiple times also
                        // so make it so the download doesn't occur the second time
                        if (File.Exists(gif.LocationStill))
                        {
                            // The callback fires before the temporary copies are deleted, so the
                            // caller must not rely on those temporary paths.
                            result.Invoke(gif);

                            // We do this because when it's local (i.e from Tenor) it'll copy the file and give us the destination
                            // and we don't want that because we already copied that file and the second time we call it the file exists
                            // and well that stuff needs to go anyway
                            if (!gifLocationInfo.IsUrl)
                            {
                                File.Delete(gifLocationInfo.LocationStill);
                                if (!String.IsNullOrEmpty(gifLocationInfo.LocationAnimated))
                                    File.Delete(gifLocationInfo.LocationAnimated);
                            }

                            return;
                        }

                        // If it's just a url just download it nothing special
                        if (gifLocationInfo.IsUrl)
                        {
                            // Both the still and the animated file are fetched in full into memory
                            // and then written over whatever is at the gif's local path.
                            using (var client = new OkHttpClient())
                            {
                                var downloadedData = client.DownloadData(gifLocationInfo.LocationStill);
                                File.WriteAllBytes(gif.LocationStill, downloadedData);
                            }

                            if (!String.IsNullOrEmpty(gifLocationInfo.LocationAnimated))
                            {
                                using (var client = new OkHttpClient())
                                {
                                    var downloadedData = client.DownloadData(gifLocationInfo.LocationAnimated);
                                    File.WriteAllBytes(gif.LocationAnimated, downloadedData);
                                }
                            }
                        }

                        // If it's local then just move it to where we want it to be
                        else
                        {
                            // File.Move throws if the target already exists; the File.Exists check
                            // above covers only the still image, so an animated file left over
                            // from before is deleted first.
                            File.Move(gifLocationInfo.LocationStill, gif.LocationStill);
                            if (!String.IsNullOrEmpty(gifLocationInfo.LocationAnimated))
                            {
                                File.Delete(gif.LocationAnimated);
                                File.Move(gifLocationInfo.LocationAnimated, gif.LocationAnimated);
                            }
                        }

                        result.Invoke(gif);
                    }

                    catch (Exception exc)
                    {
                        Utils.DebugPrint(TAG, "DownloadGif exception in DownloadGif: " + exc);
                        errorResponse();
                    }
                });
        }

        /// <summary>
        /// Returns null both when nothing has been saved yet and on a read error, so callers cannot
        /// tell an empty history from a failure.
        /// </summary>
        public static Task GetRecentGifs(Action<List<Gif>> result)
		{
            return Task.Factory.StartNew(() =>
                {
                    Action errorResponse = () => { result.Invoke(null); };

                    try
                    {
                        lock (_recentGifsDatabaseLock)
                        {
                            using (var recentGifsTable = new SqlDatabase<RecentGifsEntry>(_recentGifsDatabaseLocation))
                            {
                                var gifsEntry = recentGifsTable.Store.FirstOrDefault();
                                if (gifsEntry == null)
                                {
                                    errorResponse();
                                    return;
                                }

                                if (gifsEntry.Gifs == null)
                                {
                                    errorResponse();
                                    return;
                                }

                                // Deserialize the gifs
                                List<Gif> gifs;
                                using (var stream = new MemoryStream(gifsEntry.Gifs))
                                {
                                    gifs = Serializer.Deserialize<List<Gif>>(stream);
                                }

                                // This can happen because of our Protobuf deserializing if it fails
                                if (gifs == null)
                                {
                                    errorResponse();
                                    return;
                                }

                                // This can happen because of our Protobuf deserializing if it fails
                                gifs = gifs.Where((x) => x != null).ToList();

                                result.Invoke(gifs);
                            }
                        }
                    }

                    catch (Exception exc)
                    {
                        Utils.DebugPrint(TAG, "GetRecentGifs exception in getting recent gifs in GifManager: " + exc);
                        errorResponse();
                    }
                });
		}

        /// <summary>
        /// Moves the gif to the front of the list and caps it at RECENT_GIFS_LIMIT; errors are only
        /// logged and there is no callback.
        /// </summary>
        public static Task SetRecentGif(Gif gif)
        {
            return Task.Factory.StartNew(() =>
                {
                    try
                    {
                        lock (_recentGifsDatabaseLock)
                        {
                            using (var recentGifsTable = new SqlDatabase<RecentGifsEntry>(_recentGifsDatabaseLocation))
                            {
                                var gifsEntry = recentGifsTable.Store.FirstOrDefault();
                                List<Gif> gifs = null;

                                // If we don't have a gifs entry
                                // It can happen if the user has never used a gif yet
                                if (gifsEntry == null)
                                {
                                    // First use makes the single row; every later call updates
                                    // that same row instead of adding another.
                                    gifsEntry = new RecentGifsEntry();
                                    gifs = new List<Gif>();
                                    gifs.Add(gif);
                                    using (var stream = new MemoryStream())
                                    {
                                        Serializer.Serialize(stream, gifs);
                                        gifsEntry.Gifs = stream.ToArray();
                                    }

                                    recentGifsTable.Add(gifsEntry);

                                    return;
                                }

                                using (var stream = new MemoryStream(gifsEntry.Gifs))
                                {
                                    gifs = Serializer.Deserialize<List<Gif>>(stream);
                                }

                                // Just in case something failed while deserializing
                                if (gifs == null)
                                    gifs = new List<Gif>();

                                // If the gif exists we just remove it and reappend it as instead of appending it normally
                                // so it occurs at top of list - basically a way to set it to top of list, hence set
                                var existingGif = gifs.Where((x) => x.Id == gif.Id).FirstOrDefault();
                                if (existingGif != null)
                                    gifs.Remove(existingGif);

                                gifs.Insert(0, gif);

                                // The limit is at 36
                                gifs = gifs.Take(RECENT_GIFS_LIMIT).ToList();

                                // This could happen if somehow something failed
                                gifs = gifs.Where((x) => x != null).ToList();

                                using (var stream = new MemoryStream())
                                {
                                    Serializer.Serialize(stream, gifs);
                                    gifsEntry.Gifs = stream.ToArray();
                                }

                                recentGifsTable.Update(gifsEntry);
                            }
                        }
                    }

                    catch (Exception exc)
                    {
                        Utils.DebugPrint(TAG, "SetRecentGif exception in setting recent gif in GifManager: " + exc);
                    }
                });
        }

        /// <summary>
        /// The running check happens before the lookup here, the reverse of the order in the other
        /// methods; either failure gives null.
        /// </summary>
        public static Task GetAttributionLogo(Service service, Action<byte[]> result)
        {
            return Task.Factory.StartNew(() =>
                {
                    Action errorResponse = () => { result.Invoke(null); };

                    try
                    {
                        if (!ServiceManager.IsRunning(service))
                        {
                            Utils.DebugPrint(TAG, "GetAttributionLogo service is not running in GifManager.");
                            errorResponse();
                            return;
                        }

                        var gifsService = ServiceManager.Get<IGifs>(service.Guid);
                        if (gifsService == null)
                        {
                            Utils.DebugPrint(TAG, "GetAttributionLogo gifsService is null in GifManager.");
                            errorResponse();
                            return;
                        }

                        gifsService.GetGifsAttributionLogo((attributionLogo) => { result.Invoke(attributionLogo); });
                    }

                    catch (Exception exc)
                    {
                        Utils.DebugPrint(TAG, "GetAttributionLogo exception in getting attribution logo in GifManager: " + exc);
                        errorResponse();
                    }
                });
        }

        /// <summary>
        /// Recognizes animated files only by the "animated-" file name prefix that
        /// HandleGifLocationCreation puts on them, so any other path counts as still.
        /// </summary>
        public static bool IsAnimated(string path)
        {
            if (String.IsNullOrEmpty(path))
                return false;

            var fileName = System.IO.Path.GetFileName(path);
            if (String.IsNullOrEmpty(fileName) || !fileName.StartsWith(GIF_FILENAME_ANIMATED_PREFIX))
                return false;

            return true;
        }

        /// <summary>
        /// Only sets the flag; the trim itself has to be run by whoever reads it, through
        /// TrimGifsCache.
        /// </summary>
        public static bool IsGifsCacheTrimNeeded { get; private set; }

        public static Task FlagGifsCacheForTrimming()
        {
            return Task.Factory.StartNew(() =>
                {
                    try
                    {
                        var size = FileUtils.GetDirectorySize(Platform.GetCachedGifsPath());

                        Utils.DebugPrint(TAG, "FlagGifsCacheForTrimming seeing if we should flag for cache trim with " + size + " bytes and target of " + CACHED_GIFS_LIMIT);
                        // A folder exactly at the limit is not flagged; the flag is never cleared
                        // here, only by TrimGifsCache.
                        if (size > CACHED_GIFS_LIMIT)
                        {
                            Utils.DebugPrint(TAG, "FlagGifsCacheForTrimming flagging for caching with " + size + " bytes and target of " + CACHED_GIFS_LIMIT);
                            IsGifsCacheTrimNeeded = true;
                        }
                    }

                    catch (Exception exc)
                    {
                        Utils.DebugPrint(TAG, "FlagGifsCacheForTrimming exception in GifManager: " + exc);
                    }
                });
        }

        /// <summary>
        /// Runs synchronously on the calling thread and can walk the whole cache up to three times,
        /// so it should not be called on the UI thread.
        /// </summary>
        public static void TrimGifsCache()
        {
            string cachedGifsPath = null;
            long sizeAfterTrimmingByAccessTime;

            try
            {
                // The flag is cleared first, so a trim that throws partway through is not tried
                // again until the next flag check.
                IsGifsCacheTrimNeeded = false;

                // First trim anything older than 30 days - overkill but we don't want to spend too much time on a lot of files either, and 30 days should be fine really, because people will have this thing forever and ever
                Utils.DebugPrint(TAG, "TrimGifsCache starting trim to 30 days.");
                var olderThan30 = DateTime.Now.AddDays(-30);
                cachedGifsPath = Platform.GetCachedGifsPath();
                foreach (var filePath in Directory.GetFiles(cachedGifsPath, "*.*", SearchOption.AllDirectories))
                {
                    var fileInfo = new FileInfo(filePath);
                    // Access time is used as the usage signal; where the file system does not
                    // update it, this works more like age since the last write.
                    if (fileInfo.LastAccessTime < olderThan30)
                        fileInfo.Delete();
                }

                // If we're good then just exit out
                sizeAfterTrimmingByAccessTime = FileUtils.GetDirectorySize(cachedGifsPath);
                Utils.DebugPrint(TAG, "TrimGifsCache after trimming to 30 days we have " + sizeAfterTrimmingByAccessTime + " bytes with a target of " + CACHED_GIFS_TRIM_TARGET);
                // Each pass stops as soon as the folder is under the target, e.g. 70 MB left after
                // the 30 day pass goes on to the 10 day pass, 55 MB stops there.
                if (sizeAfterTrimmingByAccessTime < CACHED_GIFS_TRIM_TARGET)
                    return;

                // If we're not good then get more aggressive by 10 days first - this should already get rid of a lot of the cache
                Utils.DebugPrint(TAG, "TrimGifsCache starting trim to 10 days.");
                // The variable keeps its 30 day name but now holds the 10 day cutoff, and after
                // that the 3 day cutoff.
                olderThan30 = DateTime.Now.AddDays(-10);
                foreach (var filePath in Directory.GetFiles(cachedGifsPath, "*.*", SearchOption.AllDirectories))
                {
                    var fileInfo = new FileInfo(filePath);
                    if (fileInfo.LastAccessTime < olderThan30)
                        fileInfo.Delete();
                }

                // If we're good then just exit out
                sizeAfterTrimmingByAccessTime = FileUtils.GetDirectorySize(cachedGifsPath);
                Utils.DebugPrint(TAG, "TrimGifsCache after trimming to 10 days we have " + sizeAfterTrimmingByAccessTime + " bytes with a target of " + CACHED_GIFS_TRIM_TARGET);
                if (sizeAfterTrimmingByAccessTime < CACHED_GIFS_TRIM_TARGET)
                    return;

                // If after 10 days we are still not good then just get really aggressive and trim to just 3 days
                Utils.DebugPrint(TAG, "TrimGifsCache starting trim to 3 days.");
                olderThan30 = DateTime.Now.AddDays(-3);
                foreach (var filePath in Directory.GetFiles(cachedGifsPath, "*.*", SearchOption.AllDirectories))
                {
                    var fileInfo = new FileInfo(filePath);
                    if (fileInfo.LastAccessTime < olderThan30)
                        fileInfo.Delete();
                }

                // See where it got us, hopefully was enough.
                sizeAfterTrimmingByAccessTime = FileUtils.GetDirectorySize(cachedGifsPath);
                // After the last pass nothing else is removed, so files used in the last 3 days
                // stay even when the folder is still over the target.
                Utils.DebugPrint(TAG, "TrimGifsCache after trimming to 3 days we have " + sizeAfterTrimmingByAccessTime + " bytes with a target of " + CACHED_GIFS_TRIM_TARGET);
            }

            catch (Exception exc)
            {
                Utils.DebugPrint(TAG, "TrimGifsCache exception in GifManager: " + exc);
            }
        }

        private static void HandleGifLocationCreation(Service service, Gif gif)
        {
            var gifsPath = MediaManager.GetCachedGifsPath(service);

            // Only the file name part of the id is used so the gif always lands in the gifs folder
            var id = Path.GetFileName(gif.Id);
            // The extension check below only looks at the end of the extension, so an id like
            // "x.gif" keeps its name while "x.mp4" becomes "x.mp4.gif".
            var extension = MediaManager.GetExtensionWithoutPeriod(id);

            // If it doesn't have an extension then it is missing the ".gif"
            if (extension == null || !extension.EndsWith("gif"))
                id = id + ".gif";

            gif.LocationStill = Path.Combine(gifsPath, id);

            // The animated file sits next to the still one and differs only by the prefix that
            // IsAnimated checks for.
            var animatedId = GIF_FILENAME_ANIMATED_PREFIX + id;
            gif.LocationAnimated = Path.Combine(gifsPath, animatedId);
        }
	}
}

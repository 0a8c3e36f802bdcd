using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Util;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;
using ProtoBuf;
using SQLite;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    /// <summary>
    /// Sticker manager.
    /// </summary>
    public static class StickerManager
    {
        /// <summary>
        /// Sticker pack type.
        /// </summary>
        public enum StickerPackType
        {
            /// <summary>
            /// These values are stored in the Type column of the sticker packs database and used to
            /// select rows. Renumbering them would orphan rows already saved on the device.
            /// </summary>
            None = 0,
            Available = 1,
            Trending = 2,
            User = 3,
        }

        /// <summary>
        /// Service sticker packs entry.
        /// </summary>
        private class ServiceStickerPacksEntry
        {
            /// <summary>
            /// Gets or sets the identifier.
            /// </summary>
            /// <value>The identifier.</value>
            [PrimaryKey, AutoIncrement]
            public uint Id { get; set; }

            /// <summary>
            /// Gets or sets the name of the service.
            /// </summary>
            /// <value>The name of the service.</value>
            public string ServiceName { get; set; }

            /// <summary>
            /// Gets or sets the hash.
            /// </summary>
            /// <value>The hash.</value>
            public string Hash { get; set; }

            /// <summary>
            /// Gets or sets the type.
            /// </summary>
            /// <value>The type.</value>
            public StickerPackType Type { get; set; }

            /// <summary>
            /// Gets or sets the service sticker packs.
            /// </summary>
            /// <value>The service sticker packs.</value>
            public byte[] ServiceStickerPacks { get; set; }
        }

        /// <summary>
        /// Recent stickers entry.
        /// </summary>
        private class RecentStickersEntry
        {
            /// <summary>
            /// Gets or sets the identifier.
            /// </summary>
            /// <value>The identifier.</value>
            [PrimaryKey, AutoIncrement]
            public uint Id { get; set; }

            /// <summary>
            /// Gets or sets the stickers.
            /// </summary>
            /// <value>The stickers.</value>
            public byte[] Stickers { get; set; }
        }

        /// <summary>
        /// Sticker pack order entry.
        /// </summary>
        [ProtoContract, Serializable]
        private class StickerPackOrderEntry
        {
            /// <summary>
            /// Gets or sets the name of the service.
            /// </summary>
            /// <value>The name of the service.</value>
            [ProtoMember(151)]
            public string ServiceName { get; set; }

            /// <summary>
            /// Gets or sets the sticker pack identifier.
            /// </summary>
            /// <value>The sticker pack identifier.</value>
            [ProtoMember(152)]
            public string StickerPackId { get; set; }
        }

        /// <summary>
        /// The tag for logging.
        /// </summary>
        private const string TAG = "[StickerManager]";

        /// <summary>
        /// The shared preferences key for whether or not the user has seen the stickers data warning dialog.
        /// </summary>
        public const string SHARED_PREFERENCES_KEY_STICKERS_DATA_WARNING_VIEWED = "StickersDataWarningViewed";

        /// <summary>
        /// The shared preferences key for the user's selected search service for stickers.
        /// </summary>
        public const string SHARED_PREFERENCES_KEY_STICKERS_SEARCH_SERVICE = "StickersSearchService";

        /// <summary>
        /// The shared preferences key for sticker packs order.
        /// </summary>
        private const string SHARED_PREFERENCES_KEY_STICKERPACKS_ORDER = "StickerPacksOrder";

        /// <summary>
        /// The service name to use for ordered sticker packs.
        /// </summary>
        public const string ServiceNameOrdered = "ServiceNameOrdered";

        /// <summary>
        /// The object used for locking service sticker packs database access.
        /// </summary>
        private static object _serviceStickerPacksDatabaseLock = new object();

        /// <summary>
        /// The location of the service sticker packs database.
        /// </summary>
        private static string _serviceStickerPacksDatabaseLocation = Path.Combine(Platform.GetDatabasePath(), "ServiceStickerPacksDatabase.db");

        /// <summary>
        /// The object used for locking recent stickers database access.
        /// </summary>
        private static object _recentStickersDatabaseLock = new object();

        /// <summary>
        /// The location of the recent stickers database.
        /// </summary>
        private static string _recentStickersDatabaseLocation = Path.Combine(Platform.GetDatabasePath(), "RecentStickersDatabase.db");

        /// <summary>
        /// The user sticker packs identifier cache.
        /// </summary>
        private static ConcurrentDictionary<string, List<string>> _userStickerPacksIdCache = new ConcurrentDictionary<string, List<string>>();

        /// <summary>
        /// The filename prefix for animated stickers.
        /// </summary>
        private const string STICKER_FILENAME_ANIMATED_PREFIX = "animated-";

        /// <summary>
        /// The limit for recent stickers.
        /// </summary>
        private const int RECENT_STICKERS_LIMIT = 36;

        /// <summary>
        /// 100mb.
        /// </summary>
        private const int CACHED_STICKERS_LIMIT = 100_000_000;

        /// <summary>
        /// 60mb.
        /// </summary>
        private const int CACHED_STICKERS_TRIM_TARGET = 60_000_004; 

        /// <summary>
        /// Gets the trending stickers.
        /// </summary>
        /// <returns>The trending stickers.</returns>
        /// <param name="page">Page.</param>
        /// <param name="result">Result.</param>
        public static Task GetTrendingStickers(Service service, int page,
            Action<List<Sticker>> result)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    result(null);
                };

                try
                {
                    // Get the service's stickers implementation.
                    var stickersService = ServiceManager.Get<IStickers>(service.Guid);

                    // Check for null.
                    if (stickersService == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "GetTrendingStickers stickersService is null in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if the service is not running.
                    if (!ServiceManager.IsRunning(service))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "GetTrendingStickers service is not running in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if we have internet connectivity.
                    if (!Platform.HasInternetConnection())
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "GetTrendingStickers does not have internet connection in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Call the sticker service.
                    stickersService.GetTrendingStickers(page, (List<Sticker> trendingStickers) =>
                    {
                        // Check for null.
                        if (trendingStickers != null && trendingStickers.Count > 0)
                        {
                            foreach (var sticker in trendingStickers)
                            {
                                // Ensure file locations generated.
                                HandleStickerLocationCreation(service, sticker, true);
                            }
                        }

                        // Execute.
                        result(trendingStickers);
                    });
                }
                catch (Exception e)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "GetTrendingStickers exception in getting trending stickers in StickerManager: " + e);

                    // Execute default error.
                    errorResponse();
                }
            });
        }

        /// <summary>
        /// Searches the stickers.
        /// </summary>
        /// <returns>The stickers.</returns>
        /// <param name="page">Page.</param>
        /// <param name="result">Result.</param>
        public static Task SearchStickers(Service service, string query, int page,
            Action<List<Sticker>> result)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    result(null);
                };

                try
                {
                    // Get the service's stickers implementation.
                    var stickersService = ServiceManager.Get<IStickers>(service.Guid);

                    // Check for null.
                    if (stickersService == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "SearchStickers stickersService is null in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if the service is not running.
                    if (!ServiceManager.IsRunning(service))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "SearchStickers service is not running in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if we have internet connectivity.
                    if (!Platform.HasInternetConnection())
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "SearchStickers does not have internet connection in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Call the sticker service.
                    stickersService.SearchStickers(query, page, (List<Sticker> searchStickers) =>
                    {
                        // Check for null.
                        if (searchStickers != null && searchStickers.Count > 0)
                        {
                            foreach (var sticker in searchStickers)
                            {
                                // Ensure file locations generated.
                                HandleStickerLocationCreation(service, sticker, true);
                            }
                        }

                        // Execute.
                        result(searchStickers);
                    });
                }
                catch (Exception e)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "SearchStickers exception in searching stickers in StickerManager: " + e);

                    // Execute default error.
                    errorResponse();
                }
            });
        }

        /// <summary>
        /// Gets the sticker packs.
        /// </summary>
        /// <returns>The sticker packs.</returns>
        /// <param name="stickerPackType">Sticker pack type.</param>
        /// <param name="currentResult">Current result.</param>
        /// <param name="deltaResult">Delta result.</param>
        /// <param name="ordered">If set to <c>true</c> ordered.</param>
        public static Task GetStickerPacks(StickerPackType stickerPackType,
            Action<List<ServiceStickerPacks>> currentResult, Action<ServiceStickerPacks> deltaResult,
            bool ordered = false)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    // Create return object.
                    List<ServiceStickerPacks> resultServiceStickerPacks = new List<ServiceStickerPacks>();

                    // Get the current sticker packs from the database.
                    lock (_serviceStickerPacksDatabaseLock)
                    {
                        // Create database access.
                        using (SqlDatabase<ServiceStickerPacksEntry> serviceStickerPacksDatabase = new SqlDatabase<ServiceStickerPacksEntry>(_serviceStickerPacksDatabaseLocation))
                        {
                            // Get all rows from database.
                            foreach (ServiceStickerPacksEntry serviceStickerPacksEntry in serviceStickerPacksDatabase.Store.Where(x => x.Type == stickerPackType).ToList())
                            {
                                // Get ServiceStickerPacks from bytes.
                                ServiceStickerPacks serviceStickerPacks;
                                // Each row holds one protobuf-serialized ServiceStickerPacks.
                                // Reading a row that was not written by
                                // HandleUpdateForPacksDownloads or GetStickers throws, and the
                                // catch below then ends the whole load.
                                using (MemoryStream stream = new MemoryStream(serviceStickerPacksEntry.ServiceStickerPacks))
                                {
                                    serviceStickerPacks = Serializer.Deserialize<ServiceStickerPacks>(stream);
                                }

                                // Check for null.
                                if (serviceStickerPacks == null)
                                {
                                    // Debug.
                                    Utils.DebugPrint(TAG, "GetStickerPacks serviceStickerPacks is null.");

                                    // Skip.
                                    continue;
                                }

                                // Add to result.
                                resultServiceStickerPacks.Add(serviceStickerPacks);

                                // Check type.
                                if (stickerPackType == StickerPackType.User)
                                {
                                    // Update cache for user.
                                    _userStickerPacksIdCache[serviceStickerPacks.ServiceName] =
                                        serviceStickerPacks.StickerPacks.Select(x => x.Id).ToList();
                                }
                            }
                        }
                    }
                    if (ordered)
                    {
                        // Only user packs take part in the saved ordering. For other types the
                        // flag is ignored.
                        if (stickerPackType == StickerPackType.User)
                        {
                            if (resultServiceStickerPacks.Count > 0)
                            {
                                // This replaces the per-service lists with a single
                                // ServiceNameOrdered entry that holds every pack. It also removes
                                // packs from the lists it is given. A null return means nothing
                                // usable was produced, and the unordered list is kept.
                                var stickerPacksOrder = HandleOrderingStickerPacks(resultServiceStickerPacks);
                                if (stickerPacksOrder != null)
                                {
                                    resultServiceStickerPacks = stickerPacksOrder;
                                }
                            }
                        }
                    }

                    //Execute.
                    currentResult(resultServiceStickerPacks);

                    // Define default error response, used repeatedly.
                    Action errorResponse = () =>
                    {
                        // This can run once per service that is not running or is offline, so
                        // deltaResult may receive several nulls in one call. It can also receive
                        // nulls alongside real results from other services.
                        deltaResult(null);
                    };

                    // Get the list of services that implement ISticker.
                    var stickerServices = ServiceManager.RegisteredNoUnified.Where(x => x is IStickers).ToList();

                    // Iterate.
                    foreach (var service in stickerServices)
                    {
                        // Check if the service is not running.
                        if (!ServiceManager.IsRunning(service))
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "GetStickerPacks service is not running in StickerManager.");

                            // Execute default error.
                            errorResponse();

                            // Next service.
                            continue;
                        }

                        // Check if we have internet connectivity.
                        if (!Platform.HasInternetConnection())
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "GetStickerPacks does not have internet connection in StickerManager.");

                            // Execute default error.
                            errorResponse();

                            // Next service.
                            continue;
                        }

                        // Get the hash for the current packs.
                        string hash = null;
                        // When ordering has replaced the list, no entry carries a real service
                        // name. The hash then stays null for every service, which requests a full
                        // list rather than a delta.
                        var currentServiceStickerPack = resultServiceStickerPacks.Where(x => x.ServiceName == service.Information.ServiceName).FirstOrDefault();
                        if (currentServiceStickerPack != null)
                        {
                            hash = currentServiceStickerPack.Hash;
                        }

                        // Check for null or empty.
                        if (currentServiceStickerPack != null && String.IsNullOrEmpty(hash))
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "GetStickerPacks skipping delta for " + service.Information.ServiceName);

                            // Skip.
                            continue;
                        }

                        // Execute network request for sticker packs.
                        switch (stickerPackType)
                        {
                            // Each handler replaces the database row for this service and type. It
                            // only forwards the packs when this service was not already in the
                            // current result.
                            case StickerPackType.Available:
                                {
                                    HandleDeltaForAvailable(service, hash, resultServiceStickerPacks, deltaResult);
                                }
                                break;
                            case StickerPackType.Trending:
                                {
                                    HandleDeltaForTrending(service, hash, resultServiceStickerPacks, deltaResult);
                                }
                                break;
                            case StickerPackType.User:
                                {
                                    HandleDeltaForUser(service, hash, resultServiceStickerPacks, deltaResult);
                                }
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "GetStickerPacks exception in getting sticker packs in StickerManager: " + e);

                    // Execute.
                    currentResult(null);
                    // currentResult may already have been called before the exception, in which
                    // case the caller receives it twice, with the second call being null.
                    deltaResult(null);
                }
            });
        }

        /// <summary>
        /// Determines whether or not the sticker at the specified filepath is animated.
        /// </summary>
        /// <returns><c>true</c> if animated; otherwise, <c>false</c>.</returns>
        /// <param name="path">Path.</param>
        public static bool IsAnimated(string path)
        {
            // Check for null or empty.
            if (String.IsNullOrEmpty(path))
            {
                return false;
            }

            // Get the filename of the path.
            string fileName = Path.GetFileName(path);

            // Check for null or empty filename.
            if (String.IsNullOrEmpty(fileName))
            {
                return false;
            }

            // Check whether the filename has animated sticker prefix.
            if (!fileName.StartsWith(STICKER_FILENAME_ANIMATED_PREFIX))
            {
                return false;
            }

            // Animated.
            return true;
        }

        /// <summary>
        /// Determines whether or not the sticker pack is installed.
        /// </summary>
        /// <returns><c>true</c> if installed; otherwise, <c>false</c>.</returns>
        /// <param name="stickerPack">Sticker pack.</param>
        public static bool IsStickerPackInstalled(StickerPack stickerPack)
        {
            // This reads only the in-memory cache. Nothing is read from the database here.
            return _userStickerPacksIdCache.TryGetValue(stickerPack.ServiceName, out List<string> stickerPackIds) &&
                stickerPackIds.Contains(stickerPack.Id);
        }

        /// <summary>
        /// Whether or not the stickers cache has exceeded its limit.
        /// </summary>
        public static bool IsStickersCacheTrimNeeded { get; private set; }

        /// <summary>
        /// Gets the stickers for a sticker pack.
        /// </summary>
        /// <returns>The full sticker pack.</returns>
        /// <param name="stickerPack">Sticker pack.</param>
        /// <param name="result">Result.</param>
        public static Task GetStickers(StickerPackType stickerPackType, StickerPack stickerPack,
            Action<FullStickerPack> result)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    result(null);
                };

                try
                {
                    // Check for existing stickers.
                    if (stickerPack is FullStickerPack)
                    {
                        // A pack that already carries stickers is returned as is, without a
                        // database read or network call. Its stickers keep whatever locations they
                        // already have.
                        FullStickerPack fullStickerPack = stickerPack as FullStickerPack;
                        if (fullStickerPack.Stickers != null && fullStickerPack.Stickers.Count > 0)
                        {
                            // Execute with current data.
                            result(fullStickerPack);

                            // Finished.
                            return;
                        }
                    }

                    // Get the service sticker packs entry.
                    lock (_serviceStickerPacksDatabaseLock)
                    {
                        // Create database access.
                        using (SqlDatabase<ServiceStickerPacksEntry> serviceStickerPacksDatabase = new SqlDatabase<ServiceStickerPacksEntry>(_serviceStickerPacksDatabaseLocation))
                        {
                            // Get the row from the database.
                            ServiceStickerPacksEntry serviceStickerPacksEntry = serviceStickerPacksDatabase.Store.Where(x => x.Type == stickerPackType && x.ServiceName == stickerPack.ServiceName).FirstOrDefault();

                            // Check for null.
                            if (serviceStickerPacksEntry == null)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "GetStickers serviceStickerPacksEntry is null in StickerManager.");

                                // Execute default error.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Get ServiceStickerPacks from bytes.
                            ServiceStickerPacks serviceStickerPacks;
                            using (MemoryStream stream = new MemoryStream(serviceStickerPacksEntry.ServiceStickerPacks))
                            {
                                serviceStickerPacks = Serializer.Deserialize<ServiceStickerPacks>(stream);
                            }

                            // Check for null.
                            if (serviceStickerPacks == null)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "GetStickers serviceStickerPacks is null in StickerManager.");

                                // Execute default error.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Check for null.
                            if (serviceStickerPacks.StickerPacks == null)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "GetStickers serviceStickerPacks.StickerPacks is null in StickerManager.");

                                // Execute default error.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Sanity check.
                            if (serviceStickerPacks.StickerPacks.Count == 0)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "GetStickers serviceStickerPacks.StickerPacks.Count is 0 in StickerManager.");

                                // Execute default error.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Get the original stickerPack.
                            var existingStickerPack = serviceStickerPacks.StickerPacks.Where(x => x.Id == stickerPack.Id).FirstOrDefault();
                            // The id must still be present in the stored row. A pack removed by a
                            // newer delta fails here, even if the caller still holds it.
                            if (existingStickerPack == null)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "GetStickers existingStickerPack is null in StickerManager.");

                                // Execute default error.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Get the service.
                            var service = ServiceManager.GetByName(stickerPack.ServiceName);

                            // Check for null.
                            if (service == null)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "GetStickers service is null in StickerManager.");

                                // Execute default error.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Check if the service is not running.
                            if (!ServiceManager.IsRunning(service))
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "GetStickers service is not running in StickerManager.");

                                // Execute default error.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Check if we have internet connectivity.
                            if (!Platform.HasInternetConnection())
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "GetStickers does not have internet connection in StickerManager.");

                                // Execute default error.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Get the sticker service.
                            var stickerService = service as IStickers;

                            // Check for null.
                            if (stickerService == null)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "GetStickers stickerService is null in StickerManager.");

                                // Execute default error.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Get the data using the sticker service.
                            stickerService.GetFullStickerPack(existingStickerPack, (FullStickerPack fullStickerPackResult) =>
                            {
                                // Check for null.
                                if (fullStickerPackResult == null)
                                {
                                    // Debug.
                                    Utils.DebugPrint(TAG, "GetStickers fullStickerPackResult is null in StickerManager.");

                                    // Execute default error.
                                    errorResponse();

                                    // Finished.
                                    return;
                                }

                                // Check for null.
                                if (fullStickerPackResult.Stickers == null)
                                {
                                    // Debug.
                                    Utils.DebugPrint(TAG, "GetStickers fullStickerPackResult.Stickers is null in StickerManager.");

                                    // Execute default error.
                                    errorResponse();

                                    // Finished.
                                    return;
                                }

                                // Sanity check.
                                if (fullStickerPackResult.Stickers.Count == 0)
                                {
                                    // Debug.
                                    Utils.DebugPrint(TAG, "GetStickers fullStickerPackResult.Stickers.Count is 0 in StickerManager.");

                                    // Execute default error.
                                    errorResponse();

                                    // Finished.
                                    return;
                                }

                                // Iterate returned stickers.
                                foreach (var sticker in fullStickerPackResult.Stickers)
                                {
                                    // Attempt to create locations.
                                    try
                                    {
                                        // Ensure file locations generated.
                                        HandleStickerLocationCreation(service, sticker, fullStickerPackResult.HasAnimated);
                                    }
                                    catch (Exception e)
                                    {
                                        // Debug.
                                        Utils.DebugPrint(TAG, "GetStickers exception building locations for stickers: " + e);
                                    }
                                }

                                // Update and save.
                                int index = serviceStickerPacks.StickerPacks.IndexOf(existingStickerPack);
                                // Replacing the list item with the full pack means later loads and
                                // HandleStickerLocationUpdate see a FullStickerPack with its
                                // stickers. The row is found again by its primary key when it is
                                // updated.
                                serviceStickerPacks.StickerPacks[index] = fullStickerPackResult;
                                // This works on the row read earlier. A delta written for the same
                                // service and type in between would be overwritten by this update.
                                using (MemoryStream stream = new MemoryStream())
                                {
                                    Serializer.Serialize(stream, serviceStickerPacks);
                                    serviceStickerPacksEntry.ServiceStickerPacks = stream.ToArray();
                                }

                                // Update the database with the new data.
                                lock (_serviceStickerPacksDatabaseLock)
                                {
                                    // Create database access.
                                    using (SqlDatabase<ServiceStickerPacksEntry> serviceStickerPacksDatabaseUpdate = new SqlDatabase<ServiceStickerPacksEntry>(_serviceStickerPacksDatabaseLocation))
                                    {
                                        // Update the database.
                                        serviceStickerPacksDatabaseUpdate.Update(serviceStickerPacksEntry);
                                    }
                                }

                                //Execute.
                                result(fullStickerPackResult);
                            });
                        }
                    }

                }
                catch (Exception e)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "GetStickers exception in getting stickers in StickerManager: " + e);

                    // Execute.
                    errorResponse();
                }
            });
        }

        /// <summary>
        /// Downloads the sticker.
        /// </summary>
        /// <returns>The sticker.</returns>
        /// <param name="sticker">Sticker.</param>
        public static Task DownloadSticker(Sticker sticker, Action<int> progress, Action<Sticker> result)
        {
            // Run in background.
            return Task.Factory.StartNew(async () =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    result(null);
                };

                // StartNew with an async lambda returns a Task wrapping the inner task. The
                // returned Task completes at the first await, not when the download finishes, so
                // callers must use the result callback.
                try
                {
                    // Check for null.
                    if (sticker == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "DownloadSticker sticker parameter is null.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check for null.
                    if (sticker.Id == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "DownloadSticker sticker.Id parameter is null.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check for null.
                    if (String.IsNullOrEmpty(sticker.ServiceName))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "DownloadSticker sticker.ServiceName parameter is null.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the service.
                    var service = ServiceManager.GetByName(sticker.ServiceName);

                    // Check for null.
                    if (service == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "DownloadSticker service is null.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if the service is not running.
                    if (!ServiceManager.IsRunning(service))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "DownloadSticker service is not running in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if we have internet connectivity.
                    if (!Platform.HasInternetConnection())
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "DownloadSticker does not have internet connection in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if the service implements ISticker.
                    var stickerService = service as IStickers;
                    // The service is not checked for IStickers until after the running and
                    // connectivity checks. Each failed check reports null through result.
                    if (stickerService == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "DownloadSticker sticker.ServiceName does not implement IStickers.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Execute sticker download by service.
                    StickerLocationInfo stickerLocationInfo = await stickerService.DownloadSticker(sticker, progress);

                    // Check for null.
                    if (stickerLocationInfo == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "DownloadSticker stickerLocationInfo is null.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check for null.
                    if (String.IsNullOrEmpty(stickerLocationInfo.LocationStill))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "DownloadSticker stickerLocationInfo.Location is null or empty.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if the sticker file already exists, no nothing.
                    if (File.Exists(sticker.LocationStill))
                    {
                        // Invoke.
                        result(sticker);

                        // Check if URL.
                        if (!stickerLocationInfo.IsUrl)
                        {
                            // Remove the sticker file returned by the service.
                            File.Delete(stickerLocationInfo.LocationStill);

                            // Check for animated file.
                            if(!String.IsNullOrEmpty(stickerLocationInfo.LocationAnimated))
                            {
                                // Remove the sticker file returned by the service.
                                File.Delete(stickerLocationInfo.LocationAnimated);
                            }
                        }

                        // Finished.
                        return;
                    }

                    // Check if URL.
                    if (stickerLocationInfo.IsUrl)
                    {
                        // Download the file data.
                        using (OkHttpClient okhttp = new OkHttpClient())
                        {
                            // When IsUrl is set, the service returned remote addresses, which are
                            // fetched into the cache paths that HandleStickerLocationCreation
                            // computed. Otherwise the service returned local temporary files,
                            // which are moved.
                            byte[] data = okhttp.DownloadData(stickerLocationInfo.LocationStill);

                            // Write sticker file.
                            File.WriteAllBytes(sticker.LocationStill, data);
                        }

                        // Check for animated file.
                        if (!String.IsNullOrEmpty(stickerLocationInfo.LocationAnimated))
                        {
                            // Download the file data.
                            using (OkHttpClient okhttp = new OkHttpClient())
                            {
                                byte[] data = okhttp.DownloadData(stickerLocationInfo.LocationAnimated);

                                // Write sticker file.
                                File.WriteAllBytes(sticker.LocationAnimated, data);
                            }
                        }
                    }
                    else
                    {
                        // Move the sticker file to the correct location.
                        File.Move(stickerLocationInfo.LocationStill, sticker.LocationStill);

                        // Check for animated file.
                        if (!String.IsNullOrEmpty(stickerLocationInfo.LocationAnimated))
                        {
                            // Move the sticker file to the correct location.
                            File.Move(stickerLocationInfo.LocationAnimated, sticker.LocationAnimated);
                        }
                    }

                    // Invoke.
                    result(sticker);
                }
                catch (Exception e)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "DownloadSticker Exception in DownloadSticker: " + e);

                    // Execute default error.
                    errorResponse();

                    // Finished.
                    return;
                }
            });
        }

        /// <summary>
        /// Flags the stickers cache directory temporarily to be trimmed if necessary.
        /// </summary>
        public static Task FlagStickersCacheForTrimming()
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // This only sets a flag. The deletion itself happens in TrimStickersCache, which
                // the caller runs when it chooses.
                try
                {
                    // Get the directory size.
                    var directorySize = FileUtils.GetDirectorySize(Platform.GetCachedStickersPath());

                    // Debug.
                    Utils.DebugPrint(TAG, "FlagStickersCacheForTrimming seeing if we should flag for cache trim with " +
                        directorySize + " bytes and target of " + CACHED_STICKERS_LIMIT);

                    // Check for limit.
                    if (directorySize > CACHED_STICKERS_LIMIT)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "FlagStickersCacheForTrimming flagging for caching with " +
                            directorySize + " bytes and target of " + CACHED_STICKERS_LIMIT);

                        // Set flag.
                        IsStickersCacheTrimNeeded = true;
                    }
                }
                catch (Exception e)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "FlagStickersCacheForTrimming exception in StickerManager: " + e);
                }
            });
        }

        /// <summary>
        /// Trims the stickers cache directory.
        /// </summary>
        public static void TrimStickersCache()
        {
            // The flag is cleared first, so a trim that throws part-way is not retried until the
            // next flag check finds the cache over the limit again.
            try
            {
                // Update flag.
                IsStickersCacheTrimNeeded = false;

                // Debug.
                Utils.DebugPrint(TAG, "TrimStickersCache starting trim to 30 days.");

                // Get the delete from date.
                DateTime _deleteFromDate = DateTime.Now.AddDays(-30);

                // Get the stickers directory path.
                string directoryPath = Platform.GetCachedStickersPath();

                // Iterate all files in cached stickers directory, including all subdirectories.
                foreach (var filePath in Directory.GetFiles(directoryPath, "*.*", SearchOption.AllDirectories))
                {
                    // Get info.
                    FileInfo fileInfo = new FileInfo(filePath);

                    // Check if the access date is old enough.
                    if (fileInfo.LastAccessTime < _deleteFromDate)
                    {
                        // Delete file.
                        fileInfo.Delete();
                    }
                }

                // Check size, return if good.
                var fileSize = FileUtils.GetDirectorySize(directoryPath);

                // Debug.
                Utils.DebugPrint(TAG, "TrimStickersCache after trimming to 30 days we have " +
                    fileSize + " bytes with a target of " + CACHED_STICKERS_TRIM_TARGET);

                // The cutoff is relaxed in steps of 30, then 10, then 3 days by last access time.
                // Each step runs only while the size is still at or above the target. For example,
                // at 100 MB after the 30-day pass, the 10-day pass runs. If that leaves 50 MB, the
                // method stops there.
                if (fileSize < CACHED_STICKERS_TRIM_TARGET)
                {
                    return;
                }

                // Debug.
                Utils.DebugPrint(TAG, "TrimStickersCache starting trim to 10 days.");

                // Start trimming further for 10 days.
                _deleteFromDate = DateTime.Now.AddDays(-10);

                // Iterate all files in cached stickers directory, including all subdirectories.
                foreach (var filePath in Directory.GetFiles(directoryPath, "*.*", SearchOption.AllDirectories))
                {
                    // Get info.
                    FileInfo fileInfo = new FileInfo(filePath);

                    // Check if the access date is old enough.
                    if (fileInfo.LastAccessTime < _deleteFromDate)
                    {
                        // Delete file.
                        fileInfo.Delete();
                    }
                }

                // Check size, return if good.
                fileSize = FileUtils.GetDirectorySize(directoryPath);

                // Debug.
                Utils.DebugPrint(TAG, "TrimStickersCache after trimming to 10 days we have " +
                    fileSize + " bytes with a target of " + CACHED_STICKERS_TRIM_TARGET);

                // After the 3-day pass, nothing more is deleted, even if the size is still above
                // the target. Files accessed within the last 3 days are always kept.
                if (fileSize < CACHED_STICKERS_TRIM_TARGET)
                {
                    return;
                }

                // Debug.
                Utils.DebugPrint(TAG, "TrimStickersCache starting trim to 3 days.");

                // Start trimming further for 3 days.
                _deleteFromDate = DateTime.Now.AddDays(-3);

                // Iterate all files in cached stickers directory, including all subdirectories.
                foreach (var filePath in Directory.GetFiles(directoryPath, "*.*", SearchOption.AllDirectories))
                {
                    // Get info.
                    FileInfo fileInfo = new FileInfo(filePath);

                    // Check if the access date is old enough.
                    if (fileInfo.LastAccessTime < _deleteFromDate)
                    {
                        // Delete file.
                        fileInfo.Delete();
                    }
                }

                // Check size, return if good.
                fileSize = FileUtils.GetDirectorySize(directoryPath);

                // Debug.
                Utils.DebugPrint(TAG, "TrimStickersCache after trimming to 3 days we have " +
                    fileSize + " bytes with a target of " + CACHED_STICKERS_TRIM_TARGET);
            }
            catch (Exception e)
            {
                // Debug.
                Utils.DebugPrint(TAG, "TrimStickersCache exception in StickerManager: " + e);
            }
        }

        /// <summary>
        /// Installs a sticker pack.
        /// </summary>
        /// <returns>The sticker pack.</returns>
        /// <param name="stickerPack">Sticker pack.</param>
        /// <param name="result">Result.</param>
        public static Task InstallStickerPack(StickerPack stickerPack, Action<bool> result)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    // A false result covers both invalid input and the service refusing the
                    // install.
                    result(false);
                };

                try
                {
                    // Check for null.
                    if (stickerPack == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "InstallStickerPack stickerPack is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check for null.
                    if (String.IsNullOrEmpty(stickerPack.ServiceName))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "InstallStickerPack stickerPack.ServiceName is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the service.
                    var service = ServiceManager.GetByName(stickerPack.ServiceName);

                    // Check for null.
                    if (service == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "InstallStickerPack service is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if the service is not running.
                    if (!ServiceManager.IsRunning(service))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "InstallStickerPack service is not running in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the sticker service.
                    var stickerService = service as IStickers;

                    // Check for null.
                    if (stickerService == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "InstallStickerPack stickerService is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Inform the service of install.
                    stickerService.StickerPackInstalled(stickerPack, (bool installResult) =>
                    {
                        // Check whether it was successful.
                        if (installResult)
                        {
                            // Update the cache.
                            GetStickerPacks(StickerPackType.User, (List<ServiceStickerPacks> currentResult) => { }, (ServiceStickerPacks deltaResult) => { }, false);

                            // Execute.
                            result(true);
                        }
                        else
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "InstallStickerPack call to ISticker.StickerPackInstalled failed for StickerManager.");

                            // Execute default error.
                            errorResponse();
                        }
                    });

                }
                catch (Exception)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "InstallStickerPack exception in install of sticker pack for StickerManager.");

                    // Execute default error.
                    errorResponse();
                }
            });
        }

        /// <summary>
        /// Archives a sticker pack.
        /// </summary>
        /// <returns>The sticker pack.</returns>
        /// <param name="stickerPack">Sticker pack.</param>
        /// <param name="result">Result.</param>
        public static Task ArchiveStickerPack(StickerPack stickerPack, Action<bool> result)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    // The same pattern as install applies. The User reload runs in the background
                    // after success, with empty callbacks, only to refresh the installed-pack
                    // cache and the stored rows.
                    result(false);
                };

                try
                {
                    // Check for null.
                    if (stickerPack == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "ArchiveStickerPack stickerPack is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check for null.
                    if (String.IsNullOrEmpty(stickerPack.ServiceName))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "ArchiveStickerPack stickerPack.ServiceName is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the service.
                    var service = ServiceManager.GetByName(stickerPack.ServiceName);

                    // Check for null.
                    if (service == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "ArchiveStickerPack service is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if the service is not running.
                    if (!ServiceManager.IsRunning(service))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "ArchiveStickerPack service is not running in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the sticker service.
                    var stickerService = service as IStickers;

                    // Check for null.
                    if (stickerService == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "ArchiveStickerPack stickerService is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Inform the service of archive.
                    stickerService.StickerPackArchived(stickerPack, (bool installResult) =>
                    {
                        // Check whether it was successful.
                        if (installResult)
                        {
                            // Update the cache.
                            GetStickerPacks(StickerPackType.User, (List<ServiceStickerPacks> currentResult) => { }, (ServiceStickerPacks deltaResult) => { }, false);

                            // Execute.
                            result(true);
                        }
                        else
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "ArchiveStickerPack call to ISticker.StickerPackArchived failed for StickerManager.");

                            // Execute default error.
                            errorResponse();
                        }
                    });

                }
                catch (Exception)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "ArchiveStickerPack exception in archive/unarchive of sticker pack for StickerManager.");

                    // Execute default error.
                    errorResponse();
                }
            });
        }

        /// <summary>
        /// Uninstalls a sticker pack.
        /// </summary>
        /// <returns>The sticker pack.</returns>
        /// <param name="stickerPack">Sticker pack.</param>
        /// <param name="result">Result.</param>
        public static Task UninstallStickerPack(StickerPack stickerPack, Action<bool> result)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    // The same pattern as install applies. Only the User type is reloaded, so
                    // Available and Trending rows keep their stale state until their own next
                    // load.
                    result(false);
                };

                try
                {
                    // Check for null.
                    if (stickerPack == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UninstallStickerPack stickerPack is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check for null.
                    if (String.IsNullOrEmpty(stickerPack.ServiceName))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UninstallStickerPack stickerPack.ServiceName is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the service.
                    var service = ServiceManager.GetByName(stickerPack.ServiceName);

                    // Check for null.
                    if (service == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UninstallStickerPack service is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if the service is not running.
                    if (!ServiceManager.IsRunning(service))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UninstallStickerPack service is not running in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the sticker service.
                    var stickerService = service as IStickers;

                    // Check for null.
                    if (stickerService == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UninstallStickerPack stickerService is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Inform the service of uninstall.
                    stickerService.StickerPackUninstalled(stickerPack, (bool installResult) =>
                    {
                        // Check whether it was successful.
                        if (installResult)
                        {
                            // Update the cache.
                            GetStickerPacks(StickerPackType.User, (List<ServiceStickerPacks> currentResult) => { }, (ServiceStickerPacks deltaResult) => { }, false);

                            // Execute.
                            result(true);
                        }
                        else
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "UninstallStickerPack call to ISticker.StickerPackUninstalled failed for StickerManager.");

                            // Execute default error.
                            errorResponse();
                        }
                    });

                }
                catch (Exception)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "UninstallStickerPack exception in uninstall of sticker pack for StickerManager.");

                    // Execute default error.
                    errorResponse();
                }
            });
        }

        /// <summary>
        /// Unarchives a sticker pack.
        /// </summary>
        /// <returns>The sticker pack.</returns>
        /// <param name="stickerPack">Sticker pack.</param>
        /// <param name="result">Result.</param>
        public static Task UnarchiveStickerPack(StickerPack stickerPack, Action<bool> result)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    // The same pattern as install applies. The reload happens only when the
                    // service reports success.
                    result(false);
                };

                try
                {
                    // Check for null.
                    if (stickerPack == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UnarchiveStickerPack stickerPack is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check for null.
                    if (String.IsNullOrEmpty(stickerPack.ServiceName))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UnarchiveStickerPack stickerPack.ServiceName is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the service.
                    var service = ServiceManager.GetByName(stickerPack.ServiceName);

                    // Check for null.
                    if (service == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UnarchiveStickerPack service is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Check if the service is not running.
                    if (!ServiceManager.IsRunning(service))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UnarchiveStickerPack service is not running in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the sticker service.
                    var stickerService = service as IStickers;

                    // Check for null.
                    if (stickerService == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "UnarchiveStickerPack stickerService is null for StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Inform the service of unarchived.
                    stickerService.StickerPackUnarchived(stickerPack, (bool installResult) =>
                    {
                        // Check whether it was successful.
                        if (installResult)
                        {
                            // Update the cache.
                            GetStickerPacks(StickerPackType.User, (List<ServiceStickerPacks> currentResult) => { }, (ServiceStickerPacks deltaResult) => { }, false);

                            // Execute.
                            result(true);
                        }
                        else
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "UnarchiveStickerPack call to ISticker.StickerPackUnarchived failed for StickerManager.");

                            // Execute default error.
                            errorResponse();
                        }
                    });

                }
                catch (Exception)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "UnarchiveStickerPack exception in unarchive of sticker pack for StickerManager.");

                    // Execute default error.
                    errorResponse();
                }
            });
        }

        /// <summary>
        /// Gets recent stickers.
        /// </summary>
        /// <returns>The sticker packs.</returns>
        /// <param name="result">Result.</param>
        public static Task GetRecentStickers(Action< List<Sticker>> result)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    // Null means there are no recent stickers yet, as well as a failure. An empty
                    // list is only returned when every stored entry was null.
                    result(null);
                };

                try
                {
                    // Get the recent stickers from the database.
                    lock (_recentStickersDatabaseLock)
                    {
                        // Create database access.
                        using (SqlDatabase<RecentStickersEntry> recentStickersDatabase = new SqlDatabase<RecentStickersEntry>(_recentStickersDatabaseLocation))
                        {
                            // Get first row.
                            RecentStickersEntry recentStickersEntry = recentStickersDatabase.Store.FirstOrDefault();

                            // Check for null.
                            if (recentStickersEntry == null)
                            {
                                // Execute error response.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Check for null.
                            if (recentStickersEntry.Stickers == null)
                            {
                                // Execute error response.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Get recent stickers from bytes.
                            List<Sticker> recentStickers;
                            // The recent list is kept as a single row holding the whole
                            // protobuf-serialized list. Only the first row is ever read.
                            using (MemoryStream stream = new MemoryStream(recentStickersEntry.Stickers))
                            {
                                recentStickers = Serializer.Deserialize<List<Sticker>>(stream);
                            }

                            // Check for null.
                            if (recentStickers == null)
                            {
                                // Execute error response.
                                errorResponse();

                                // Finished.
                                return;
                            }

                            // Remove any null stickers.
                            recentStickers = recentStickers.Where(x => x != null)?.ToList();

                            // Execute.
                            result(recentStickers);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "GetRecentStickers exception in getting recent stickers in StickerManager: " + e);

                    // Execute default error.
                    errorResponse();
                }
            });
        }

        /// <summary>
        /// Sets a recent sticker.
        /// </summary>
        /// <returns>The recent sticker.</returns>
        /// <param name="sticker">Sticker.</param>
        public static Task SetRecentSticker(Sticker sticker)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    // Get the recent stickers from the database.
                    lock (_recentStickersDatabaseLock)
                    {
                        // Create database access.
                        using (SqlDatabase<RecentStickersEntry> recentStickersDatabase = new SqlDatabase<RecentStickersEntry>(_recentStickersDatabaseLocation))
                        {
                            // Get first row.
                            RecentStickersEntry recentStickersEntry = recentStickersDatabase.Store.FirstOrDefault();
                            // The first sticker creates the single row. Later calls update that
                            // row instead of adding another.
                            List<Sticker> recentStickers = null;

                            // Check for null.
                            if (recentStickersEntry == null)
                            {
                                // Create.
                                recentStickersEntry = new RecentStickersEntry();

                                // Create proto object.
                                recentStickers = new List<Sticker>();
                                // No duplicate or size check is needed here, because the new list
                                // holds only this sticker.
                                recentStickers.Add(sticker);

                                // Convert to bytes.
                                using (MemoryStream stream = new MemoryStream())
                                {
                                    Serializer.Serialize(stream, recentStickers);
                                    recentStickersEntry.Stickers = stream.ToArray();
                                }

                                // Add back to database.
                                recentStickersDatabase.Add(recentStickersEntry);

                                // Done.
                                return;
                            }

                            // Get the bytes from the database.
                            using (MemoryStream stream = new MemoryStream(recentStickersEntry.Stickers))
                            {
                                recentStickers = Serializer.Deserialize<List<Sticker>>(stream);
                            }

                            // Check for null.
                            if (recentStickers == null)
                            {
                                // An unreadable or empty stored list restarts the history from
                                // this sticker.
                                recentStickers = new List<Sticker>();
                            }

                            // Remove the sticker if exists.
                            var existingSticker = recentStickers.Where(x => x.Id == sticker.Id).FirstOrDefault();
                            // The lookup is by Id only, so a sticker with the same Id is treated
                            // as the same sticker even if it comes from another pack. The newest
                            // copy replaces the old one and moves to the front.
                            if (existingSticker != null)
                            {
                                recentStickers.Remove(existingSticker);
                            }

                            // Insert new sticker.
                            recentStickers.Insert(0, sticker);

                            // Take 36.
                            recentStickers = recentStickers.Take(RECENT_STICKERS_LIMIT).ToList();

                            // Remove any null stickers.
                            recentStickers = recentStickers.Where(x => x != null)?.ToList();

                            // Convert back to bytes.
                            using (MemoryStream stream = new MemoryStream())
                            {
                                // The list is ordered newest first and capped at
                                // RECENT_STICKERS_LIMIT. For example, with 36 stored stickers, a
                                // new one goes to index 0 and the oldest is dropped.
                                Serializer.Serialize(stream, recentStickers);
                                recentStickersEntry.Stickers = stream.ToArray();
                            }

                            // Save to database.
                            recentStickersDatabase.Update(recentStickersEntry);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "SetRecentSticker exception in setting recent sticker in StickerManager: " + e);
                }
            });
        }

        /// <summary>
        /// Get the attribution logo for the service.
        /// </summary>
        /// <param name="service">Service.</param>
        /// <param name="result">Result.</param>
        public static Task GetAttributionLogo(Service service, Action<byte[]> result)
        {
            // Run in background.
            return Task.Factory.StartNew(() =>
            {
                // Define default error response, used repeatedly.
                Action errorResponse = () =>
                {
                    // The logo bytes are passed through unchecked, so result may also receive null
                    // from the service itself.
                    result(null);
                };

                try
                {
                    // Check if the service is not running.
                    if (!ServiceManager.IsRunning(service))
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "GetAttributionLogo service is not running in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Get the service's stickers implementation.
                    var stickersService = ServiceManager.Get<IStickers>(service.Guid);

                    // Check for null.
                    if (stickersService == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "GetAttributionLogo stickersService is null in StickerManager.");

                        // Execute default error.
                        errorResponse();

                        // Finished.
                        return;
                    }

                    // Call the sticker service.
                    stickersService.GetStickersAttributionLogo((byte[] attributionLogo) =>
                    {
                        // Execute.
                        result(attributionLogo);
                    });
                }
                catch (Exception e)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "GetAttributionLogo exception in getting attribution logo in StickerManager: " + e);

                    // Execute default error.
                    errorResponse();
                }
            });
        }

        /// <summary>
        /// Sets the position of a sticker pack in the ordering.
        /// </summary>
        /// <param name="stickerPack">Sticker pack.</param>
        /// <param name="position">Position.</param>
        public static void SetStickerPackOrder(StickerPack stickerPack, int position)
        {
            try
            {
                // Get context.
                var context = Application.Context;

                // Get preferences.
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(context);

                // Get editor.
                ISharedPreferencesEditor editor = prefs.Edit();

                // Get original preferences value.
                string orderedPrefStr = prefs.GetString(SHARED_PREFERENCES_KEY_STICKERPACKS_ORDER, String.Empty);
                // Reordering needs a saved order, which only HandleOrderingStickerPacks writes.
                // Before the first ordered User load, this call does nothing.
                if (String.IsNullOrEmpty(orderedPrefStr))
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "SetStickerPackOrder orderedPrefStr is empty in StickerManager.");

                    // Finished.
                    return;
                }

                // Get the order.
                byte[] buffer = Base64.Decode(orderedPrefStr, Base64Flags.Default);
                // The position is an index into the list before the entry is removed, and may
                // equal Count to mean the end. For example, moving index 1 to position 4 in five
                // entries removes it, then inserts it at 3, so it ends up after the entry that was
                // at index 3.
                List<StickerPackOrderEntry> stickerPackOrderEntries;
                using (MemoryStream stream = new MemoryStream(buffer))
                {
                    stickerPackOrderEntries = Serializer.Deserialize<List<StickerPackOrderEntry>>(stream);
                }

                // Check for null.
                if (stickerPackOrderEntries == null)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "SetStickerPackOrder stickerPackOrderEntries is null in StickerManager.");

                    // Finished.
                    return;
                }

                // Sanity check.
                if (stickerPackOrderEntries.Count == 0)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "SetStickerPackOrder stickerPackOrderEntries.Count is 0 in StickerManager.");

                    // Finished.
                    return;
                }

                // Check for bad position.
                if (position < 0)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "SetStickerPackOrder position is < 0 in StickerManager.");

                    // Finished.
                    return;
                }

                // Check for bad position.
                if (position > stickerPackOrderEntries.Count)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "SetStickerPackOrder position > stickerPackOrderEntries.Count in StickerManager.");

                    // Finished.
                    return;
                }

                // Get the entry.
                var orderEntry = stickerPackOrderEntries.Where(x => x.ServiceName == stickerPack.ServiceName && x.StickerPackId == stickerPack.Id).FirstOrDefault();

                // Check for null.
                if (orderEntry == null)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "SetStickerPackOrder orderEntry is null in StickerManager.");

                    // Finished.
                    return;
                }

                // Get the original index.
                var originalIndex = stickerPackOrderEntries.IndexOf(orderEntry);

                // Remove.
                stickerPackOrderEntries.Remove(orderEntry);

                // Check which direction.
                if (position <= originalIndex)
                {
                    // Insert the entry.
                    stickerPackOrderEntries.Insert(position, orderEntry);
                }
                else if (position > originalIndex)
                {
                    // Insert the entry.
                    stickerPackOrderEntries.Insert(position - 1, orderEntry);
                }

                // Create bytes and save.
                using (MemoryStream stream = new MemoryStream())
                {
                    // The order is stored as base64 of a protobuf list of (service name, pack id)
                    // pairs. HandleOrderingStickerPacks reads and rewrites the same key, so both
                    // must keep this format and the ProtoMember numbers.
                    Serializer.Serialize(stream, stickerPackOrderEntries);
                    string data = Base64.EncodeToString(stream.ToArray(), Base64Flags.Default);
                    editor.PutString(SHARED_PREFERENCES_KEY_STICKERPACKS_ORDER, data);
                    editor.Apply();
                }
            }
            catch (Exception e)
            {
                // Debug.
                Utils.DebugPrint(TAG, "SetStickerPackOrder exception setting sticker pack order in StickerManager: " + e);
            }
        }

        /// <summary>
        /// Handles things when we receive a delta from service for available packs.
        /// </summary>
        /// <param name="service">Service.</param>
        /// <param name="hash">Hash.</param>
        /// <param name="currentResultPacks">Current result packs.</param>
        /// <param name="deltaResult">Delta result.</param>
        private static void HandleDeltaForAvailable(Service service, string hash,
            List<ServiceStickerPacks> currentResultPacks, Action<ServiceStickerPacks> deltaResult)
        {
            // The three delta handlers differ only in type and service call. They must keep the
            // same steps so that rows for each type stay comparable.
            StickerPackType stickerPackType = StickerPackType.Available;

            var stickerService = ServiceManager.Get<IStickers>(service.Guid);
            // When this returns early, no delta and no null are reported for this service.
            if (stickerService == null)
            {
                Utils.DebugPrint(TAG, "HandleDeltaForAvailable stickersService is null in StickerManager.");

                return;
            }

            // Check the service for new packs.
            stickerService.GetAvailableStickerPacks(hash, (ServiceStickerPacks deltaServiceStickerPacks) =>
            {
                // Check for null.
                if (deltaServiceStickerPacks != null && deltaServiceStickerPacks.StickerPacks != null)
                {
                    // Iterate sticker packs.
                    foreach (var stickerPack in deltaServiceStickerPacks.StickerPacks)
                    {
                        // Ensure featured sticker locations generated.
                        HandleStickerLocationCreation(service, stickerPack.FeaturedSticker, stickerPack.HasAnimated);
                    }

                    // Update database downloads entry.
                    HandleUpdateForPacksDownloads(service, stickerPackType, deltaServiceStickerPacks);

                    // Check if we already returned these packs.
                    if (currentResultPacks.Where(x => x.ServiceName == service.Information.ServiceName).FirstOrDefault() == null)
                    {
                        // Execute.
                        deltaResult(deltaServiceStickerPacks);
                    }
                }
            });
        }

        /// <summary>
        /// Handles things when we receive a delta from service for trending packs.
        /// </summary>
        /// <param name="service">Service.</param>
        /// <param name="hash">Hash.</param>
        /// <param name="currentResultPacks">Current result packs.</param>
        /// <param name="deltaResult">Delta result.</param>
        private static void HandleDeltaForTrending(Service service, string hash,
            List<ServiceStickerPacks> currentResultPacks, Action<ServiceStickerPacks> deltaResult)
        {
            StickerPackType stickerPackType = StickerPackType.Trending;

            var stickerService = ServiceManager.Get<IStickers>(service.Guid);
            // The same as the Available handler applies. Locations are generated before the row is
            // saved, so stored featured stickers already carry local paths.
            if (stickerService == null)
            {
                Utils.DebugPrint(TAG, "HandleDeltaForTrending stickersService is null in StickerManager.");

                return;
            }

            // Check the service for trending packs.
            stickerService.GetTrendingStickerPacks(hash, (ServiceStickerPacks deltaServiceStickerPacks) =>
            {
                // Check for null.
                if (deltaServiceStickerPacks != null && deltaServiceStickerPacks.StickerPacks != null)
                {
                    // Iterate sticker packs.
                    foreach (var stickerPack in deltaServiceStickerPacks.StickerPacks)
                    {
                        // Ensure featured sticker locations generated.
                        HandleStickerLocationCreation(service, stickerPack.FeaturedSticker, stickerPack.HasAnimated);
                    }

                    // Update database downloads entry.
                    HandleUpdateForPacksDownloads(service, stickerPackType, deltaServiceStickerPacks);

                    // Check if we already returned these packs.
                    if (currentResultPacks.Where(x => x.ServiceName == service.Information.ServiceName).FirstOrDefault() == null)
                    {
                        // Execute.
                        deltaResult(deltaServiceStickerPacks);
                    }
                }
            });
        }

        /// <summary>
        /// Handles things when we receive a delta from service for user packs.
        /// </summary>
        /// <param name="service">Service.</param>
        /// <param name="hash">Hash.</param>
        /// <param name="currentResultPacks">Current result packs.</param>
        /// <param name="deltaResult">Delta result.</param>
        private static void HandleDeltaForUser(Service service, string hash,
            List<ServiceStickerPacks> currentResultPacks, Action<ServiceStickerPacks> deltaResult)
        {
            StickerPackType stickerPackType = StickerPackType.User;

            var stickerService = ServiceManager.Get<IStickers>(service.Guid);
            // The same as the Available handler applies. Each User delta also changes the rows
            // that the next load uses to rebuild the installed-pack cache.
            if (stickerService == null)
            {
                Utils.DebugPrint(TAG, "HandleDeltaForUser stickersService is null in StickerManager.");

                return;
            }

            // Check the service for user packs.
            stickerService.GetUserStickerPacks(hash, (ServiceStickerPacks deltaServiceStickerPacks) =>
            {
                // Check for null.
                if (deltaServiceStickerPacks != null && deltaServiceStickerPacks.StickerPacks != null)
                {
                    // Iterate sticker packs.
                    foreach (var stickerPack in deltaServiceStickerPacks.StickerPacks)
                    {
                        // Ensure featured sticker locations generated.
                        HandleStickerLocationCreation(service, stickerPack.FeaturedSticker, stickerPack.HasAnimated);
                    }

                    // Update database downloads entry.
                    HandleUpdateForPacksDownloads(service, stickerPackType, deltaServiceStickerPacks);

                    // Check if we already returned these packs.
                    if (currentResultPacks.Where(x => x.ServiceName == service.Information.ServiceName).FirstOrDefault() == null)
                    {
                        // Execute.
                        deltaResult(deltaServiceStickerPacks);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the update for packs downloads.
        /// </summary>
        /// <param name="service">Service.</param>
        /// <param name="deltaServiceStickerPacks">Delta service sticker packs.</param>
        private static void HandleUpdateForPacksDownloads(Service service, StickerPackType stickerPackType, ServiceStickerPacks deltaServiceStickerPacks)
        {
            // Handle the local downloads database.
            lock (_serviceStickerPacksDatabaseLock)
            {
                // Create database access.
                using (SqlDatabase<ServiceStickerPacksEntry> serviceStickerPacksDatabase = new SqlDatabase<ServiceStickerPacksEntry>(_serviceStickerPacksDatabaseLocation))
                {
                    // Remove existing entry for the service and type.
                    serviceStickerPacksDatabase.Store.Delete(x => x.ServiceName == service.Information.ServiceName &&
                        x.Type == stickerPackType);

                    // Create new entry for the service and type.
                    ServiceStickerPacksEntry serviceStickerPacksEntry = new ServiceStickerPacksEntry()
                    {
                        ServiceName = service.Information.ServiceName,
                        Hash = deltaServiceStickerPacks.Hash,
                        Type = stickerPackType
                    };
                    // The existing row is deleted and a new one is added, so at most one row
                    // exists per service and type. The new row gets a fresh Id.
                    using (MemoryStream stream = new MemoryStream())
                    {
                        Serializer.Serialize(stream, deltaServiceStickerPacks);
                        serviceStickerPacksEntry.ServiceStickerPacks = stream.ToArray();
                    }

                    // Add to database.
                    serviceStickerPacksDatabase.Add(serviceStickerPacksEntry);
                }
            }
        }

        /// <summary>
        /// Ensures file locations generated for a sticker.
        /// </summary>
        /// <param name="sticker">Sticker.</param>
        private static void HandleStickerLocationCreation(Service service, Sticker sticker, bool hasAnimated)
        {
            // Get cached stickers directory.
            string cachedStickersDirectory = MediaManager.GetCachedStickersPath(service);

            // Attempt to create or update path to file locally.
            string stickerFilename = sticker.StickerPackId + "-" + sticker.Id;

            // Check the extension.
            string extension = MediaManager.GetExtensionWithoutPeriod(stickerFilename);

            // Ensure it has a .webp extension if no extension or invalid extension.
            if (extension == null || (!extension.EndsWith("webp") && !extension.EndsWith("gif")))
            {
                // Append file extension to name.
                stickerFilename += ".webp";
            }

            // Attempt to get the still name.
            sticker.LocationStill = Path.Combine(cachedStickersDirectory, stickerFilename);

            // Check if the sticker pack has animated.
            if (hasAnimated)
            {
                // Define animated filename.
                string animatedStickerFilename = STICKER_FILENAME_ANIMATED_PREFIX + stickerFilename;

                // Attempt to get the animated name.
                sticker.LocationAnimated = Path.Combine(cachedStickersDirectory, animatedStickerFilename);
            }
        }

        /// <summary>
        /// Updates the sticker locations into the download packs database.
        /// </summary>
        /// <param name="sticker">Sticker.</param>
        private static void HandleStickerLocationUpdate(Sticker sticker)
        {
            // This lock is not reentrant across threads. Calling this from inside another locked
            // database block on a different thread waits for that block to finish.
            lock (_serviceStickerPacksDatabaseLock)
            {
                // Create database access.
                using (SqlDatabase<ServiceStickerPacksEntry> serviceStickerPacksDatabase = new SqlDatabase<ServiceStickerPacksEntry>(_serviceStickerPacksDatabaseLocation))
                {
                    // Get entries.
                    var serviceStickerPacksEntries = serviceStickerPacksDatabase.Store.Where(x => x.ServiceName == sticker.ServiceName).ToList();

                    // Check for any.
                    if (serviceStickerPacksEntries.Count == 0)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "HandleStickerLocationUpdate serviceStickerPacksEntries.Count is 0.");

                        // Finished.
                        return;
                    }

                    // Iterate entries.
                    foreach (var serviceStickerPacksEntry in serviceStickerPacksEntries)
                    {
                        // Get ServiceStickerPacks from bytes.
                        ServiceStickerPacks serviceStickerPacks;
                        using (MemoryStream stream = new MemoryStream(serviceStickerPacksEntry.ServiceStickerPacks))
                        {
                            serviceStickerPacks = Serializer.Deserialize<ServiceStickerPacks>(stream);
                        }

                        // Check for null.
                        if (serviceStickerPacks == null)
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "HandleStickerLocationUpdate serviceStickerPacks is null.");

                            // Skip.
                            continue;
                        }

                        // Get sticker pack.
                        var stickerPack = serviceStickerPacks.StickerPacks.Where(x => x.Id == sticker.StickerPackId).FirstOrDefault();

                        // Check for null.
                        if (stickerPack == null)
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "HandleStickerLocationUpdate serviceStickerPacks is null.");

                            // Skip.
                            continue;
                        }

                        // Check if this is the featured sticker and update.
                        if (stickerPack.FeaturedSticker.Id == sticker.Id)
                        {
                            // The featured sticker is assumed to be present on every stored pack.
                            // The locations are copied, not recomputed.
                            stickerPack.FeaturedSticker.LocationStill = sticker.LocationStill;
                            stickerPack.FeaturedSticker.LocationAnimated = sticker.LocationAnimated;
                        }

                        // Get the full sticker pack.
                        var fullStickerPack = stickerPack as FullStickerPack;

                        // Check for null.
                        if (fullStickerPack == null)
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "HandleStickerLocationUpdate fullStickerPack is null.");
                        }
                        else
                        {
                            // Get the original sticker.
                            var originalSticker = fullStickerPack.Stickers.Where(x => x.Id == sticker.Id).FirstOrDefault();

                            // Check for null.
                            if (originalSticker == null)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "HandleStickerLocationUpdate originalSticker is null.");
                            }
                            else
                            {
                                // Update original sticker.
                                originalSticker.LocationStill = sticker.LocationStill;
                                // A copy of this sticker held inside a full pack's list is updated
                                // as well. Other types for the same service are updated in the
                                // same pass.
                                originalSticker.LocationAnimated = sticker.LocationAnimated;
                            }
                        }

                        // Convert to bytes.
                        using (MemoryStream stream = new MemoryStream())
                        {
                            Serializer.Serialize(stream, serviceStickerPacks);
                            serviceStickerPacksEntry.ServiceStickerPacks = stream.ToArray();
                        }

                        // Update is database.
                        serviceStickerPacksDatabase.Update(serviceStickerPacksEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the ordering of sticker packs.
        /// </summary>
        /// <returns>The ordered result.</returns>
        /// <param name="currentResult">Current result.</param>
        private static List<ServiceStickerPacks> HandleOrderingStickerPacks(List<ServiceStickerPacks> currentResult)
        {
            // The ordered result always has exactly one entry, at index 0, named
            // ServiceNameOrdered, with an empty hash.
            try
            {
                // Create new list.
                List<ServiceStickerPacks> orderedResult = new List<ServiceStickerPacks>();

                // Get first item.
                orderedResult.Add(new ServiceStickerPacks()
                {
                    ServiceName = ServiceNameOrdered,
                    Hash = String.Empty,
                    StickerPacks = new List<StickerPack>()
                });

                // Get context.
                var context = Application.Context;

                // Get preferences.
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(context);

                // Get editor.
                ISharedPreferencesEditor editor = prefs.Edit();

                // Get original preferences value.
                string orderedPrefStr = prefs.GetString(SHARED_PREFERENCES_KEY_STICKERPACKS_ORDER, String.Empty);
                // Saved entries come first, in saved order. Each one is removed from its service
                // list so it is not added twice. Entries whose pack no longer exists are skipped,
                // and are dropped when the order is rewritten.
                if (!String.IsNullOrEmpty(orderedPrefStr))
                {
                    // Get the order.
                    byte[] buffer = Base64.Decode(orderedPrefStr, Base64Flags.Default);
                    List<StickerPackOrderEntry> stickerPackOrderEntries;
                    using (MemoryStream stream = new MemoryStream(buffer))
                    {
                        stickerPackOrderEntries = Serializer.Deserialize<List<StickerPackOrderEntry>>(stream);
                    }

                    // Check for null.
                    if (stickerPackOrderEntries == null)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "HandleOrderingStickerPacks stickerPackOrderEntries is null.");

                        // Finished.
                        return null;
                    }

                    // Iterate ordering.
                    foreach (var stickerPackOrderEntry in stickerPackOrderEntries)
                    {
                        // A failure on one saved entry is logged and skipped, so the remaining
                        // saved order is still applied.
                        try
                        {
                            // Find or get the service packs entry.
                            var serviceStickerPack = currentResult.Where(x =>
                                x.ServiceName == stickerPackOrderEntry.ServiceName).FirstOrDefault();

                            // Check for null.
                            if (serviceStickerPack == null)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "HandleOrderingStickerPacks serviceStickerPack is null.");

                                // Skip.
                                continue;
                            }

                            // Get the sticker pack.
                            var stickerPack = serviceStickerPack.StickerPacks.Where(x => x.Id == stickerPackOrderEntry.StickerPackId).FirstOrDefault();

                            // Check for null.
                            if (stickerPack == null)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "HandleOrderingStickerPacks stickerPack is null.");

                                // Skip.
                                continue;
                            }

                            // Remove from service.
                            serviceStickerPack.StickerPacks.Remove(stickerPack);

                            // Add to the order.
                            orderedResult[0].StickerPacks.Add(stickerPack);
                        }
                        catch (Exception e)
                        {
                            // Debug.
                            Utils.DebugPrint(TAG, "HandleOrderingStickerPacks exception processing stickerPackOrderEntry: " + e);
                        }
                    }
                }

                // Iterate remaining.
                foreach (var serviceStickerPack in currentResult)
                {
                    // Packs not in the saved order, such as newly installed ones, are appended
                    // after the saved ones, in service order and then in list order.
                    try
                    {
                        // Iterate remaining sticker packs.
                        foreach (var stickerPack in serviceStickerPack.StickerPacks)
                        {
                            try
                            {
                                // Add to the order.
                                orderedResult[0].StickerPacks.Add(stickerPack);
                            }
                            catch (Exception e)
                            {
                                // Debug.
                                Utils.DebugPrint(TAG, "HandleOrderingStickerPacks exception processing stickerPack: " + e);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Debug.
                        Utils.DebugPrint(TAG, "HandleOrderingStickerPacks exception processing serviceStickerPack: " + e);
                    }
                }

                // Get list of entries to save.
                List<StickerPackOrderEntry> entries = new List<StickerPackOrderEntry>();
                // The saved order is rewritten on every ordered load, so it always mirrors the
                // current set of installed packs.
                foreach(var stickerPack in orderedResult[0].StickerPacks)
                {
                    // Add entry.
                    entries.Add(new StickerPackOrderEntry()
                    {
                        ServiceName = stickerPack.ServiceName,
                        StickerPackId = stickerPack.Id
                    });
                }

                // Create bytes and save.
                using (MemoryStream stream = new MemoryStream())
                {
                    // Apply writes asynchronously, so a SetStickerPackOrder that runs right after
                    // this still sees the new value in memory.
                    Serializer.Serialize(stream, entries);
                    string data = Base64.EncodeToString(stream.ToArray(), Base64Flags.Default);
                    editor.PutString(SHARED_PREFERENCES_KEY_STICKERPACKS_ORDER, data);
                    editor.Apply();
                }

                // Check for zero.
                if (orderedResult[0].StickerPacks.Count == 0)
                {
                    // Debug.
                    Utils.DebugPrint(TAG, "HandleOrderingStickerPacks orderedResult.Count is 0.");

                    // Return null.
                    return null;
                }

                // Return result.
                return orderedResult;
            }
            catch (Exception e)
            {
                // Debug.
                Utils.DebugPrint(TAG, "HandleOrderingStickerPacks exception building ordered sticker packs: " + e);

                // Return null.
                return null;
            }
        }
    }
}

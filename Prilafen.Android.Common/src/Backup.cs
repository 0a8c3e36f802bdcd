using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Prilafen.Framework;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// Backs up the Prilafen path, plus optional media under "Media/..." entry names, into a dated
    /// zip. A restore extracts into a temp folder and then replaces the Prilafen path.
    /// RestorePrilafenMoveExtra later moves restored media into the media folders or deletes it.
    /// </summary>
    public class Backup
    {
        /// <summary>
        /// Backup log tag.
        /// </summary>
        private const string TAG_BACKUP = "[Backup]";

        /// <summary>
        /// Restore log tag.
        /// </summary>
        private const string TAG_RESTORE = "[Restore]";

        /// <summary>
        /// The media directory name located in the prilafen path.
        /// </summary>
        private const string MediaDirectoryName = "Media";

        /// <summary>
        /// Public file date name for event callbacks.
        /// </summary>
        public static string _zipFileDateName = null;

        /// <summary>
        /// True when any of chars occurs in obj. obj must not be null, because IndexOfAny is called
        /// on it; MoveVolumes checks for null before calling this.
        /// </summary>
        private static bool Contains(string obj, params char[] chars)
        {
            return obj.IndexOfAny(chars) >= 0;
        }

        /// <summary>
        /// Directory.Move only renames, so it fails across volumes and also when destDirName
        /// already exists. Any exception, not only a cross-volume one, falls back to the
        /// copy-then-delete path, which merges into an existing destination.
        /// </summary>
        private static void Move(string sourceDirName, string destDirName)
        {
            try
            {
                //Try quick move, but this will fail if source and destination is mounted on different device or volume
                Directory.Move(sourceDirName, destDirName);
            }
            catch (Exception)
            {
                Utils.DebugPrint(TAG_RESTORE, "Move Exception caught attempting quick move, doing long move: ");

                // Do move from different volumes, mount or device
                MoveVolumes(sourceDirName, destDirName);
            }
        }

        /// <summary>
        /// Directory.Move does not work from different volume or device volume,
        /// We wiil use this function to move a directory from a volume or mount device
        /// </summary>
        /// <param name="sourceDirName">The Source directory full path to move from</param>
        /// <param name="destDirName">The Destination directory full path to move to</param>
        private static void MoveVolumes(string sourceDirName, string destDirName)
        {
            Utils.DebugPrint(TAG_RESTORE, "MoveVolumes starting validation checks.");

            // Ensure the source directory is not null and does not contain invalid path characters
            if (sourceDirName == null)
            {
                throw new ArgumentNullException("sourceDirName", "The source directory cannot be null.");
            }
            if (destDirName == null)
            {
                throw new ArgumentNullException("destDirName", "The destination directory cannot be null.");
            }
            // Whitespace-only paths trim to empty and are rejected by the length check below.
            sourceDirName = sourceDirName.Trim();
            destDirName = destDirName.Trim();
            if (sourceDirName.Length == 0 || destDirName.Length == 0)
            {
                throw new ArgumentException("sourceDirName or destDirName is a zero-length string.");
            }
            var invalidChars = Path.GetInvalidPathChars();
            if (Contains(sourceDirName, invalidChars))
            {
                throw new ArgumentException("The directory contains invalid path characters.", "sourceDirName");
            }
            if (Contains(destDirName, invalidChars))
            {
                throw new ArgumentException("The directory contains invalid path characters.", "destDirName");
            }

            // Initialize source and destination directory objects
            var sourceDir = new DirectoryInfo(sourceDirName);
            var destDir = new DirectoryInfo(destDirName);

            // Only the source must exist. An existing destination is merged into rather than
            // rejected.
            if (!sourceDir.Exists)
            {
                throw new DirectoryNotFoundException("The path specified by sourceDirName is invalid: " + sourceDirName);
            }

            Utils.DebugPrint(TAG_RESTORE, "MoveVolumes finished validation checks.");

            // Create the new directory structure if necessary
            if (!destDir.Exists)
            {
                Directory.CreateDirectory(destDirName);
            }

            // 1. Copy the files in the directory.
            foreach (var file in sourceDir.GetFiles())
            {
                var filePath = Path.Combine(destDirName, file.Name);
                // Same-named files in the destination are replaced. Destination files missing from
                // the source are left in place.
                file.CopyTo(filePath, overwrite: true);
            }

            // 2. Copy the sub-directory structure via recursion (this copies the files of the sub-directories also).
            foreach (var subDir in sourceDir.GetDirectories())
            {
                var dirPath = Path.Combine(destDirName, subDir.Name);
                // Each recursive call deletes its own source subfolder once copied. If an
                // exception stops the process partway, the source is left partly deleted and the
                // destination partly filled.
                MoveVolumes(subDir.FullName, dirPath);
            }

            //3. Delete the source directory via recursion.
            Directory.Delete(sourceDirName, recursive: true);

            // Done moving (renaming) directories.
            Utils.DebugPrint(TAG_RESTORE, "MoveVolumes finished.");
        }

        /// <summary>
        /// Gets the local backup location, without ending / or \\
        /// </summary>
        /// <returns>The local backup location.</returns>
        public static string GetLocalBackupLocation(string publicStoragePath)
        {
            // A null storage path gives null, and every caller shown checks for it.
            if (publicStoragePath == null)
            {
                Utils.DebugPrint(TAG_BACKUP, "GetLocalBackupLocation was passed null for publicStoragePath.");
                return null;
            }
            // Creates "PrilafenBackup" on demand, so even a lookup creates the folder.
            var backupFolder = Path.Combine(publicStoragePath, "PrilafenBackup");
            if (!Directory.Exists(backupFolder))
            {
                Directory.CreateDirectory(backupFolder);
            }
            Utils.DebugPrint(TAG_BACKUP, $"GetLocalBackupLocation returning location: {backupFolder}");
            return backupFolder;
        }

        /// <summary>
        /// Gets the local backed up restore files with full path.
        /// </summary>
        /// <returns>The local backed up restore files.</returns>
        /// <param name="c">Context context.</param>
        public static IEnumerable<string> GetLocalBackedUpFiles(Context c)
        {
            var backupFolder = GetLocalBackupLocation(AndroidPlatform.GetPublicStoragePath());
            if (backupFolder == null)
            {
                return Enumerable.Empty<string>();
            }
            // SearchOption.AllDirectories also lists zips in nested folders. The enumeration is
            // lazy, so the folder is read when the result is iterated.
            return Directory.EnumerateFiles(backupFolder, "*.zip", SearchOption.AllDirectories);
        }

        /// <summary>
        /// Best-effort clear. A missing directory is a no-op, and per-item failures are only
        /// logged, so content may remain afterwards. Files go first, then subfolders. The root
        /// itself is removed only when deleteDirectory is true.
        /// </summary>
        private static void DeleteAllInDirectory(string directory, bool deleteDirectory = false)
        {
            if (!Directory.Exists(directory))
            {
                Utils.DebugPrint(TAG_RESTORE, $"DeleteAllInDirectory directory does not exist: {directory}");
                return;
            }
            // Delete all files in folder
            foreach (var filename in Directory.EnumerateFiles(directory, "*.*", SearchOption.AllDirectories))
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception ex)
                {
                    Utils.DebugPrint(TAG_RESTORE, $"DeleteAllInDirectoryfailed to delete file {filename}: {ex.Message}");
                }
            }
            // Delete all directories under folder
            foreach (var dir in Directory.EnumerateDirectories(directory, "*", SearchOption.AllDirectories))
            {
                try
                {
                    Directory.Delete(dir, true);
                }
                catch (Exception ex)
                {
                    Utils.DebugPrint(TAG_RESTORE, $"DeleteAllInDirectory failed to delete directory {dir}: {ex.Message}");
                }
            }
            if (deleteDirectory)
            {
                try
                {
                    Directory.Delete(directory, true);
                }
                catch (Exception ex)
                {
                    Utils.DebugPrint(TAG_RESTORE, $"DeleteAllInDirectory failed to delete passed in root directory {directory}: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Fetchs all files in directory and sub directory.
        /// </summary>
        /// <returns>All files.</returns>
        /// <param name="directory">Directory.</param>
        private static IEnumerable<string> FetchAllFiles(string directory)
        {
            return Directory.EnumerateFiles(directory, "*.*", SearchOption.AllDirectories);
        }

        /// <summary>
        /// Gets the name of the zip file only from the filename, removing the directory contents and parents folders.
        /// </summary>
        /// <returns>The zip filename.</returns>
        /// <param name="directory">Directory.</param>
        /// <param name="filename">Filename.</param>
        private static string GetZipFileName(string directory, string filename)
        {
            // Cuts everything up to and including the first occurrence of directory. For example,
            // "/d/app" and "/d/app/db/a.db" give "db/a.db". Returns null when directory does not
            // occur in filename. Only one leading separator is stripped.
            var indexOf = filename.IndexOf(directory);
            if (indexOf == -1)
            {
                Utils.DebugPrint(TAG_BACKUP, "GetZipFileName was unable to find filename in directory passed in.");
                return null;
            }
            var name = filename.Substring(indexOf + directory.Length);
            if (name.StartsWith("/") || name.StartsWith("\\"))
            {
                return name.Substring(1);
            }
            Utils.DebugPrint(TAG_BACKUP, $"GetZipFileName returning zip filename: {name}");
            return name;
        }

        /// <summary>
        /// Restores a Prilafen backup.
        /// </summary>
        /// <returns>A backup restoration result.</returns>
        /// <param name="backupFile">Backup file.</param>
        public static async Task<bool> RestorePrilafen(string backupFile, Context c, Action<string> update)
        {
            // The wake lock spans both awaited background tasks, so it is released only when the
            // restore returns.
            using (Platform.AquireWakeLock("PrilafenRestore"))
            {
                // Ensure our inited value is true, if not, return false.
                if (!AndroidPlatform.Initialized)
                {
                    Utils.DebugPrint(TAG_RESTORE, "RestorePrilafen and AndroidPlatform not initialized, returning false.");
                    return false;
                }
                // Ensure file exists
                if (!File.Exists(backupFile))
                {
                    Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen and file does not exist: {backupFile}");
                    return false;
                }
                // Fetch Prilafen path
                var prilafenPath = AndroidPlatform.GetPrilafenPath(c);
                // Create a temporary directory in public so we can restore everything and still roll back
                var prilafenPathTemp = System.IO.Path.Combine(AndroidPlatform.GetPublicStoragePath(), "disarestoretemp");
                // The temp folder sits under public storage. An existing one is emptied but kept,
                // so no entries from an earlier restore are mixed in.
                var prilafenPathTempInfo = new DirectoryInfo(prilafenPathTemp);
                // Create or clear out temp directory for restoration
                update(c.GetString(Resource.String.settings_backup_restore_restore_subtitle_house_keeping));
                Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen creating or clearing out: {prilafenPathTemp}");
                await Task.Factory.StartNew(() =>
                {
                    if (prilafenPathTempInfo.Exists)
                    {
                        DeleteAllInDirectory(prilafenPathTemp);
                    }
                    else
                    {
                        prilafenPathTempInfo.Create();
                    }
                });
                update(c.GetString(Resource.String.settings_backup_restore_restore_subtitle_extracting));
                return await Task<bool>.Factory.StartNew(() =>
                {
                    // Current data is moved aside here so it can be put back if the move fails.
                    var prilafenPathOld = prilafenPath.TrimEnd(System.IO.Path.DirectorySeparatorChar) + "restoreold";
                    var currentMovedAside = false;
                    try
                    {
                        // Log restoration
                        Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen opening backup file: {backupFile}");
                        // The trailing separator makes the prefix test below exact.
                        // "/s/disarestoretemp/" does not match "/s/disarestoretemp2/x", which a
                        // bare "/s/disarestoretemp" would.
                        var extractRoot = System.IO.Path.GetFullPath(prilafenPathTemp);
                        if (!extractRoot.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                        {
                            extractRoot += System.IO.Path.DirectorySeparatorChar;
                        }
                        using (var zip = ZipStorer.Open(backupFile, System.IO.FileAccess.Read))
                        {
                            // Fetch files in zip
                            foreach (var entry in zip.ReadCentralDir())
                            {
                                var filename = entry.FilenameInZip;
                                // Skip stuff
                                if (SkipFiles(filename))
                                {
                                    continue;
                                }
                                // Full file path
                                var fileFullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(prilafenPathTemp, filename));
                                if (!fileFullPath.StartsWith(extractRoot, StringComparison.Ordinal))
                                {
                                    Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen skipping entry outside restore directory: {filename}");
                                    continue;
                                }
                                Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen extracting file: {fileFullPath}");
                                // Restore file
                                try
                                {
                                    // A failed entry stops the restore before the current data
                                    // is touched.
                                    zip.ExtractFile(entry, fileFullPath);
                                }
                                catch (Exception ex)
                                {
                                    Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen failed to restore file: {filename}: {ex}");
                                    throw;
                                }
                            }
                        }
                        // Clear out Prilafen
                        update(c.GetString(Resource.String.settings_backup_restore_restore_subtitle_deleting_current_database_and_settings));
                        Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen delete all in directory: {prilafenPath}");
                        // The root is moved aside whole, so that Directory.Move in Move can rename the
                        // temp folder into place; Directory.Move fails when the destination
                        // exists.
                        DeleteAllInDirectory(prilafenPathOld, true);
                        if (Directory.Exists(prilafenPath))
                        {
                            Directory.Move(prilafenPath, prilafenPathOld);
                            currentMovedAside = true;
                        }
                        // Move db from temp to main
                        update(c.GetString(Resource.String.settings_backup_restore_restore_subtitle_inserting_extracted_database_and_settings));
                        Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen move {prilafenPathTemp} to {prilafenPath}");
                        // On success the temp folder no longer exists under its own name. The next
                        // restore creates it again.
                        Move(prilafenPathTemp, prilafenPath);
                        DeleteAllInDirectory(prilafenPathOld, true);
                    }
                    catch (Exception ex)
                    {
                        // Log error
                        Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen failed to restore backup: {ex}");
                        // Put the current data back in place
                        if (currentMovedAside)
                        {
                            try
                            {
                                DeleteAllInDirectory(prilafenPath, true);
                                Directory.Move(prilafenPathOld, prilafenPath);
                            }
                            catch (Exception rollbackEx)
                            {
                                Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafen failed to put back current data: {rollbackEx}");
                            }
                        }
                        // Remove temp database
                        if (prilafenPathTempInfo.Exists)
                        {
                            // On failure only the temp folder is removed, including its root.
                            DeleteAllInDirectory(prilafenPathTemp, true);
                        }
                        return false;
                    }
                    return true;
                });
            }
        }

        /// <summary>
        /// Lists the extra restored directories that can be moved into place.
        /// </summary>
        /// <returns>The extra directory names.</returns>
        /// <param name="c">Context c.</param>
        public static IEnumerable<string> RestorePrilafenMoveExtraOptions(Context c)
        {
            // Check Images directory
            var prilafenImageDir = Path.Combine(AndroidPlatform.GetPrilafenPath(c), MediaDirectoryName);
            // Media exists here only after a restore whose archive held "Media/..." entries.
            // BackupPrilafen deletes this folder before archiving.
            if (Directory.Exists(prilafenImageDir))
            {
                yield return MediaDirectoryName;
            }
        }

        /// <summary>
        /// Moves or deletes the extra restored directories.
        /// </summary>
        /// <returns>The restore result.</returns>
        /// <param name="c">Context c.</param>
        /// <param name="options">Directory names and whether to keep them.</param>
        public static Task<bool> RestorePrilafenMoveExtra(Context c, IEnumerable<Tuple<string, bool>> options)
        {
            // Log restore start
            Utils.DebugPrint(TAG_RESTORE, "RestorePrilafenMoveExtra starting.");
            // The wake lock is taken inside the task, so it is held on the background thread for
            // the whole move.
            return Task<bool>.Factory.StartNew(() =>
            {
                using (Platform.AquireWakeLock("PrilafenRestoreExtra"))
                {
                    try
                    {
                        // options is enumerated on the background thread.
                        foreach (var tuple in options)
                        {
                            // Fetch full path
                            var prilafenDir = Path.Combine(AndroidPlatform.GetPrilafenPath(c), tuple.Item1);
                            Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafenMoveExtra starting {tuple.Item1}");
                            // Check if we are deleting this directory
                            if (!tuple.Item2)
                            {
                                Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafenMoveExtra deleting all in  {tuple.Item1}");
                                DeleteAllInDirectory(prilafenDir, true);
                                continue;
                            }
                            // Check if this is a media root
                            if (tuple.Item1 == MediaDirectoryName)
                            {
                                // Attempt to restore to
                                Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafenMoveExtra moving media directories");
                                // These folder names must match the prefixes BackupPrilafen uses
                                // when archiving media.
                                var imagePath = Path.Combine(prilafenDir, "Prilafen Images");
                                var audioPath = Path.Combine(prilafenDir, "Prilafen Audio");
                                var videoPath = Path.Combine(prilafenDir, "Prilafen Videos");
                                var filePath = Path.Combine(prilafenDir, "Prilafen Files");
                                // Move images
                                if (Directory.Exists(imagePath))
                                {
                                    Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafenMoveExtra moving media pictures directory");
                                    var fullPath = Prilafen.Framework.MediaManager.GetPrilafenPicturesPath();
                                    // The existing media folder is wiped and removed first, so
                                    // restored content replaces it instead of merging, and
                                    // Directory.Move finds no destination.
                                    DeleteAllInDirectory(fullPath, true);
                                    Move(imagePath, fullPath);
                                }
                                // Move audio
                                if (Directory.Exists(audioPath))
                                {
                                    Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafenMoveExtra moving media audio directory");
                                    var fullPath = Prilafen.Framework.MediaManager.GetPrilafenAudioPath();
                                    DeleteAllInDirectory(fullPath, true);
                                    Move(audioPath, fullPath);
                                }
                                // Move videos
                                if (Directory.Exists(videoPath))
                                {
                                    Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafenMoveExtra moving media video directory");
                                    var fullPath = Prilafen.Framework.MediaManager.GetPrilafenVideosPath();
                                    DeleteAllInDirectory(fullPath, true);
                                    Move(videoPath, fullPath);
                                }
                                // Move files
                                if (Directory.Exists(filePath))
                                {
                                    Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafenMoveExtra moving media files directory");
                                    var fullPath = Prilafen.Framework.MediaManager.GetPrilafenFilesPath();
                                    DeleteAllInDirectory(fullPath, true);
                                    Move(filePath, fullPath);
                                }
                                // Delete files remaining
                                Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafenMoveExtra final clean-up in {prilafenDir}");
                                // Removes anything left in Media, including subfolders other than
                                // the four known ones.
                                DeleteAllInDirectory(prilafenDir, true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Log error
                        Utils.DebugPrint(TAG_RESTORE, $"RestorePrilafenMoveExtra failed to restore-move extra {ex}");
                        // Stops at the failing entry. Entries already handled stay moved or
                        // deleted.
                        return false;
                    }
                    Utils.DebugPrint(TAG_RESTORE, "RestorePrilafenMoveExtra finished.");
                    return true;
                }
            });
        }

        /// <summary>
        /// Skips the files.
        /// </summary>
        /// <returns><c>true</c>, if files was skipped, <c>false</c> otherwise.</returns>
        /// <param name="fileName">File name.</param>
        private static bool SkipFiles(string fileName)
        {
            // Case-sensitive prefix with a forward slash. It also matches names such as
            // "database/thumbnailcache2".
            return fileName.StartsWith("database/thumbnailcache");
        }

        /// <summary>
        /// Archive the specified zip, baseDirectory and prependDirectory.
        /// </summary>
        /// <param name="zip">Zip.</param>
        /// <param name="baseDirectory">Base directory.</param>
        /// <param name="prependDirectory">Prepend directory.</param>
        private static void Archive(ZipStorer zip, string baseDirectory, string prependDirectory = "")
        {
            // Log
            Utils.DebugPrint(TAG_BACKUP, "Archive starting.");
            // Fetch all files in base directory
            var allFiles = FetchAllFiles(baseDirectory);
            // Loop through all the files and add to zip
            foreach (var f in allFiles)
            {
                Utils.DebugPrint(TAG_BACKUP, $"Archive processing {f}");
                // Zip File Name
                var zipFileName = GetZipFileName(baseDirectory, f);
                Utils.DebugPrint(TAG_BACKUP, $"Archive GetZipFileName produces {zipFileName}");
                // Skip certain files in database, like thumbnails
                if (SkipFiles(zipFileName))
                {
                    continue;
                }
                // Build filename, with prepend
                var name = prependDirectory == string.Empty ? zipFileName : System.IO.Path.Combine(prependDirectory, zipFileName);
                // With an empty prepend, core files sit at the archive root. Otherwise the prefix
                // nests them: "Media/Prilafen Images" plus "a/b.jpg" gives "Media/Prilafen
                // Images/a/b.jpg". The restore extracts that under the Prilafen path's Media
                // folder.
                Utils.DebugPrint(TAG_BACKUP, $"Archive proceeding with zipFileName of {name}");
                // Null
                if (name != null)
                {   
                    // A file that cannot be added is logged and left out. Archiving continues with
                    // the next file.
                    try
                    {   
                        // Add all files
                        zip.AddFile(ZipStorer.Compression.Deflate, f, name, string.Empty);
                    }
                    catch (Exception ex)
                    {
                        // Log error
                        Utils.DebugPrint(TAG_BACKUP, $"Archive failed to add file {f} as {name}: {ex}");
                    }
                }
            }
            // Log
            Utils.DebugPrint(TAG_BACKUP, "Archive finished.");
        }

        /// <summary>
        /// Backups the prilafen.
        /// </summary>
        /// <returns>Full path of the created zip file, or null on failure.</returns>
        /// <param name="c">Context c.</param>
        /// <param name="update">Update method.</param>
        public static async Task<string> BackupPrilafen(Context c, Action<string> update, bool media)
        {
            // Returns the full zip path, or null when the platform is not initialized, there is no
            // backup folder, or archiving throws.
            Utils.DebugPrint(TAG_BACKUP, "BackupPrilafen starting.");
            // Ensure our inited value is true, if not, return false.
            if (!AndroidPlatform.Initialized)
            {
                Utils.DebugPrint(TAG_BACKUP, "BackupPrilafen AndroidPlatform not initialized.");
                return null;
            }
            using (Platform.AquireWakeLock("PrilafenBackup"))
            {   
                // Sanity check, clear out media directory first
                Utils.DebugPrint("Performing sanity check...");
                // Clears any Media folder left by a restore. Otherwise the core archive would pick
                // it up as "Media/..." entries alongside the media archived below.
                var mediaTmp = System.IO.Path.Combine(AndroidPlatform.GetPrilafenPath(c), MediaDirectoryName);
                DeleteAllInDirectory(mediaTmp, true);
                Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen finished initializing media folder: {mediaTmp}");

                // Background task
                return await Task<string>.Factory.StartNew(() =>
                {   
                    // Fetch local backup folder
                    var backupFolder = GetLocalBackupLocation(AndroidPlatform.GetPublicStoragePath());
                    Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen got local backup folder: {backupFolder}");
                    // Ensure we have a valid folder.
                    if (backupFolder == null)
                    {
                        Utils.DebugPrint(TAG_BACKUP, "BackupPrilafen could not get local backup folder.");
                        return null;
                    }
                    // Format date
                    var name = DateTime.Now.ToString("s").Replace(':', '-');
                    name += ".zip";
                    backupFolder = System.IO.Path.Combine(backupFolder, name);
                    // Set before the archive is written, so it keeps the name even when the backup
                    // later fails and null is returned.
                    _zipFileDateName = name;
                    Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen created zip file date name: {_zipFileDateName}");
                    // Try and build zip archive
                    try
                    {
                        // Open zip
                        Utils.DebugPrint(TAG_BACKUP, "BackupPrilafen creating zip file.");
                        using (var zip = ZipStorer.Create(backupFolder, string.Empty))
                        {
                            // Backup database and settings
                            update(c.Resources.GetString(Resource.String.settings_backup_restore_backup_subtitle_backup_database_and_settings));
                            // Archive this path into the zip
                            var prilafenPath = AndroidPlatform.GetPrilafenPath(c);
                            Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen archiving core prilafen to: {prilafenPath}");
                            // The core path is archived without a prefix, so a restore places it
                            // directly into the Prilafen path.
                            Archive(zip, prilafenPath);
                            // Check if we are backing up media
                            if (media)
                            {
                                // Update UI
                                update(c.Resources.GetString(Resource.String.settings_backup_restore_backup_subtitle_backup_media));
                                // Archive this path into the zip
                                Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen archiving prilafen pictures to zip file.");
                                // Each prefix must match a folder name that
                                // RestorePrilafenMoveExtra looks for under Media.
                                Archive(zip, Prilafen.Framework.MediaManager.GetPrilafenPicturesPath(), System.IO.Path.Combine(MediaDirectoryName, "Prilafen Images"));
                                // Archive this path into the zip
                                Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen archiving prilafen audio to zip file.");
                                Archive(zip, Prilafen.Framework.MediaManager.GetPrilafenAudioPath(), System.IO.Path.Combine(MediaDirectoryName, "Prilafen Audio"));
                                // Archive this path into the zip
                                Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen archiving videos core to zip file.");
                                Archive(zip, Prilafen.Framework.MediaManager.GetPrilafenVideosPath(), System.IO.Path.Combine(MediaDirectoryName, "Prilafen Videos"));
                                // Archive this path into the zip
                                Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen archiving prilafen files to zip file.");
                                Archive(zip, Prilafen.Framework.MediaManager.GetPrilafenFilesPath(), System.IO.Path.Combine(MediaDirectoryName, "Prilafen Files"));
                            }
                    }
                    }
                    catch (Exception ex)
                    {
                        // Log error
                        Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen failed to archive backup: {ex}");
                        // Remove the partial zip so it is not listed as a backup
                        try
                        {
                            File.Delete(backupFolder);
                        }
                        catch (Exception deleteEx)
                        {
                            Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen failed to delete partial zip: {deleteEx}");
                        }
                        // Backup failed
                        backupFolder = null;
                    }
                    Utils.DebugPrint(TAG_BACKUP, $"BackupPrilafen finished with {backupFolder}");
                    return backupFolder;
                });
            }
        }
    }
}

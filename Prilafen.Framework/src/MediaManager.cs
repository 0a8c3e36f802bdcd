using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// Where the app keeps media: a "Prilafen …" folder in each of the platform's media folders
    /// (pictures, videos, audio, files, GIFs, stickers), and a folder per service in the caches.
    /// Makes new file names there and tells media types apart by mime type. The folders are made
    /// when asked for.
    /// </summary>
    public static class MediaManager
    {
        #region Folders

        public static string GetPrilafenPicturesPath()
        {
            return MediaFolder(Platform.Implementation.GetPicturesPath(), "Prilafen Images");
        }

        public static string GetPrilafenVideosPath()
        {
            return MediaFolder(Platform.Implementation.GetVideosPath(), "Prilafen Videos");
        }

        public static string GetPrilafenAudioPath()
        {
            return MediaFolder(Platform.Implementation.GetAudioPath(), "Prilafen Audio");
        }

        public static string GetPrilafenFilesPath()
        {
            return MediaFolder(Platform.Implementation.GetFilesPath(), "Prilafen Files");
        }

        public static string GetPrilafenGifsPath()
        {
            return MediaFolder(Platform.Implementation.GetGifsPath(), "Prilafen Gifs");
        }

        public static string GetPrilafenStickersPath()
        {
            return MediaFolder(Platform.Implementation.GetStickersPath(), "Prilafen Stickers");
        }

        /// <summary>
        /// The service's folder in the GIF cache.
        /// </summary>
        public static string GetCachedGifsPath(Service service)
        {
            return Folder(Platform.GetCachedGifsPath(), ServiceFolderName(service));
        }

        /// <summary>
        /// The service's folder in the sticker cache.
        /// </summary>
        public static string GetCachedStickersPath(Service service)
        {
            return Folder(Platform.GetCachedStickersPath(), ServiceFolderName(service));
        }

        /// <summary>
        /// The file's path when it is in the folder (or one below it), else null. Compares
        /// whole paths, so "Prilafen Images 2" is not inside "Prilafen Images".
        /// </summary>
        public static Task<string> IsFileInPrilafenDirectory(Func<string> mediaTypePath, string path)
        {
            return Task.Factory.StartNew(() =>
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    return null;

                var folder = Path.GetFullPath(mediaTypePath()).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var full = Path.GetFullPath(path);
                return full.StartsWith(folder, StringComparison.Ordinal) ? full : null;
            });
        }

        #endregion

        #region New files

        /// <summary>
        /// A new file name in the folder with the extension (".jpg" or "jpg"), named after now,
        /// e.g. "20240131_142501.jpg"; "20240131_142501 (1).jpg" when that is taken.
        /// </summary>
        public static string GeneratePrilafenMediaLocationUsingExtension(Func<string> mediaTypePath, string extension)
        {
            var name = DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + WithPeriod(extension);
            return Unique(mediaTypePath(), name);
        }

        /// <summary>
        /// A new JPEG in the pictures folder, e.g. for the camera to write.
        /// </summary>
        public static string GeneratePrilafenPictureLocation()
        {
            return GeneratePrilafenMediaLocationUsingExtension(GetPrilafenPicturesPath, ".jpg");
        }

        /// <summary>
        /// The file name in the pictures folder, numbered when taken.
        /// </summary>
        public static string GeneratePrilafenPictureLocation(string fileName)
        {
            return Unique(GetPrilafenPicturesPath(), fileName);
        }

        /// <summary>
        /// A new file in the pictures folder with the extension of path (a file or a URL).
        /// </summary>
        public static string GeneratePrilafenPictureLocationNoFileName(string path)
        {
            return GeneratePrilafenMediaLocationUsingExtension(GetPrilafenPicturesPath, ExtensionOr(path, ".jpg"));
        }

        public static string GeneratePrilafenVideoLocation(string fileName)
        {
            return Unique(GetPrilafenVideosPath(), fileName);
        }

        public static string GeneratePrilafenVideoLocationNoFileName(string path)
        {
            return GeneratePrilafenMediaLocationUsingExtension(GetPrilafenVideosPath, ExtensionOr(path, ".mp4"));
        }

        public static string GeneratePrilafenAudioLocation(string fileName)
        {
            return Unique(GetPrilafenAudioPath(), fileName);
        }

        /// <summary>
        /// A new file for a recording of this kind: ".m4a" for Ogg (recorded as AAC in MPEG-4),
        /// ".3ga" for AMR (recorded in 3GPP, audio alone).
        /// </summary>
        public static string GeneratePrilafenAudioLocation(AudioParameters.RecordType recordType)
        {
            return GeneratePrilafenMediaLocationUsingExtension(GetPrilafenAudioPath, recordType == AudioParameters.RecordType.Ogg ? ".m4a" : ".3ga");
        }

        public static string GeneratePrilafenAudioLocationNoFileName(string path)
        {
            return GeneratePrilafenMediaLocationUsingExtension(GetPrilafenAudioPath, ExtensionOr(path, ".m4a"));
        }

        /// <summary>
        /// The file name in the files folder, numbered when taken.
        /// </summary>
        public static string GeneratePrilafenFileLocation(string fileName)
        {
            return Unique(GetPrilafenFilesPath(), fileName);
        }

        /// <summary>
        /// The file name in the given folder, numbered when taken.
        /// </summary>
        public static string GeneratePrilafenFileLocation(Func<string> folder, string fileName)
        {
            var path = folder();
            Directory.CreateDirectory(path);
            return Unique(path, fileName);
        }

        #endregion

        #region Types

        /// <summary>
        /// The extension of a file or URL with its period, e.g. ".jpg"; "" when there is none.
        /// </summary>
        public static string GetExtensionFromPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;

            Uri uri;
            if (Utils.IsUrl(path) && Uri.TryCreate(path, UriKind.Absolute, out uri))
                path = uri.AbsolutePath;

            try
            {
                return Path.GetExtension(path) ?? string.Empty;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The extension without its period, e.g. "jpg"; null when there is none.
        /// </summary>
        public static string GetExtensionWithoutPeriod(string path)
        {
            var extension = GetExtensionFromPath(path);
            return extension.Length > 1 ? extension.Substring(1) : null;
        }

        public static bool IsImageType(string mimeType)
        {
            return StartsWith(mimeType, "image/");
        }

        public static bool IsGifType(string mimeType)
        {
            return string.Equals(Normalize(mimeType), "image/gif", StringComparison.Ordinal);
        }

        public static bool IsVideoType(string mimeType)
        {
            return StartsWith(mimeType, "video/");
        }

        public static bool IsAudioType(string mimeType)
        {
            return StartsWith(mimeType, "audio/");
        }

        /// <summary>
        /// A contact card: text/vcard, text/x-vcard or text/directory.
        /// </summary>
        public static bool IsVCardType(string mimeType)
        {
            var normalized = Normalize(mimeType);
            return normalized == "text/vcard" || normalized == "text/x-vcard" || normalized == "text/directory";
        }

        /// <summary>
        /// Text other than a contact card, e.g. text/plain.
        /// </summary>
        public static bool IsTextType(string mimeType)
        {
            return StartsWith(mimeType, "text/") && !IsVCardType(mimeType);
        }

        #endregion

        /// <summary>
        /// A folder of the phone's shared storage. A .nomedia file in it keeps the phone's gallery
        /// and players out, unless the general settings turn that off (the app then has each file
        /// it saves there scanned).
        /// </summary>
        private static string MediaFolder(string parent, string name)
        {
            var path = Folder(parent, name);
            var noMedia = Path.Combine(path, ".nomedia");
            if (Statics.Settings != null && Statics.Settings.DisableNoMedias)
                File.Delete(noMedia);
            else if (!File.Exists(noMedia))
                File.WriteAllBytes(noMedia, new byte[0]);
            return path;
        }

        private static string Folder(string parent, string name)
        {
            var path = Path.Combine(parent, name);
            Directory.CreateDirectory(path);
            return path;
        }

        private static string ServiceFolderName(Service service)
        {
            var name = service != null && service.Information != null ? service.Information.ServiceName : "Unknown";
            foreach (var c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }

        // The name in the folder; "name (1).ext", "name (2).ext", … when it is taken.
        private static string Unique(string folder, string fileName)
        {
            Directory.CreateDirectory(folder);
            fileName = string.IsNullOrWhiteSpace(fileName) ? "file" : Path.GetFileName(fileName);

            var path = Path.Combine(folder, fileName);
            var name = Path.GetFileNameWithoutExtension(fileName);
            var extension = Path.GetExtension(fileName);
            for (var i = 1; File.Exists(path); i++)
                path = Path.Combine(folder, name + " (" + i + ")" + extension);
            return path;
        }

        private static string ExtensionOr(string path, string fallback)
        {
            var extension = GetExtensionFromPath(path);
            return extension.Length > 1 ? extension : fallback;
        }

        private static string WithPeriod(string extension)
        {
            if (string.IsNullOrWhiteSpace(extension))
                return string.Empty;
            extension = extension.Trim();
            return extension.StartsWith(".", StringComparison.Ordinal) ? extension : "." + extension;
        }

        private static string Normalize(string mimeType)
        {
            return mimeType == null ? null : mimeType.Trim().ToLowerInvariant();
        }

        private static bool StartsWith(string mimeType, string prefix)
        {
            var normalized = Normalize(mimeType);
            return normalized != null && normalized.StartsWith(prefix, StringComparison.Ordinal);
        }
    }
}

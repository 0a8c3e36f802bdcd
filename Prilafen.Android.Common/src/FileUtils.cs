using System.IO;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Provider;

namespace Prilafen.Android.Common
{
    public static class FileUtils
    {
        /// <summary>
        /// The total size in bytes of the files in a folder and its sub-folders; 0 if it doesn't exist.
        /// </summary>
        public static long GetDirectorySize(string path)
        {
            if (!Directory.Exists(path))
                return 0;
            return new DirectoryInfo(path).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }

        /// <summary>
        /// The display name of a shared file: the provider's name column for a content URI, else the
        /// last segment of its path.
        /// </summary>
        public static string GetFileName(Context context, global::Android.Net.Uri uri)
        {
            if (uri.Scheme == "content")
            {
                using (ICursor cursor = context.ContentResolver.Query(uri, null, null, null, null))
                {
                    if (cursor != null && cursor.MoveToFirst())
                    {
                        var index = cursor.GetColumnIndex(OpenableColumns.DisplayName);
                        if (index >= 0)
                            return cursor.GetString(index);
                    }
                }
            }
            return uri.LastPathSegment;
        }
    }
}

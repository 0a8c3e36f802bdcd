using Android.Content;
using Android.Database;
using Android.Provider;

namespace Prilafen.Android.Common
{
    public static class AndroidMediaDatabase
    {
        /// <summary>
        /// The file path behind a media URI: the path of a file URI, or the data column the media
        /// provider keeps for a content URI; null when the provider has none.
        /// </summary>
        public static string getPath(Context context, global::Android.Net.Uri uri)
        {
            if (uri.Scheme == "file")
                return uri.Path;
            using (ICursor cursor = context.ContentResolver.Query(uri, new[] { MediaStore.MediaColumns.Data }, null, null, null))
            {
                if (cursor == null || !cursor.MoveToFirst())
                    return null;
                var index = cursor.GetColumnIndex(MediaStore.MediaColumns.Data);
                return index < 0 ? null : cursor.GetString(index);
            }
        }
    }
}

/*
 * Works out where the app keeps its files on Android: either the app's private files directory or
 * a "prilafen" folder on external storage. The choice is stored as the presence of a marker file
 * in private storage, which SetPublicStorage creates or deletes and GetPrilafenPath reads once,
 * caching the answer in static fields. The subfolder getters build on these roots and create any
 * missing directory, and those based on external storage return null when it is not mounted. Two
 * static flags also raise an event whenever they are set to true.
 */
using Android.Content;
using Android.OS;
using Prilafen.Framework;
using System;
using System.IO;

namespace Prilafen.Android.Common
{
    public class AndroidPlatform
    {
        public static EventHandler WhenInitialized;
        public static EventHandler WhenServicesInitiallyStarted;
        private static bool _initialized = false;
        public static bool _servicesInitiallyStarted = false;
        /// <summary>
        /// Each assignment of true raises WhenInitialized with a null sender and null arguments,
        /// even if the flag was already true; assigning false raises nothing.
        /// </summary>
        public static bool Initialized { get { return _initialized; } set { _initialized = value; if (_initialized && WhenInitialized != null) { WhenInitialized(null, null); } } }
        public static bool ServicesInitiallyStarted { get { return _servicesInitiallyStarted; } set { _servicesInitiallyStarted = value; if (_servicesInitiallyStarted && WhenServicesInitiallyStarted != null) { WhenServicesInitiallyStarted(null, null); } } }
        private static bool _saveToPublicStorage = false;
        /// <summary>
        /// Once this is true, the cached _saveToPublicStorage is used as is, so a later
        /// SetPublicStorage call changes what GetPrilafenPath returns only in a new process.
        /// </summary>
        private static bool _hasCheckedSettings = false;
        private static string GetUsingPublicStoragePath(Context c)
        {
            return Path.Combine(GetPrivateStorage(c), "publicStorage.null");
        }
        public static bool IsUsingPublicStorage(Context c)
        {
            return File.Exists(GetUsingPublicStoragePath(c));
        }
        public static string GetOldEmojisPath(Context c)
        {
            return Path.Combine(GetPrilafenPath(c), "emojis");
        }
        public static void SetPublicStorage(Context c, bool onOff)
        {
            if (onOff)
            {
                // Only the marker file's existence is checked, so a single zero byte is enough.
                File.WriteAllBytes(GetUsingPublicStoragePath(c), new byte[1]);
            }
            else
            {
                string p = GetUsingPublicStoragePath(c);
                if (File.Exists(p))
                    File.Delete(p);
            }

        }

        public static string GetPrilafenPath(Context c)
        {
            if (!_hasCheckedSettings)
            {
                if (IsUsingPublicStorage(c))
                {
                    _saveToPublicStorage = true;
                }
                _hasCheckedSettings = true;
            }
            if (_saveToPublicStorage)
                return GetPrilafenPublicStoragePath();
            else
                return GetPrivateStorage(c);
        }

        public static string GetPrivateStorage(Context c)
        {
            // The directory is taken as the parent of the path Android would use for a file named
            // temp.xml in private storage.
            return c.GetFileStreamPath("temp.xml").Parent;
        }

        public static string GetPublicStoragePath()
        {
            if (global::Android.OS.Environment.ExternalStorageState != global::Android.OS.Environment.MediaMounted)
                return null;
            return global::Android.OS.Environment.ExternalStorageDirectory.Path;
        }
        public static string GetPrilafenPublicStoragePath()
        {
            if (global::Android.OS.Environment.ExternalStorageState != global::Android.OS.Environment.MediaMounted)
                return null;
            string path = System.IO.Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.Path, "prilafen");
            // The folder is created on first use, so callers get a directory that exists.
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            return path;
        }

        public static string GetMmsPath()
        {
            string root = GetPrilafenPublicStoragePath();
            if (root == null)
                return null;
            string path = System.IO.Path.Combine(root, "mms");
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            return path;
        }
        public static string GetSettingsPath(Context c)
        {
            string root = GetPrilafenPath(c);
            // Null arises when public storage is chosen but external storage is not mounted.
            if (root == null)
                return null;
            string path = Path.Combine(root, "settings");
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            return path;
        }
        public static string GetDownloadsPath()
        {
            string path = global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).AbsolutePath;
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            return path;
        }
    }
}

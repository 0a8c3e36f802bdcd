using Android.Content;
using Android.Preferences;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// Whether the app's background service runs in the foreground (with its notification),
    /// kept in the app's default preferences.
    /// </summary>
    public static class ForegroundServiceSetting
    {
        private const string Key = "ForegroundService";

        public static bool GetEnabled(Context context)
        {
            return PreferenceManager.GetDefaultSharedPreferences(context).GetBoolean(Key, false);
        }

        public static void SetEnabled(Context context, bool enabled)
        {
            PreferenceManager.GetDefaultSharedPreferences(context).Edit().PutBoolean(Key, enabled).Apply();
        }
    }
}

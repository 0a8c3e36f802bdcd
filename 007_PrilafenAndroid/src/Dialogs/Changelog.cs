using Android.App;

namespace Prilafen.Android.Dialogs
{
    /// <summary>
    /// The plugin changelog dialog under the name the update banner imports: one page per plugin
    /// update, as PluginChangelog shows it.
    /// </summary>
    public static class Changelog
    {
        public static void Show(Activity activity, Item[] items)
        {
            PluginChangelog.Show(activity, items);
        }

        public class Item : PluginChangelog.Item
        {
        }
    }
}

namespace Prilafen.Android.Common
{
    /// <summary>
    /// Marks an activity as a plugin's own settings screen: the settings list starts it directly,
    /// where other plugin pages are hosted by PluginPageBootstrapper.
    /// </summary>
    public interface PluginActivity
    {
    }
}

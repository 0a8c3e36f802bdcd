namespace Prilafen.Android.Dialogs
{
    /// <summary>
    /// The name the update banner's using alias imports. Its calls go to PluginChangelog, the
    /// class of that name in its own namespace, which the alias does not hide.
    /// </summary>
    public static class Changelog
    {
    }
}

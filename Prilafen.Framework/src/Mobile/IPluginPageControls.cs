namespace Prilafen.Framework.Mobile
{
    /// <summary>
    /// What a plugin's settings page can ask of the app's screen that shows it. The platform
    /// supplies it to the page.
    /// </summary>
    public interface IPluginPageControls
    {
        /// <summary>
        /// Closes the page.
        /// </summary>
        void Finish();

        void LaunchWebBrowser(string url);

        /// <summary>
        /// Opens the list of blocked addresses of the page's service.
        /// </summary>
        void LaunchPrivacyList();

        /// <summary>
        /// Whether the back button may close the page.
        /// </summary>
        bool BackPressEnabled { get; set; }
    }
}

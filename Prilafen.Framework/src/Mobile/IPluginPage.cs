namespace Prilafen.Framework.Mobile
{
    /// <summary>
    /// A plugin's settings page, a Xamarin.Forms page the app shows for the plugin's service. A
    /// plugin declares a class implementing it, with a public parameterless constructor and a
    /// [PluginSettingsUI] naming the service.
    /// </summary>
    public interface IPluginPage
    {
        Xamarin.Forms.Page Fetch(Service service);
    }
}

namespace Prilafen.Framework
{
    /// <summary>
    /// Describes the plugin service T to the user, e.g. on the screen that adds services. A
    /// plugin declares a class implementing it, with a public parameterless constructor.
    /// </summary>
    public interface IPluginDescription<T> where T : Service
    {
        string FetchDescription(T service);
    }
}

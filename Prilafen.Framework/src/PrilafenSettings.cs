using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// Base of every settings class that SettingsManager persists: a service's settings (its
    /// ServiceInfo names the subclass) and the app's general settings.
    /// </summary>
    [Serializable]
    public class PrilafenSettings
    {
    }
}

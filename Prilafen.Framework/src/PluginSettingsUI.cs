using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// Marks the settings screen of a service, e.g. [PluginSettingsUI(typeof(Text))].
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginSettingsUI : Attribute
    {
        public Type Service { get; private set; }

        public PluginSettingsUI(Type service)
        {
            Service = service;
        }
    }
}

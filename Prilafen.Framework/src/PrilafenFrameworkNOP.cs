using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// Marks a stub the plugin loader added to a service for a framework member the plugin does
    /// not implement; it does nothing and returns the default value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class PrilafenFrameworkNOP : Attribute
    {
    }
}

using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// Marks a framework interface that services implement. When a plugin was built against an
    /// older framework, the plugin loader gives its service a stub (marked PrilafenFrameworkNOP)
    /// for each member of such an interface that it lacks.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class PrilafenFrameworkAttribute : Attribute
    {
    }
}

using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// Base of the state a service keeps and changes by itself (e.g. whether it has started
    /// before), as opposed to the settings the user edits.
    /// </summary>
    [Serializable]
    public class PrilafenMutableSettings
    {
    }
}

using System;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// No key store is kept on the device for the registration id asked for, or it lacks its identity key; it must be made again.
    /// </summary>
    public class NoDatabaseFound : Exception
    {
        public NoDatabaseFound(string message)
            : base(message)
        {
        }
    }
}

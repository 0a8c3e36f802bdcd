using System;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// There is no session with the contact's device.
    /// </summary>
    public class NoSessionException : Exception
    {
        public NoSessionException(string message)
            : base(message)
        {
        }
    }
}

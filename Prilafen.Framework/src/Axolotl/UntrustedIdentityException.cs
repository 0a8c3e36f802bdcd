using System;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// The contact's identity key differs from the one trusted before.
    /// </summary>
    public class UntrustedIdentityException : Exception
    {
        public UntrustedIdentityException(string message)
            : base(message)
        {
        }
    }
}

using System;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// A key is malformed.
    /// </summary>
    public class InvalidKeyException : Exception
    {
        public InvalidKeyException(string message)
            : base(message)
        {
        }
    }
}

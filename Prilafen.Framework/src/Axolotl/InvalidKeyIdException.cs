using System;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// A message refers to a pre key that isn't (or is no longer) kept.
    /// </summary>
    public class InvalidKeyIdException : Exception
    {
        public InvalidKeyIdException(string message)
            : base(message)
        {
        }
    }
}

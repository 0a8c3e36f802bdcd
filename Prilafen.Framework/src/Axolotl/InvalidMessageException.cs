using System;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// A message can't be decrypted or is malformed.
    /// </summary>
    public class InvalidMessageException : Exception
    {
        public InvalidMessageException(string message)
            : base(message)
        {
        }
    }
}

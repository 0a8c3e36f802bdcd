using System;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// A message has been decrypted before.
    /// </summary>
    public class DuplicateMessageException : Exception
    {
        public DuplicateMessageException(string message)
            : base(message)
        {
        }
    }
}

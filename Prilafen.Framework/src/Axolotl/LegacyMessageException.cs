using System;

namespace Prilafen.Framework.Axolotl
{
    /// <summary>
    /// A message uses a protocol version no longer supported.
    /// </summary>
    public class LegacyMessageException : Exception
    {
        public LegacyMessageException(string message)
            : base(message)
        {
        }
    }
}

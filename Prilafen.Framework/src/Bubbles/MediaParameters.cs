using System;
using System.Linq;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// The extension check the media parameters share.
    /// </summary>
    internal static class MediaParameters
    {
        internal static bool Supports(string[] supportedExtensions, string extension)
        {
            if (string.IsNullOrWhiteSpace(extension) || supportedExtensions == null)
                return false;

            var wanted = extension.Trim().TrimStart('.');
            return supportedExtensions.Any(x => x != null && string.Equals(x.Trim().TrimStart('.'), wanted, StringComparison.OrdinalIgnoreCase));
        }
    }
}

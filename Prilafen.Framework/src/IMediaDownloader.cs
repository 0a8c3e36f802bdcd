using System.Threading.Tasks;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service whose media the app downloads itself, but with the service's help: a media path
    /// that needs it is translated to a downloadable address, and requests carry the service's
    /// user agent.
    /// </summary>
    [PrilafenFramework]
    public interface IMediaDownloader
    {
        Task<string> TranslatePath(string path);

        string GetUserAgent();
    }
}

using System.IO;
using System.Net;
using System.Threading.Tasks;
using Com.Squareup.Okhttp;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// OkHttp's client with the whole-body downloads the app's media code uses.
    /// </summary>
    public class OkHttpClient : Com.Squareup.Okhttp.OkHttpClient
    {
        public byte[] DownloadData(string url)
        {
            var response = NewCall(new Request.Builder().Url(url).Build()).Execute();
            if (!response.IsSuccessful)
                throw new WebException("Download of " + url + " failed: " + response.Code + " " + response.Message);
            return response.Body().Bytes();
        }

        public Task<Stream> DownloadDataStreamAsync(string url)
        {
            return Task.Run(() => (Stream)new MemoryStream(DownloadData(url)));
        }
    }
}

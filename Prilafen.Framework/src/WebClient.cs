using System;
using System.Net;

namespace Prilafen.Framework
{
#pragma warning disable SYSLIB0014 // The callers use WebClient's events and methods as they are.
    /// <summary>
    /// System.Net.WebClient with a request timeout and helpers for headers.
    /// </summary>
    public class WebClient : System.Net.WebClient
    {
        /// <summary>
        /// Milliseconds before a request times out; 0 keeps the default.
        /// </summary>
        public int Timeout { get; set; }

        public void AddHeader(string name, string value)
        {
            Headers.Add(name, value);
        }

        public void SetUserAgent(string userAgent)
        {
            Headers[HttpRequestHeader.UserAgent] = userAgent;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address);
            if (request != null && Timeout > 0)
                request.Timeout = Timeout;
            return request;
        }
    }
#pragma warning restore SYSLIB0014
}

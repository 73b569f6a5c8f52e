// Stand-in for the maker's Server.Lib.ApiInteraction library: only the members the SDK calls.
namespace Server.Lib.ApiInteraction.Concrete
{
    using System;
    using System.Net.Http;

    /// <summary>
    /// Owns the HttpClient for one host.
    /// </summary>
    public class HttpClientHandler
    {
        public HttpClientHandler(string host)
        {
            this.HttpClient = new HttpClient { BaseAddress = new Uri(host) };
        }

        public HttpClient HttpClient { get; }
    }
}

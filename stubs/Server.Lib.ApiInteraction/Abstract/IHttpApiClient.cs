// Stand-in for the maker's Server.Lib.ApiInteraction library: only the members the SDK calls.
namespace Server.Lib.ApiInteraction.Abstract
{
    using System.Net.Http;
    using System.Threading.Tasks;

    /// <summary>
    /// Sends a request to a path of the host. No method means GET. A failure status throws
    /// Models.ApiException of TError.
    /// </summary>
    public interface IHttpApiClient
    {
        /// <summary>
        /// Gives the body read as TResponse, or null for an empty body.
        /// </summary>
        Task<TResponse?> RequestAsync<TResponse, TError>(string path, object request, HttpMethod? method = null);

        Task RequestAsync<TError>(string path, object request, HttpMethod? method = null);
    }
}

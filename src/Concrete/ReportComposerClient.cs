/*
 * Triggers report composition on the host by posting the request object to /ReportComposer. As in
 * the other clients, the RestApiClient is built over a new HttpClientHandler and the caller's
 * request container.
 */
namespace Server.Helmets.Inspections.SDK.Concrete
{
    using System.Net.Http;
    using System.Threading.Tasks;
    using Server.Helmets.Inspections.SDK.Abstract;
    using Server.Helmets.Inspections.SDK.Models;
    using Server.Lib.ApiInteraction.Abstract;
    using Server.Lib.ApiInteraction.Concrete;
    using HttpClientHandler = Server.Lib.ApiInteraction.Concrete.HttpClientHandler;

    public class ReportComposerClient : IReportComposerService
    {
        private readonly IHttpApiClient _httpApiClient;

        public ReportComposerClient(string host, IRequestContainer requestContainer)
        {
            var httpClient = new HttpClientHandler(host);
            this._httpApiClient = new RestApiClient(httpClient, requestContainer);
        }

        public Task ComposeAsync(ReportComposeRequest request)
        {
            // Uses the single-type-argument overload and returns the call as a plain Task, so
            // callers get completion but no response body.
            return this._httpApiClient.RequestAsync<string>(
                "/ReportComposer",
                request,
                HttpMethod.Post);
        }
    }
}

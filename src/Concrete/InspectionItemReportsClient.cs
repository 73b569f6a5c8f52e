/*
 * Serves the inspection-item report query by forwarding the request object to
 * /InspectionItemReports on the given host. It uses a RestApiClient that the constructor builds
 * around a new HttpClientHandler and the caller's request container.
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

    public class InspectionItemReportsClient : IInspectionItemReportsService
    {
        private readonly IHttpApiClient _httpApiClient;

        public InspectionItemReportsClient(string host, IRequestContainer requestContainer)
        {
            var httpClient = new HttpClientHandler(host);
            this._httpApiClient = new RestApiClient(httpClient, requestContainer);
        }

        public Task<InspectionItemRangeReportResponse?> SelectAsync(InspectionItemReportRequest request)
        {
            // No HTTP method is passed, so the library default applies; the second type argument
            // is string.
            return this._httpApiClient.RequestAsync<InspectionItemRangeReportResponse, string>(
                "/InspectionItemReports",
                request);
        }
    }
}

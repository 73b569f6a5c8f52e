/*
 * Maps the inspection-period contract onto the /InspectionItemPeriods routes of the host it is
 * given. Construction creates a dedicated HttpClientHandler for that host and a RestApiClient that
 * uses the supplied request container. Each method then hands its request straight to
 * RequestAsync. Only Create and Delete name an HTTP method (POST and DELETE); Select and Find rely
 * on the library default.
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

    public class InspectionItemPeriodsClient : IInspectionItemPeriodsService
    {
        private readonly IHttpApiClient _httpApiClient;

        public InspectionItemPeriodsClient(string host, IRequestContainer requestContainer)
        {
            var httpClient = new HttpClientHandler(host);
            this._httpApiClient = new RestApiClient(httpClient, requestContainer);
        }

        public Task<InspectionItemPeriodsRangeResponse?> SelectAsync(InspectionItemPeriodsRangeRequest request)
        {
            return this._httpApiClient.RequestAsync<InspectionItemPeriodsRangeResponse, string>(
                "/InspectionItemPeriods",
                request);
        }

        public Task<InspectionItemPeriodResponse?> FindAsync(InspectionItemPeriodRequest request)
        {
            // Routes by the period Id: for example, Id 7 yields /InspectionItemPeriods/7. Delete
            // builds the same path.
            return this._httpApiClient.RequestAsync<InspectionItemPeriodResponse, string>(
                $"/InspectionItemPeriods/{request.Id}",
                request);
        }

        public Task<InspectionItemPeriodResponse?> CreateAsync(InspectionItemPeriodCreateRequest request)
        {
            // Passes InspectionItemPeriodCreateFail as the second type argument instead of the
            // string the other calls use.
            return this._httpApiClient.RequestAsync<InspectionItemPeriodResponse, InspectionItemPeriodCreateFail>(
                "/InspectionItemPeriods",
                request,
                HttpMethod.Post);
        }

        public Task<InspectionItemPeriodResponse?> DeleteAsync(InspectionItemPeriodRequest request)
        {
            return this._httpApiClient.RequestAsync<InspectionItemPeriodResponse, string>(
                $"/InspectionItemPeriods/{request.Id}",
                request,
                HttpMethod.Delete);
        }
    }
}

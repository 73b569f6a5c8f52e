/*
 * Exposes select, find, create, delete and patch for inspection items as one-line forwards to
 * RequestAsync. The RestApiClient they use is built by the constructor over a fresh
 * HttpClientHandler for the host and the supplied request container. The collection route
 * /InspectionItems serves Select and Create, while Find, Delete and Patch address
 * /InspectionItems/{Id}.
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

    public class InspectionItemsClient : IInspectionItemsService
    {
        private readonly IHttpApiClient _httpApiClient;

        public InspectionItemsClient(string host, IRequestContainer requestContainer)
        {
            var httpClient = new HttpClientHandler(host);
            this._httpApiClient = new RestApiClient(httpClient, requestContainer);
        }

        public Task<InspectionItemsRangeResponse?> SelectAsync(InspectionItemsRangeRequest request) =>
            this._httpApiClient.RequestAsync<InspectionItemsRangeResponse, string>("/InspectionItems", request);

        public Task<InspectionItemResponse?> FindAsync(InspectionItemRequest request) =>
            this._httpApiClient.RequestAsync<InspectionItemResponse, string>($"/InspectionItems/{request.Id}", request);

        public Task<InspectionItemResponse?> CreateAsync(InspectionItemCreateRequest request) =>
            this._httpApiClient.RequestAsync<InspectionItemResponse, InspectionItemCreateFail>("/InspectionItems", request, HttpMethod.Post);

        public Task<InspectionItemResponse?> DeleteAsync(InspectionItemRequest request) =>
            this._httpApiClient.RequestAsync<InspectionItemResponse, string>($"/InspectionItems/{request.Id}", request, HttpMethod.Delete);
        
        public Task<InspectionItemResponse?> PatchAsync(InspectionItemPatchRequest request) => 
            this._httpApiClient.RequestAsync<InspectionItemResponse, InspectionItemPatchFail>($"/InspectionItems/{request.Id}", request, HttpMethod.Patch);
    }
}

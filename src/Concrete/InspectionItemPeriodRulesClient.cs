/*
 * Implements the period-rule contract by sending each request object to a route under the given
 * host. The constructor wraps the host in a new HttpClientHandler and builds a RestApiClient with
 * the caller's request container, so each client instance owns its own handler. Select and Find
 * pass no HTTP method and take the library default, Create posts, and Delete sends DELETE.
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

    public class InspectionItemPeriodRulesClient : IInspectionItemPeriodRulesService
    {
        private readonly IHttpApiClient _httpApiClient;

        public InspectionItemPeriodRulesClient(string host, IRequestContainer requestContainer)
        {
            var httpClient = new HttpClientHandler(host);
            this._httpApiClient = new RestApiClient(httpClient, requestContainer);
        }

        public Task<InspectionItemPeriodRulesRangeResponse?> SelectAsync(InspectionItemPeriodRulesRangeRequest request)
        {
            return this._httpApiClient.RequestAsync<InspectionItemPeriodRulesRangeResponse, string>(
                "/InspectionItemPeriodRules",
                request);
        }

        public Task<InspectionItemPeriodRuleResponse?> FindAsync(InspectionItemPeriodRuleRequest request)
        {
            // The rule Id is placed in the path: for example, Id 42 gives
            // /InspectionItemPeriodRules/42. A null Id interpolates as an empty segment.
            return this._httpApiClient.RequestAsync<InspectionItemPeriodRuleResponse, string>(
                $"/InspectionItemPeriodRules/{request.Id}",
                request);
        }

        public Task<InspectionItemPeriodRuleResponse?> CreateAsync(InspectionItemPeriodRuleCreateRequest request)
        {
            // The second type argument here is InspectionItemPeriodRuleCreateFail, where the other
            // calls pass string.
            return this._httpApiClient.RequestAsync<InspectionItemPeriodRuleResponse, InspectionItemPeriodRuleCreateFail>(
                "/InspectionItemPeriodRules",
                request,
                HttpMethod.Post);
        }

        public Task<InspectionItemPeriodRuleResponse?> DeleteAsync(InspectionItemPeriodRuleRequest request)
        {
            return this._httpApiClient.RequestAsync<InspectionItemPeriodRuleResponse, string>(
                $"/InspectionItemPeriodRules/{request.Id}",
                request,
                HttpMethod.Delete);
        }
    }
}

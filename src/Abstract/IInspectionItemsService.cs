/*
 * Declares select, find, create, delete and patch for inspection items, each resolving to a
 * nullable item response or range. InspectionItemsClient implements them over HTTP.
 */
namespace Server.Helmets.Inspections.SDK.Abstract
{
    using System.Threading.Tasks;
    using Server.Helmets.Inspections.SDK.Models;

    public interface IInspectionItemsService
    {
        Task<InspectionItemsRangeResponse?> SelectAsync(InspectionItemsRangeRequest request);

        Task<InspectionItemResponse?> FindAsync(InspectionItemRequest request);

        Task<InspectionItemResponse?> CreateAsync(InspectionItemCreateRequest request);

        Task<InspectionItemResponse?> DeleteAsync(InspectionItemRequest request);
        
        /// <summary>
        /// This is the only update operation in these contracts; periods and rules have none.
        /// </summary>
        Task<InspectionItemResponse?> PatchAsync(InspectionItemPatchRequest request);
    }
}

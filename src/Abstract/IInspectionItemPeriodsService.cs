/*
 * Declares select, find, create and delete for inspection item periods. Each resolves to a
 * nullable response, and InspectionItemPeriodsClient serves them over HTTP.
 */
namespace Server.Helmets.Inspections.SDK.Abstract
{
    using System.Threading.Tasks;
    using Server.Helmets.Inspections.SDK.Models;

    public interface IInspectionItemPeriodsService
    {
        Task<InspectionItemPeriodsRangeResponse?> SelectAsync(InspectionItemPeriodsRangeRequest request);

        Task<InspectionItemPeriodResponse?> FindAsync(InspectionItemPeriodRequest request);

        Task<InspectionItemPeriodResponse?> CreateAsync(InspectionItemPeriodCreateRequest request);

        /// <summary>
        /// Uses the same request type as Find.
        /// </summary>
        Task<InspectionItemPeriodResponse?> DeleteAsync(InspectionItemPeriodRequest request);
    }
}

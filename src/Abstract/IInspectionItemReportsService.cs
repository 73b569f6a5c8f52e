/*
 * Declares one report query that returns a nullable range report; InspectionItemReportsClient
 * implements it over HTTP.
 */
namespace Server.Helmets.Inspections.SDK.Abstract
{
    using System.Threading.Tasks;
    using Server.Helmets.Inspections.SDK.Models;

    public interface IInspectionItemReportsService
    {
        Task<InspectionItemRangeReportResponse?> SelectAsync(InspectionItemReportRequest request);
    }
}

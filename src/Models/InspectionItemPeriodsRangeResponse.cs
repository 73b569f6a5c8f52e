/*
 * Period list type: a DataRangeResponse of period responses that adds no members.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using Server.Lib.ApiInteraction.Models;

    public class InspectionItemPeriodsRangeResponse : DataRangeResponse<InspectionItemPeriodResponse>
    {
    }
}

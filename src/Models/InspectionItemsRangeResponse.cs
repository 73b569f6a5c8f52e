/*
 * Item list type: a DataRangeResponse of item responses that adds no members.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using Server.Lib.ApiInteraction.Models;

    public class InspectionItemsRangeResponse : DataRangeResponse<InspectionItemResponse>
    {
    }
}

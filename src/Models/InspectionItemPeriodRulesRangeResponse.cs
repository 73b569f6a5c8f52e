/*
 * Rule list type: a DataRangeResponse of rule responses that adds no members.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using Server.Lib.ApiInteraction.Models;

    public class InspectionItemPeriodRulesRangeResponse : DataRangeResponse<InspectionItemPeriodRuleResponse>
    {
    }
}

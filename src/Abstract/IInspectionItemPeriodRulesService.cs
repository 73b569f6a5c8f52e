/*
 * Declares the period-rule operations: select for an item, find, create and delete. Each resolves
 * to a nullable response, and InspectionItemPeriodRulesClient implements them over HTTP.
 */
namespace Server.Helmets.Inspections.SDK.Abstract
{
    using System.Threading.Tasks;
    using Server.Helmets.Inspections.SDK.Models;

    public interface IInspectionItemPeriodRulesService
    {
        Task<InspectionItemPeriodRulesRangeResponse?> SelectAsync(InspectionItemPeriodRulesRangeRequest request);

        Task<InspectionItemPeriodRuleResponse?> FindAsync(InspectionItemPeriodRuleRequest request);

        Task<InspectionItemPeriodRuleResponse?> CreateAsync(InspectionItemPeriodRuleCreateRequest request);

        /// <summary>
        /// Delete takes the same request type as Find.
        /// </summary>
        Task<InspectionItemPeriodRuleResponse?> DeleteAsync(InspectionItemPeriodRuleRequest request);
    }
}

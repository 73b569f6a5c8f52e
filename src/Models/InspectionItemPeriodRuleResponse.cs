/*
 * A stored period rule as returned by Find, Create and Delete, and as listed in rule ranges.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System;

    public class InspectionItemPeriodRuleResponse
    {
        public int Id { get; set; }
        
        public int InspectionItemId { get; set; }

        public InspectionPeriodType PeriodType { get; set; }
        
        /// <summary>
        /// FromTime and ToTime are non-nullable here, unlike in the create request, so a rule
        /// always carries both.
        /// </summary>
        public int FromTime { get; set; }
        
        public int ToTime { get; set; }
        
        public DateTimeOffset FromDate { get; set; }
        
        public DateTimeOffset ToDate { get; set; }
        
        public DateTimeOffset TrCreated { get; set; }
        
        public int TrCreatorId { get; set; }
    }
}

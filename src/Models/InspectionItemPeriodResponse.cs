/*
 * A stored inspection period as the service returns it.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System;

    public class InspectionItemPeriodResponse
    {
        public int Id { get; set; }

        public DateTimeOffset From { get; set; }
        
        public DateTimeOffset To { get; set; }
        
        /// <summary>
        /// Nullable, unlike InspectionItemId, so a period can come back without a rule id.
        /// </summary>
        public int? InspectionItemPeriodRuleId { get; set; }
        
        public int InspectionItemId { get; set; }
        
        public DateTimeOffset TrCreated { get; set; }
        
        public int TrCreatorId { get; set; }
    }
}

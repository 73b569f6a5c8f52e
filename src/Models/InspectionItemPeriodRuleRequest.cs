/*
 * Identifies one rule for Find and Delete; its Id forms the last route segment.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System.ComponentModel.DataAnnotations;

    public class InspectionItemPeriodRuleRequest
    {
        public int UserId { get; set; }

        [Required]
        public int? Id { get; set; }
        
        [Required]
        public int? CompanyId { get; set; }
    }
}

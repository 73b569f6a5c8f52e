/*
 * Selects the rules of one inspection item in a company; both ids must be present.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System.ComponentModel.DataAnnotations;

    public class InspectionItemPeriodRulesRangeRequest
    {
        public int UserId { get; set; }

        [Required]
        public int? CompanyId { get; set; }
        
        [Required]
        public int? InspectionItemId { get; set; }
    }
}

/*
 * Selects the periods of one inspection item in a company.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System.ComponentModel.DataAnnotations;

    public class InspectionItemPeriodsRangeRequest
    {
        public int UserId { get; set; }

        [Required]
        public int? InspectionItemId { get; set; }
        
        [Required]
        public int? CompanyId { get; set; }

        /// <summary>
        /// A plain int without validation, so it defaults to 0 when unset.
        /// </summary>
        public int InspectionItemPeriodRuleId { get; set; }
    }
}

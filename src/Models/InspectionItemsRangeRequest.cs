/*
 * Selects the items of one company; CompanyId is its only validated member.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System.ComponentModel.DataAnnotations;

    public class InspectionItemsRangeRequest
    {
        public int UserId { get; set; }
        
        [Required]
        public int? CompanyId { get; set; }
    }
}

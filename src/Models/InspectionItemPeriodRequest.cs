/*
 * Identifies one period for Find and Delete; the Id goes into the route path and is also sent in
 * the request.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System.ComponentModel.DataAnnotations;

    public class InspectionItemPeriodRequest
    {
        public int UserId { get; set; }

        [Required]
        public int? Id { get; set; }
        
        [Required]
        public int? CompanyId { get; set; }
    }
}

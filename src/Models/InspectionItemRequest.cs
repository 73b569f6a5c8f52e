/*
 * Addresses a single item by company and Id; FindAsync and DeleteAsync of the items client put the
 * Id in the path.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System.ComponentModel.DataAnnotations;

    public class InspectionItemRequest
    {
        public int UserId { get; set; }
        
        [Required]
        public int? CompanyId { get; set; }

        [Required]
        public int? Id { get; set; }
    }
}

/*
 * Input for patching an item, addressed by the required CompanyId and Id.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System.ComponentModel.DataAnnotations;

    public class InspectionItemPatchRequest
    {
        public int UserId { get; set; }

        [Required]
        public int? CompanyId { get; set; }
        
        [Required]
        public int? Id { get; set; }

        /// <summary>
        /// Name, Description and Beacon carry no validation here, so any of them may be left null.
        /// </summary>
        public string? Name { get; set; }
        
        public string? Description { get; set; }

        public InspectionItemBeaconCreateRequest? Beacon { get; set; }
    }
}

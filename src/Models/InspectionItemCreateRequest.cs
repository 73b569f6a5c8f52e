/*
 * Input for creating an inspection item; every member except UserId is [Required].
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System.ComponentModel.DataAnnotations;

    public class InspectionItemCreateRequest
    {
        /// <summary>
        /// Not validated, so it defaults to 0 when unset.
        /// </summary>
        public int UserId { get; set; }
        
        [Required]
        public int? CompanyId { get; set; }

        /// <summary>
        /// [Required] rejects a null or whitespace-only string, for Name and Description alike.
        /// </summary>
        [Required]
        public string Name { get; set; }
        
        [Required]
        public string Description { get; set; }

        [Required]
        public InspectionItemBeaconCreateRequest Beacon { get; set; }
    }
}

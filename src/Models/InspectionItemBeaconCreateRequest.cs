/*
 * Beacon settings for create and patch requests. Each member is nullable and [Required], so an
 * omitted value fails validation instead of defaulting to 0.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System.ComponentModel.DataAnnotations;

    public class InspectionItemBeaconCreateRequest
    {
        [Required]
        public long? Address { get; set; }
        
        [Required]
        public int? MinRssi { get; set; }
        
        [Required]
        public int? MinDuration { get; set; }
    }
}

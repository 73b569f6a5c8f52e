/*
 * Input for creating one inspection period for an item.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Server.Helmets.Inspections.SDK.Enums;
    using Server.Helmets.Inspections.SDK.Models.Validations;

    public class InspectionItemPeriodCreateRequest
    {
        public int UserId { get; set; }

        /// <summary>
        /// [Required] never fails on a DateTimeOffset because a value type is never null, so an
        /// omitted From stays at its default.
        /// </summary>
        [Required]
        public DateTimeOffset From { get; set; }
        
        /// <summary>
        /// To must be strictly later than From; for example, equal times fail.
        /// </summary>
        [Required]
        [DataCompare(nameof(From), ValueComparison.IsGreaterThan)]
        public DateTimeOffset To { get; set; }

        [Required]
        public int? InspectionItemId { get; set; }
        
        [Required]
        public int? CompanyId { get; set; }
    }
}

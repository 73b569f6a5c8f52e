/*
 * Input for a period rule: a type, a time window and a date window for one item.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Enums;
    using Validations;

    public class InspectionItemPeriodRuleCreateRequest
    {
        public int UserId { get; set; }
        
        [Required]
        public int? InspectionItemId { get; set; }
        
        [Required]
        public int? CompanyId { get; set; }

        /// <summary>
        /// An enum is never null, so [Required] passes an omitted PeriodType, which defaults to
        /// Unknown.
        /// </summary>
        [Required]
        public InspectionPeriodType PeriodType { get; set; }
        
        [Required]
        public int? FromTime { get; set; }
        
        /// <summary>
        /// Both values are int?, which box as int, so DataCompare takes its int branch. For
        /// example, FromTime 8 with ToTime 8 fails.
        /// </summary>
        [Required]
        [DataCompare(nameof(FromTime), ValueComparison.IsGreaterThan)]
        public int? ToTime { get; set; }
        
        [Required]
        public DateTimeOffset FromDate { get; set; }
        
        /// <summary>
        /// ToDate must be strictly later than FromDate.
        /// </summary>
        [Required]
        [DataCompare(nameof(FromDate), ValueComparison.IsGreaterThan)]
        public DateTimeOffset ToDate { get; set; }
    }
}

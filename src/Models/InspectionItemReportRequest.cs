namespace Server.Helmets.Inspections.SDK.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Report query. To may be null, and no check here requires To to come after From.
    /// </summary>
    public class InspectionItemReportRequest
    {
        public int UserId { get; set; }
        
        /// <summary>
        /// Nullable so that [Required] catches a missing value instead of passing 0.
        /// </summary>
        [Required]
        public int? CompanyId { get; set;}

        public DateTimeOffset From { get; set; }
        
        public DateTimeOffset? To { get; set; }
    }
}

/*
 * Input for composing a report over From to To. Unlike the period requests, To carries no
 * DataCompare check.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class ReportComposeRequest
    {
        public int UserId { get; set; }
        
        [Required]
        public int? CompanyId { get; set;}

        public DateTimeOffset From { get; set; }
        
        public DateTimeOffset To { get; set; }
    }
}

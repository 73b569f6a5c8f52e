/*
 * Shapes the inspection report as a range of item reports for a company and time span. Each item
 * has a list of planned periods, each period holding its own helmet timelines. Each item also has
 * a separate NotPlannedTimelines list, and every timeline holds an array of BLE events.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    using System;
    using System.Collections.Generic;
    using Server.Lib.ApiInteraction.Models;

    /// <summary>
    /// Adds the company and the From/To span to the DataRangeResponse list of item reports.
    /// </summary>
    public class InspectionItemRangeReportResponse : DataRangeResponse<InspectionItemReportResponse>
    {
        public int CompanyId { get; set;}
        
        public DateTimeOffset From { get; set; }
        
        public DateTimeOffset To { get; set; }
    }

    public class InspectionItemReportResponse
    {
        public int Id { get; set; }
        
        public int CompanyId { get; set;}

        public string Name { get; set; }
        
        public string Description { get; set; }
        
        public InspectionItemBeaconProps Beacon { get; set; }

        /// <summary>
        /// These lists are get-only and initialized, so they are never null on a new instance; fill
        /// them with Add rather than assigning.
        /// </summary>
        public List<InspectionItemPeriodReportResponse> PlannedPeriods { get; } = new();

        public List<HelmetTimeline> NotPlannedTimelines { get; } = new();
    }

    public class InspectionItemPeriodReportResponse
    {
        public int Id { get; set; }
        
        public DateTimeOffset From { get; set; }
        
        public DateTimeOffset To { get; set; }
        
        /// <summary>
        /// Non-nullable here, although InspectionItemPeriodResponse allows a null rule id.
        /// </summary>
        public int RuleId { get; set; }
        
        public InspectionPeriodType PeriodType { get; set; }

        /// <summary>
        /// Follows the same get-only, initialized pattern as the item lists.
        /// </summary>
        public List<HelmetTimeline> Timelines { get; } = new();
    }

    public class HelmetTimeline
    {
        public long Serial { get; set; }

        public DateTimeOffset From { get; set; }

        public DateTimeOffset To { get; set; }

        public int Duration { get; set; }

        /// <summary>
        /// An array with a setter and no initializer, unlike the lists, so it is null until
        /// assigned.
        /// </summary>
        public BleEvent[] BleEvents { get; set; }
    }

    public class BleEvent
    {
        public DateTimeOffset EventTime { get; set; }

        public int Rssi { get; set; }
    }
}

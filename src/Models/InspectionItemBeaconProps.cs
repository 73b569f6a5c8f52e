/*
 * Non-nullable beacon settings, as returned in item responses and reports.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    public class InspectionItemBeaconProps
    {
        public long Address { get; set; }
        
        public int MinRssi { get; set; }
        
        public int MinDuration { get; set; }
    }
}

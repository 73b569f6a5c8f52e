/*
 * Failure kinds for period creation; Unknown is 0, the default.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    public enum InspectionItemPeriodCreateFail
    {
        Unknown,
        Forbidden
    }
}

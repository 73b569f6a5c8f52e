/*
 * Failure kinds for rule creation; Unknown is 0, the default.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    public enum InspectionItemPeriodRuleCreateFail
    {
        Unknown,
        Forbidden,
        Overlapped
    }
}

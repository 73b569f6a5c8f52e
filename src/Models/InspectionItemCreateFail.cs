/*
 * Failure kinds for item creation; Unknown is 0, the default.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    public enum InspectionItemCreateFail
    {
        Unknown,
        Forbidden,
        Duplicate
    }
}

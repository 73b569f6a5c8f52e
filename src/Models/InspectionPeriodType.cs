/*
 * Period rule kinds; Unknown is 0, the value an omitted type takes.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    public enum InspectionPeriodType
    {
        Unknown,
        Daily,
        Monthly,
        Weekly,
        MonthlyFirstDayOfWeek
    }
}

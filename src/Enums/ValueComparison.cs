/*
 * Chooses the DataCompareAttribute check; equal values fail both comparisons.
 */
namespace Server.Helmets.Inspections.SDK.Enums
{
    public enum ValueComparison
    {
        IsLessThan,
        IsGreaterThan
    }
}

/*
 * Failure kinds for patching an item; Unknown is 0, the default.
 */
namespace Server.Helmets.Inspections.SDK.Models
{
    public enum InspectionItemPatchFail
    {
        Unknown,
        Duplicate
    }
}

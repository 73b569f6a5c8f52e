/*
 * Declares report composition, whose task carries no result, only completion.
 */
namespace Server.Helmets.Inspections.SDK.Abstract
{
    using System.Threading.Tasks;
    using Server.Helmets.Inspections.SDK.Models;

    public interface IReportComposerService
    {
        Task ComposeAsync(ReportComposeRequest request);
    }
}

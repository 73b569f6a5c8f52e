/*
 * Runs the SDK's clients once, in order, against one host. It creates two points, lists and
 * patches them, and triggers a duplicate-name failure. It then gives the first point a period and
 * a daily rule, reads a report and starts composition, and finally deletes what it made. Later
 * calls reuse the Ids returned by the creates, so the steps can't be reordered freely.
 */
namespace Server.Helmets.Inspections.SDK.Example
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Server.Helmets.Inspections.SDK.Concrete;
    using Server.Helmets.Inspections.SDK.Models;
    using Server.Lib.ApiInteraction.Concrete;
    using Server.Lib.ApiInteraction.Models;

    /// <summary>
    /// Goes once through the SDK's jobs against the server whose host is the first argument.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Every request uses this company. InspectionsStore finds points, periods and rules only
        /// within the company that is asked for.
        /// </summary>
        private const int CompanyId = 1;

        public static async Task Main(string[] args)
        {
            // With no argument, it targets the loopback address that the InspectionsServer's
            // Program gives as its --urls example.
            var host = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
            var items = new InspectionItemsClient(host, new RequestContainer());
            var periods = new InspectionItemPeriodsClient(host, new RequestContainer());
            var rules = new InspectionItemPeriodRulesClient(host, new RequestContainer());
            var reports = new InspectionItemReportsClient(host, new RequestContainer());
            var composer = new ReportComposerClient(host, new RequestContainer());

            // InspectionsStore rejects a second name within a company. A rerun after a run that
            // stopped before its deletes therefore fails here with Duplicate.
            var gate = await items.CreateAsync(NewPoint("Gate", 1001));
            var dock = await items.CreateAsync(NewPoint("Dock", 1002));
            Console.WriteLine($"Created points {gate.Id} {gate.Name} and {dock.Id} {dock.Name}");

            var listed = await items.SelectAsync(new InspectionItemsRangeRequest { CompanyId = CompanyId });
            Console.WriteLine($"Listed points: {string.Join(", ", listed.Items.Select(item => item.Name))}");

            // Name and Beacon are left null, so InspectionsStore keeps the point's name and beacon
            // and changes only the description.
            var patched = await items.PatchAsync(new InspectionItemPatchRequest { CompanyId = CompanyId, Id = dock.Id, Description = "Loading dock" });
            Console.WriteLine($"Patched point {patched.Id}: {patched.Name}, {patched.Description}");

            try
            {
                // The different beacon address doesn't help. InspectionsStore compares only
                // company and name, and answers 409 with the Duplicate value.
                await items.CreateAsync(NewPoint("Gate", 1003));
            }
            catch (ApiException<InspectionItemCreateFail> exception)
            {
                Console.WriteLine($"A second point named Gate failed: {exception.Error}");
            }

            // DateTime.UtcNow.Date keeps the Utc kind, so the offset has to be zero; any other
            // offset makes this constructor throw.
            var day = new DateTimeOffset(DateTime.UtcNow.Date, TimeSpan.Zero);
            var from = day.AddHours(8);
            var period = await periods.CreateAsync(new InspectionItemPeriodCreateRequest { CompanyId = CompanyId, InspectionItemId = gate.Id, From = from, To = from.AddHours(2) });
            Console.WriteLine($"Added period {period.Id}: {period.From:u} to {period.To:u}");

            // The output line below calls FromTime and ToTime minutes, so 480 and 600 match the
            // period's 08:00 to 10:00, daily for 30 days from today.
            var rule = await rules.CreateAsync(new InspectionItemPeriodRuleCreateRequest
            {
                CompanyId = CompanyId,
                InspectionItemId = gate.Id,
                PeriodType = InspectionPeriodType.Daily,
                FromTime = 480,
                ToTime = 600,
                FromDate = day,
                ToDate = day.AddDays(30)
            });
            Console.WriteLine($"Added rule {rule.Id}: {rule.PeriodType} from minute {rule.FromTime} to {rule.ToTime}");

            // The window runs from 08:00 yesterday to 08:00 tomorrow, so today's 08:00–10:00
            // period overlaps it. InspectionsStore also lists Dock, with no planned periods.
            var report = await reports.SelectAsync(new InspectionItemReportRequest { CompanyId = CompanyId, From = from.AddDays(-1), To = from.AddDays(1) });
            foreach (var item in report.Items)
            {
                Console.WriteLine($"Report for {item.Name}: {string.Join(", ", item.PlannedPeriods.Select(planned => $"{planned.From:u} to {planned.To:u}"))}");
            }

            await composer.ComposeAsync(new ReportComposeRequest { CompanyId = CompanyId, From = from.AddDays(-1), To = from.AddDays(1) });
            Console.WriteLine("Report composition started");

            // Period and rule are deleted before Gate because InspectionsStore finds them only
            // through their point. Once Gate is gone, they can no longer be found or removed.
            await periods.DeleteAsync(new InspectionItemPeriodRequest { CompanyId = CompanyId, Id = period.Id });
            await rules.DeleteAsync(new InspectionItemPeriodRuleRequest { CompanyId = CompanyId, Id = rule.Id });
            await items.DeleteAsync(new InspectionItemRequest { CompanyId = CompanyId, Id = gate.Id });
            await items.DeleteAsync(new InspectionItemRequest { CompanyId = CompanyId, Id = dock.Id });
            Console.WriteLine($"Deleted period {period.Id}, rule {rule.Id} and points {gate.Id}, {dock.Id}");
        }

        private static InspectionItemCreateRequest NewPoint(string name, long beaconAddress) => new()
        {
            CompanyId = CompanyId,
            Name = name,
            Description = "Inspection point",
            Beacon = new InspectionItemBeaconCreateRequest { Address = beaconAddress, MinRssi = -70, MinDuration = 5 }
        };
    }
}

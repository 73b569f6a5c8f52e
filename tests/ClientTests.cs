/*
 * ServerFixture builds the in-memory InspectionsServer through Program.Build and starts it once
 * for the whole class. Each test gets a fresh ClientTests with new clients pointed at the
 * fixture's Host, but the store's data lives on across tests. Each test therefore works in its own
 * company (1 to 5), so names, lists and reports don't see one another. Ids come from one counter
 * shared by points, periods and rules, so the tests compare against Ids returned by the creates
 * rather than fixed numbers.
 */
namespace Server.Helmets.Inspections.SDK.Tests
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using InspectionsServer;
    using Microsoft.AspNetCore.Builder;
    using Server.Helmets.Inspections.SDK.Concrete;
    using Server.Helmets.Inspections.SDK.Models;
    using Server.Lib.ApiInteraction.Concrete;
    using Server.Lib.ApiInteraction.Models;
    using Xunit;

    /// <summary>
    /// Starts the stand-in server in-process on a free loopback port.
    /// </summary>
    public sealed class ServerFixture : IAsyncLifetime
    {
        /// <summary>
        /// Set by InitializeAsync, which xUnit awaits before the fixture is handed to the test
        /// class.
        /// </summary>
        private WebApplication _app;

        public string Host { get; private set; }

        public async Task InitializeAsync()
        {
            // Port 0 lets the operating system pick a free port.
            this._app = Program.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await this._app.StartAsync();
            // Read after StartAsync, so Urls holds the address the server actually bound,
            // including the chosen port.
            this.Host = this._app.Urls.First();
        }

        public Task DisposeAsync() => this._app.DisposeAsync().AsTask();
    }

    /// <summary>
    /// Each job of the SDK's clients against the stand-in server. Each test keeps to its own company.
    /// </summary>
    public class ClientTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// A fixed instant, so period and rule tests don't depend on the clock.
        /// </summary>
        private static readonly DateTimeOffset _from = new(2026, 12, 1, 8, 0, 0, TimeSpan.Zero);

        private readonly InspectionItemsClient _items;
        private readonly InspectionItemPeriodsClient _periods;
        private readonly InspectionItemPeriodRulesClient _rules;
        private readonly InspectionItemReportsClient _reports;
        private readonly ReportComposerClient _composer;

        public ClientTests(ServerFixture server)
        {
            this._items = new InspectionItemsClient(server.Host, new RequestContainer());
            this._periods = new InspectionItemPeriodsClient(server.Host, new RequestContainer());
            this._rules = new InspectionItemPeriodRulesClient(server.Host, new RequestContainer());
            this._reports = new InspectionItemReportsClient(server.Host, new RequestContainer());
            this._composer = new ReportComposerClient(server.Host, new RequestContainer());
        }

        [Fact]
        public async Task Points()
        {
            var gate = await this.CreatePoint(1, "Gate");
            var dock = await this.CreatePoint(1, "Dock");
            var listed = await this._items.SelectAsync(new InspectionItemsRangeRequest { CompanyId = 1 });
            // The store keeps insertion order, and only this test uses company 1, so exactly these
            // two names come back in this order.
            Assert.Equal(new[] { "Gate", "Dock" }, listed.Items.Select(item => item.Name));
            Assert.Equal("Dock", (await this._items.FindAsync(new InspectionItemRequest { CompanyId = 1, Id = dock.Id })).Name);

            var patched = await this._items.PatchAsync(new InspectionItemPatchRequest { CompanyId = 1, Id = gate.Id, Description = "East gate" });
            // Only Description is sent, so the store keeps the name and the beacon address 7 that
            // CreatePoint set.
            Assert.Equal(("Gate", "East gate", 7L), (patched.Name, patched.Description, patched.Beacon.Address));

            await this._items.DeleteAsync(new InspectionItemRequest { CompanyId = 1, Id = dock.Id });
            // The store answers a point it can't find with 204 and no body, which comes back as
            // null.
            Assert.Null(await this._items.FindAsync(new InspectionItemRequest { CompanyId = 1, Id = dock.Id }));

            // Only Dock was deleted, so Gate still exists and the store answers 409 with the
            // Duplicate value as JSON.
            var duplicate = await Assert.ThrowsAsync<ApiException<InspectionItemCreateFail>>(() => this.CreatePoint(1, "Gate"));
            Assert.Equal(InspectionItemCreateFail.Duplicate, duplicate.Error);
            // The empty name fails the request's DataAnnotations, and Handle answers 400 with
            // plain text. That text isn't JSON for the enum, so Error is left at default and only
            // the status is checked.
            var empty = await Assert.ThrowsAsync<ApiException<InspectionItemCreateFail>>(() => this.CreatePoint(1, ""));
            Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
        }

        [Fact]
        public async Task Periods()
        {
            var point = await this.CreatePoint(2, "Gate");
            var period = await this.CreatePeriod(2, point.Id, _from, _from.AddHours(1));
            var listed = await this._periods.SelectAsync(new InspectionItemPeriodsRangeRequest { CompanyId = 2, InspectionItemId = point.Id });
            // The new point in company 2 has only this period, so the list holds exactly one item.
            Assert.Equal(period.Id, Assert.Single(listed.Items).Id);
            Assert.Equal(_from, (await this._periods.FindAsync(new InspectionItemPeriodRequest { CompanyId = 2, Id = period.Id })).From);

            await this._periods.DeleteAsync(new InspectionItemPeriodRequest { CompanyId = 2, Id = period.Id });
            Assert.Null(await this._periods.FindAsync(new InspectionItemPeriodRequest { CompanyId = 2, Id = period.Id }));

            // A period whose From equals its To is expected to fail validation with 400.
            var empty = await Assert.ThrowsAsync<ApiException<InspectionItemPeriodCreateFail>>(() => this.CreatePeriod(2, point.Id, _from, _from));
            Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
            // Company 99 owns no point with this Id, so CreatePeriod answers 403 with Forbidden.
            var foreign = await Assert.ThrowsAsync<ApiException<InspectionItemPeriodCreateFail>>(() => this.CreatePeriod(99, point.Id, _from, _from.AddHours(1)));
            Assert.Equal(InspectionItemPeriodCreateFail.Forbidden, foreign.Error);
        }

        [Fact]
        public async Task Rules()
        {
            var point = await this.CreatePoint(3, "Gate");
            var rule = await this.CreateRule(point.Id, 480, 600, _from);
            var listed = await this._rules.SelectAsync(new InspectionItemPeriodRulesRangeRequest { CompanyId = 3, InspectionItemId = point.Id });
            Assert.Equal(rule.Id, Assert.Single(listed.Items).Id);
            Assert.Equal(600, (await this._rules.FindAsync(new InspectionItemPeriodRuleRequest { CompanyId = 3, Id = rule.Id })).ToTime);

            // The dates overlap because day 15 falls inside the first rule's 30 days. The times
            // overlap because 480 < 660 and 540 < 600. Both hold, so the store answers 409 with
            // Overlapped.
            var overlapped = await Assert.ThrowsAsync<ApiException<InspectionItemPeriodRuleCreateFail>>(() => this.CreateRule(point.Id, 540, 660, _from.AddDays(15)));
            Assert.Equal(InspectionItemPeriodRuleCreateFail.Overlapped, overlapped.Error);

            await this._rules.DeleteAsync(new InspectionItemPeriodRuleRequest { CompanyId = 3, Id = rule.Id });
            Assert.Null(await this._rules.FindAsync(new InspectionItemPeriodRuleRequest { CompanyId = 3, Id = rule.Id }));
        }

        [Fact]
        public async Task Report()
        {
            var point = await this.CreatePoint(4, "Gate");
            await this.CreatePeriod(4, point.Id, _from, _from.AddHours(1));
            await this.CreatePeriod(4, point.Id, _from.AddDays(5), _from.AddDays(5).AddHours(1));

            // The window is 07:00 to 08:00 the next day. The first period overlaps it; the second
            // starts five days later, which is not before To, so the store leaves it out.
            var report = await this._reports.SelectAsync(new InspectionItemReportRequest { CompanyId = 4, From = _from.AddHours(-1), To = _from.AddDays(1) });
            var planned = Assert.Single(Assert.Single(report.Items).PlannedPeriods);
            Assert.Equal((_from, _from.AddHours(1)), (planned.From, planned.To));

            // Without CompanyId, validation answers 400 with text. With string as TError, the
            // error body is handed back as that text.
            var missing = await Assert.ThrowsAsync<ApiException<string>>(() => this._reports.SelectAsync(new InspectionItemReportRequest { From = _from }));
            Assert.Equal(HttpStatusCode.BadRequest, missing.StatusCode);
        }

        [Fact]
        public async Task Composition()
        {
            await this.CreatePoint(5, "Gate");
            // The store answers with an empty 200, so success here just means nothing was thrown.
            await this._composer.ComposeAsync(new ReportComposeRequest { CompanyId = 5, From = _from, To = _from.AddDays(1) });

            // Missing CompanyId fails validation before the store is reached.
            var missing = await Assert.ThrowsAsync<ApiException<string>>(() => this._composer.ComposeAsync(new ReportComposeRequest { From = _from, To = _from.AddDays(1) }));
            Assert.Equal(HttpStatusCode.BadRequest, missing.StatusCode);
        }

        /// <summary>
        /// Every point gets beacon address 7, which the patch check in Points relies on.
        /// </summary>
        private Task<InspectionItemResponse?> CreatePoint(int companyId, string name) =>
            this._items.CreateAsync(new InspectionItemCreateRequest
            {
                CompanyId = companyId,
                Name = name,
                Description = "Inspection point",
                Beacon = new InspectionItemBeaconCreateRequest { Address = 7, MinRssi = -70, MinDuration = 5 }
            });

        private Task<InspectionItemPeriodResponse?> CreatePeriod(int companyId, int pointId, DateTimeOffset from, DateTimeOffset to) =>
            this._periods.CreateAsync(new InspectionItemPeriodCreateRequest { CompanyId = companyId, InspectionItemId = pointId, From = from, To = to });

        /// <summary>
        /// The company is fixed at 3, so only Rules can use this helper. ToDate is 30 days after
        /// fromDate, which sets the date overlap tested there.
        /// </summary>
        private Task<InspectionItemPeriodRuleResponse?> CreateRule(int pointId, int fromTime, int toTime, DateTimeOffset fromDate) =>
            this._rules.CreateAsync(new InspectionItemPeriodRuleCreateRequest
            {
                CompanyId = 3,
                InspectionItemId = pointId,
                PeriodType = InspectionPeriodType.Daily,
                FromTime = fromTime,
                ToTime = toTime,
                FromDate = fromDate,
                ToDate = fromDate.AddDays(30)
            });
    }
}

// Stand-in for the inspections server that the SDK talks to, which isn't here: it keeps its data
// in memory and serves the routes that the SDK's clients call.
namespace InspectionsServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Http;
    using Server.Helmets.Inspections.SDK.Models;

    /// <summary>
    /// The server's data, in memory. Each method answers one route; the caller holds the lock. A
    /// point, period or rule of another company is not found.
    /// </summary>
    public class InspectionsStore
    {
        private readonly List<InspectionItemResponse> _items = new();
        private readonly List<InspectionItemPeriodResponse> _periods = new();
        private readonly List<InspectionItemPeriodRuleResponse> _rules = new();
        private int _lastId;

        public IResult SelectItems(InspectionItemsRangeRequest request) =>
            Results.Ok(new InspectionItemsRangeResponse { Items = this._items.FindAll(item => item.CompanyId == request.CompanyId) });

        public IResult FindItem(InspectionItemRequest request) => Found(this.Item(request.CompanyId, request.Id));

        public IResult CreateItem(InspectionItemCreateRequest request)
        {
            if (this._items.Any(item => item.CompanyId == request.CompanyId && item.Name == request.Name))
            {
                return Fail(StatusCodes.Status409Conflict, InspectionItemCreateFail.Duplicate);
            }

            var created = new InspectionItemResponse
            {
                Id = ++this._lastId,
                CompanyId = request.CompanyId.Value,
                Name = request.Name,
                Description = request.Description,
                Beacon = ToProps(request.Beacon),
                TrCreated = DateTimeOffset.UtcNow,
                TrCreatorId = request.UserId
            };
            this._items.Add(created);
            return Results.Ok(created);
        }

        /// <summary>
        /// Sets only the Name, Description and Beacon that are not null.
        /// </summary>
        public IResult PatchItem(InspectionItemPatchRequest request)
        {
            var item = this.Item(request.CompanyId, request.Id);
            if (item == null)
            {
                return Results.NoContent();
            }

            if (this._items.Any(other => other != item && other.CompanyId == item.CompanyId && other.Name == request.Name))
            {
                return Fail(StatusCodes.Status409Conflict, InspectionItemPatchFail.Duplicate);
            }

            item.Name = request.Name ?? item.Name;
            item.Description = request.Description ?? item.Description;
            item.Beacon = request.Beacon == null ? item.Beacon : ToProps(request.Beacon);
            item.TrUpdated = DateTimeOffset.UtcNow;
            item.TrEditorId = request.UserId;
            return Results.Ok(item);
        }

        public IResult DeleteItem(InspectionItemRequest request) => Removed(this._items, this.Item(request.CompanyId, request.Id));

        /// <summary>
        /// The point's periods; only those of InspectionItemPeriodRuleId when it is not 0.
        /// </summary>
        public IResult SelectPeriods(InspectionItemPeriodsRangeRequest request) =>
            Results.Ok(new InspectionItemPeriodsRangeResponse
            {
                Items = this.Item(request.CompanyId, request.InspectionItemId) == null
                    ? new()
                    : this._periods.FindAll(period => period.InspectionItemId == request.InspectionItemId
                        && (request.InspectionItemPeriodRuleId == 0 || period.InspectionItemPeriodRuleId == request.InspectionItemPeriodRuleId))
            });

        public IResult FindPeriod(InspectionItemPeriodRequest request) => Found(this.Period(request.CompanyId, request.Id));

        public IResult CreatePeriod(InspectionItemPeriodCreateRequest request)
        {
            if (this.Item(request.CompanyId, request.InspectionItemId) == null)
            {
                return Fail(StatusCodes.Status403Forbidden, InspectionItemPeriodCreateFail.Forbidden);
            }

            var created = new InspectionItemPeriodResponse
            {
                Id = ++this._lastId,
                From = request.From,
                To = request.To,
                InspectionItemId = request.InspectionItemId.Value,
                TrCreated = DateTimeOffset.UtcNow,
                TrCreatorId = request.UserId
            };
            this._periods.Add(created);
            return Results.Ok(created);
        }

        public IResult DeletePeriod(InspectionItemPeriodRequest request) => Removed(this._periods, this.Period(request.CompanyId, request.Id));

        public IResult SelectRules(InspectionItemPeriodRulesRangeRequest request) =>
            Results.Ok(new InspectionItemPeriodRulesRangeResponse
            {
                Items = this.Item(request.CompanyId, request.InspectionItemId) == null
                    ? new()
                    : this._rules.FindAll(rule => rule.InspectionItemId == request.InspectionItemId)
            });

        public IResult FindRule(InspectionItemPeriodRuleRequest request) => Found(this.Rule(request.CompanyId, request.Id));

        /// <summary>
        /// Fails as Overlapped when another rule of the point overlaps it in both its dates and its
        /// times.
        /// </summary>
        public IResult CreateRule(InspectionItemPeriodRuleCreateRequest request)
        {
            if (this.Item(request.CompanyId, request.InspectionItemId) == null)
            {
                return Fail(StatusCodes.Status403Forbidden, InspectionItemPeriodRuleCreateFail.Forbidden);
            }

            if (this._rules.Any(rule => rule.InspectionItemId == request.InspectionItemId
                && rule.FromDate < request.ToDate && request.FromDate < rule.ToDate
                && rule.FromTime < request.ToTime && request.FromTime < rule.ToTime))
            {
                return Fail(StatusCodes.Status409Conflict, InspectionItemPeriodRuleCreateFail.Overlapped);
            }

            var created = new InspectionItemPeriodRuleResponse
            {
                Id = ++this._lastId,
                InspectionItemId = request.InspectionItemId.Value,
                PeriodType = request.PeriodType,
                FromTime = request.FromTime.Value,
                ToTime = request.ToTime.Value,
                FromDate = request.FromDate,
                ToDate = request.ToDate,
                TrCreated = DateTimeOffset.UtcNow,
                TrCreatorId = request.UserId
            };
            this._rules.Add(created);
            return Results.Ok(created);
        }

        public IResult DeleteRule(InspectionItemPeriodRuleRequest request) => Removed(this._rules, this.Rule(request.CompanyId, request.Id));

        /// <summary>
        /// Each point of the company with its periods that overlap from..to. Timelines stay empty:
        /// no beacon events reach this stand-in.
        /// </summary>
        public InspectionItemRangeReportResponse Report(int companyId, DateTimeOffset from, DateTimeOffset to)
        {
            var report = new InspectionItemRangeReportResponse { CompanyId = companyId, From = from, To = to };
            foreach (var item in this._items.Where(item => item.CompanyId == companyId))
            {
                var itemReport = new InspectionItemReportResponse
                {
                    Id = item.Id,
                    CompanyId = item.CompanyId,
                    Name = item.Name,
                    Description = item.Description,
                    Beacon = item.Beacon
                };
                foreach (var period in this._periods.Where(period => period.InspectionItemId == item.Id && period.From < to && from < period.To))
                {
                    var rule = this._rules.Find(rule => rule.Id == period.InspectionItemPeriodRuleId);
                    itemReport.PlannedPeriods.Add(new InspectionItemPeriodReportResponse
                    {
                        Id = period.Id,
                        From = period.From,
                        To = period.To,
                        RuleId = rule?.Id ?? 0,
                        PeriodType = rule?.PeriodType ?? InspectionPeriodType.Unknown
                    });
                }

                report.Items.Add(itemReport);
            }

            return report;
        }

        /// <summary>
        /// Builds the report and writes a one-line summary of it to the output.
        /// </summary>
        public IResult Compose(ReportComposeRequest request)
        {
            var report = this.Report(request.CompanyId.Value, request.From, request.To);
            Console.WriteLine($"Report composed: company {report.CompanyId}, {report.From:o} to {report.To:o}, "
                + $"{report.Items.Count} points, {report.Items.Sum(item => item.PlannedPeriods.Count)} planned periods");
            return Results.Ok();
        }

        private InspectionItemResponse? Item(int? companyId, int? id) =>
            this._items.Find(item => item.CompanyId == companyId && item.Id == id);

        private InspectionItemPeriodResponse? Period(int? companyId, int? id) =>
            this._periods.Find(period => period.Id == id && this.Item(companyId, period.InspectionItemId) != null);

        private InspectionItemPeriodRuleResponse? Rule(int? companyId, int? id) =>
            this._rules.Find(rule => rule.Id == id && this.Item(companyId, rule.InspectionItemId) != null);

        private static InspectionItemBeaconProps ToProps(InspectionItemBeaconCreateRequest beacon) => new()
        {
            Address = beacon.Address ?? 0,
            MinRssi = beacon.MinRssi ?? 0,
            MinDuration = beacon.MinDuration ?? 0
        };

        private static IResult Found(object? found) => found == null ? Results.NoContent() : Results.Ok(found);

        private static IResult Removed<T>(List<T> list, T? found)
            where T : class
        {
            if (found != null)
            {
                list.Remove(found);
            }

            return Found(found);
        }

        private static IResult Fail<TFail>(int statusCode, TFail fail) => Results.Json(fail, statusCode: statusCode);
    }
}

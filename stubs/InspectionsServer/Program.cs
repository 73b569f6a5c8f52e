// Stand-in for the inspections server that the SDK talks to, which isn't here: it keeps its data
// in memory and serves the routes that the SDK's clients call.
namespace InspectionsServer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.Extensions.Logging;
    using Server.Helmets.Inspections.SDK.Models;

    /// <summary>
    /// Starts the stand-in server, for example with --urls http://127.0.0.1:5080.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// Builds the server with no data and its routes mapped at the root.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var app = builder.Build();
            var store = new InspectionsStore();

            app.MapGet("/InspectionItems", ([AsParameters] InspectionItemsRangeRequest request) =>
                Handle(request, store, () => store.SelectItems(request)));
            app.MapGet("/InspectionItems/{id}", ([AsParameters] InspectionItemRequest request) =>
                Handle(request, store, () => store.FindItem(request)));
            app.MapPost("/InspectionItems", (InspectionItemCreateRequest request) =>
                Handle(request, store, () => store.CreateItem(request)));
            app.MapPatch("/InspectionItems/{id}", (InspectionItemPatchRequest request) =>
                Handle(request, store, () => store.PatchItem(request)));
            app.MapDelete("/InspectionItems/{id}", ([FromBody] InspectionItemRequest request) =>
                Handle(request, store, () => store.DeleteItem(request)));

            app.MapGet("/InspectionItemPeriods", ([AsParameters] InspectionItemPeriodsRangeRequest request) =>
                Handle(request, store, () => store.SelectPeriods(request)));
            app.MapGet("/InspectionItemPeriods/{id}", ([AsParameters] InspectionItemPeriodRequest request) =>
                Handle(request, store, () => store.FindPeriod(request)));
            app.MapPost("/InspectionItemPeriods", (InspectionItemPeriodCreateRequest request) =>
                Handle(request, store, () => store.CreatePeriod(request)));
            app.MapDelete("/InspectionItemPeriods/{id}", ([FromBody] InspectionItemPeriodRequest request) =>
                Handle(request, store, () => store.DeletePeriod(request)));

            app.MapGet("/InspectionItemPeriodRules", ([AsParameters] InspectionItemPeriodRulesRangeRequest request) =>
                Handle(request, store, () => store.SelectRules(request)));
            app.MapGet("/InspectionItemPeriodRules/{id}", ([AsParameters] InspectionItemPeriodRuleRequest request) =>
                Handle(request, store, () => store.FindRule(request)));
            app.MapPost("/InspectionItemPeriodRules", (InspectionItemPeriodRuleCreateRequest request) =>
                Handle(request, store, () => store.CreateRule(request)));
            app.MapDelete("/InspectionItemPeriodRules/{id}", ([FromBody] InspectionItemPeriodRuleRequest request) =>
                Handle(request, store, () => store.DeleteRule(request)));

            app.MapGet("/InspectionItemReports", ([AsParameters] InspectionItemReportRequest request) =>
                Handle(request, store, () => Results.Ok(store.Report(request.CompanyId.Value, request.From, request.To ?? DateTimeOffset.UtcNow))));
            app.MapPost("/ReportComposer", (ReportComposeRequest request) =>
                Handle(request, store, () => store.Compose(request)));

            return app;
        }

        /// <summary>
        /// Answers 400 with the messages as text when the request fails its DataAnnotations;
        /// otherwise runs the action with the store locked.
        /// </summary>
        private static IResult Handle(object request, InspectionsStore store, Func<IResult> action)
        {
            var results = new List<ValidationResult>();
            if (!Validator.TryValidateObject(request, new ValidationContext(request), results, true))
            {
                return Results.Text(string.Join(Environment.NewLine, results.Select(result => result.ErrorMessage)), statusCode: StatusCodes.Status400BadRequest);
            }

            lock (store)
            {
                return action();
            }
        }
    }
}

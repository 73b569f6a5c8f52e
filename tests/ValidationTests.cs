/*
 * Runs the SDK request models through the data-annotation Validator, checking every property as a
 * server would. Equal start and end values must give exactly one error, and a later end must give
 * none. A missing value must produce only its required-field message. Rule builds a daily rule
 * request in which only the two times vary.
 */
namespace Server.Helmets.Inspections.SDK.Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using Server.Helmets.Inspections.SDK.Models;
    using Xunit;

    /// <summary>
    /// The request models checked as a server that shares them checks them.
    /// </summary>
    public class ValidationTests
    {
        private static readonly DateTimeOffset _from = new(2026, 12, 1, 8, 0, 0, TimeSpan.Zero);

        [Fact]
        public void DataCompareIsStrict()
        {
            // Equal From and To yields one error, while an end one hour later yields none, so
            // equality itself is rejected.
            Assert.Single(Validate(new InspectionItemPeriodCreateRequest { CompanyId = 1, InspectionItemId = 1, From = _from, To = _from }));
            Assert.Empty(Validate(new InspectionItemPeriodCreateRequest { CompanyId = 1, InspectionItemId = 1, From = _from, To = _from.AddHours(1) }));
            Assert.Single(Validate(Rule(480, 480)));
            Assert.Empty(Validate(Rule(480, 481)));
        }

        [Fact]
        public void MissingValuesAreReportedByRequiredAlone()
        {
            // Assert.Equal on the list checks both count and text, so no comparison error may
            // accompany the required message.
            Assert.Equal(new[] { "The FromTime field is required." }, Validate(Rule(null, 481)));
            Assert.Equal(new[] { "The ToTime field is required." }, Validate(Rule(480, null)));
            Assert.Equal(new[] { "The CompanyId field is required." }, Validate(new InspectionItemsRangeRequest()));
        }

        private static InspectionItemPeriodRuleCreateRequest Rule(int? fromTime, int? toTime) => new()
        {
            CompanyId = 1,
            InspectionItemId = 1,
            PeriodType = InspectionPeriodType.Daily,
            FromTime = fromTime,
            ToTime = toTime,
            FromDate = _from,
            ToDate = _from.AddDays(30)
        };

        private static List<string> Validate(object request)
        {
            var results = new List<ValidationResult>();
            // Passing true checks all attributes rather than only Required. The boolean result is
            // ignored because the collected messages are what the tests compare.
            Validator.TryValidateObject(request, new ValidationContext(request), results, true);
            return results.Select(result => result.ErrorMessage).ToList();
        }
    }
}

/*
 * Tests CPXV2Log by picking summaries within a TestDT range and finding each one's result row by
 * the summary's No. It also checks the values a summary reads back for the columns it leaves
 * unset. NewSummary fills the fields these tests set and takes only the product ID as a variable.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace ObroLor.Core.DB.Tests;

public class CPXV2LogTests : ContextTests<CPXV2Log>
{
    protected override CPXV2Log Create(DbContextOptions<CPXV2Log> options) => new(options);

    private static HIST_LogSummary NewSummary(string productID) => new()
    {
        TestType = "EOL", Version = "1.0", ProdCode = "A100", HostID = "HOST-1", Section = "EOL", ProdNo_C = "C-0001",
        ProdNo_P = "P-0001", Testcode = "TC1", TestListFileName = "main.tl", ProductID = productID, Result = "PASS", Duration = "00:01:02",
    };

    [Fact]
    public void FindsSummariesByTestTimeWithTheirResults()
    {
        using (var context = NewContext())
        {
            foreach (var day in new[] { 1, 2, 3 })
            {
                var summary = NewSummary("PRD-" + day);
                summary.TestDT = new DateTime(2026, 3, day, 9, 0, 0);
                context.HIST_LogSummaries.Add(summary);
                // The summary is saved first so that its No is assigned before the result row
                // copies it on the next line.
                context.SaveChanges();
                context.HIST_TestResults.Add(new HIST_TestResult { No = summary.No, TestDT = summary.TestDT, LogData = "log of PRD-" + day });
                context.SaveChanges();
            }
        }

        using (var context = NewContext())
        {
            // The range is half-open: PRD-2 and PRD-3, at 9:00 on the 2nd and 3rd, fall inside it,
            // and PRD-1, on the 1st, falls outside it.
            var found = context.HIST_LogSummaries
                .Where(s => s.TestDT >= new DateTime(2026, 3, 2) && s.TestDT < new DateTime(2026, 3, 4))
                .OrderBy(s => s.No)
                .ToList();
            Assert.Equal(new[] { "PRD-2", "PRD-3" }, found.Select(s => s.ProductID).ToArray());
            // Find with the single No value takes the result row stored under PRD-2's summary
            // number.
            Assert.Equal("log of PRD-2", context.HIST_TestResults.Find(found[0].No)!.LogData);
        }
    }

    [Fact]
    public void SummaryLeftWithoutStationFileVariantVersionAndTimeReadsTheDefaults()
    {
        // The times taken before and after the save bracket the TestDT that the database fills in,
        // because the connection's getdate() returns the local DateTime.Now.
        var before = DateTime.Now;
        using (var context = NewContext())
        {
            context.HIST_LogSummaries.Add(NewSummary("PRD-1"));
            context.SaveChanges();
        }
        var after = DateTime.Now;

        using (var context = NewContext())
        {
            var summary = context.HIST_LogSummaries.Single();
            // NewSummary sets none of these four values, so the expected "-" and -1 values must
            // come from the database.
            Assert.Equal(("-", -1, -1, -1), (summary.StationName, summary.TestListFileNo, summary.TestListVariantNo, summary.StepVersion));
            Assert.InRange(summary.TestDT, before, after);
        }
    }
}

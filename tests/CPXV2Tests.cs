/*
 * Tests CPXV2 against the in-memory SQLite database. It covers a test list file together with its
 * history, latest step version, variant list and step rows, and the values a step reads back when
 * left unset. It also checks what deleting a file leaves behind, how a release is reached through
 * its variant to the group and test code, and the RegDT set by the server clock. Further tests
 * cover refused duplicate model names, test codes and user IDs, lookups of hosts and users, and
 * the tester summary table. That table is filled here with raw SQL, because the context refuses to
 * add rows to it. The New* helpers build rows that differ only in the value passed to them.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace ObroLor.Core.DB.Tests;

public class CPXV2Tests : ContextTests<CPXV2>
{
    protected override CPXV2 Create(DbContextOptions<CPXV2> options) => new(options);

    private static STOR_TestListFile NewFile() => new()
    {
        Name = "Main line", TestType = "EOL", Version = "1.0", ProdCode = "A100",
        FileName = "main.tl", RegUser = "admin", UpdateUser = "admin", TestListData = new byte[] { 1, 2, 3 },
    };

    /// <summary>
    /// stepID is a parameter so that two steps under one file can differ, as in the steps 10 and 20
    /// below.
    /// </summary>
    private static VRFY_TestListFileRelease NewStep(long stepID) => new()
    {
        Variant = "V1", StepID = stepID, StepVersion = 2, Gate = "G1", UseFunction = "Measure",
        SpecMin = "0", SpecMax = "5", Dim = "V",
    };

    /// <summary>
    /// Only ModelName varies, and ModelName is the column that the duplicate-group check collides
    /// on.
    /// </summary>
    private static PROD_Group NewGroup(string modelName) => new() { GroupName = "Chargers", ModelName = modelName };

    private static STAT_TestCode NewTestCode(string testCode) => new() { TestCode = testCode, Gate1 = "G1", Gate2 = "G2" };

    private static STAT_User NewUser(string userID) => new()
    {
        UserID = userID, Name = "Kim", Password = "secret", Dept = "QA", Email = userID + "@example.com",
    };

    [Fact]
    public void ReadsTestListFileWithHistoryVersionVariantListAndSteps()
    {
        var file = NewFile();
        // The children go into the file's collections, so Save(file) inserts the whole graph and
        // links each child to the file's key.
        file.HIST_TestListFiles.Add(new HIST_TestListFile { Name = "Main line", TestListData1 = new byte[] { 1, 2, 3 } });
        file.HIST_TestListFileLatestStepVersions.Add(new HIST_TestListFileLatestStepVersion { LatestStepVersion = 2 });
        file.HIST_TestListFileVariantLists.Add(new HIST_TestListFileVariantList { VariantList = "V1;V2" });
        file.VRFY_TestListFileReleases.Add(NewStep(10));
        file.VRFY_TestListFileReleases.Add(NewStep(20));
        Save(file);

        using var context = NewContext();
        // Each Include loads one of the four collections; the Single call expects exactly one
        // file.
        var read = context.STOR_TestListFiles
            .Include(f => f.HIST_TestListFiles)
            .Include(f => f.HIST_TestListFileLatestStepVersions)
            .Include(f => f.HIST_TestListFileVariantLists)
            .Include(f => f.VRFY_TestListFileReleases)
            .Single();
        Assert.Equal(new byte[] { 1, 2, 3 }, read.TestListData);
        Assert.Equal(new byte[] { 1, 2, 3 }, read.HIST_TestListFiles.Single().TestListData1);
        Assert.Equal(2, read.HIST_TestListFileLatestStepVersions.Single().LatestStepVersion);
        Assert.Equal("V1;V2", read.HIST_TestListFileVariantLists.Single().VariantList);
        // The steps are sorted by StepID because the order of a loaded collection is not fixed.
        Assert.Equal(new long[] { 10, 20 }, read.VRFY_TestListFileReleases.Select(s => s.StepID).OrderBy(id => id).ToArray());
    }

    [Fact]
    public void StepLeftWithoutFlagsAndDescriptionReadsTheDefaults()
    {
        // The step is saved without any file, so its TestListFileNo is left empty.
        Save(NewStep(10));

        using var context = NewContext();
        var step = context.VRFY_TestListFileReleases.Single();
        // NewStep sets none of these four, so the expected values must be ones the database fills
        // in.
        Assert.Equal((true, true, false, ""), (step.Activate, step.Enable, step.IsGlobal, step.StepDesc));
    }

    [Fact]
    public void DeletingStoredFileKeepsItsRowsWithNoLink()
    {
        var file = NewFile();
        file.HIST_TestListFiles.Add(new HIST_TestListFile { Name = "Main line" });
        file.HIST_TestListFileLatestStepVersions.Add(new HIST_TestListFileLatestStepVersion { LatestStepVersion = 2 });
        file.HIST_TestListFileVariantLists.Add(new HIST_TestListFileVariantList { VariantList = "V1" });
        file.PROD_Variants.Add(new PROD_Variant { ProdNo_P = "P-0001", RegUser = "admin", UpdateUser = "admin" });
        file.VRFY_TestListFileReleases.Add(NewStep(10));
        Save(file);

        // Only the file is loaded in this context, so its children are not tracked; the test
        // expects the database itself to clear their links when the file row is deleted.
        using (var context = NewContext())
        {
            context.STOR_TestListFiles.Remove(context.STOR_TestListFiles.Single());
            context.SaveChanges();
        }

        using (var context = NewContext())
        {
            Assert.Empty(context.STOR_TestListFiles);
            // Each child row survives the delete, but its TestListFileNo now reads null.
            Assert.Null(context.HIST_TestListFiles.Single().TestListFileNo);
            Assert.Null(context.HIST_TestListFileLatestStepVersions.Single().TestListFileNo);
            Assert.Null(context.HIST_TestListFileVariantLists.Single().TestListFileNo);
            Assert.Null(context.PROD_Variants.Single().TestListFileNo);
            Assert.Null(context.VRFY_TestListFileReleases.Single().TestListFileNo);
        }
    }

    [Fact]
    public void ReadsReleaseWithVariantGroupAndTestCode()
    {
        var group = NewGroup("CH-1");
        // Both releases share this one variant object, so it is inserted once and both releases
        // point to it.
        var variant = new PROD_Variant { ProdNo_P = "P-0001", RegUser = "admin", UpdateUser = "admin", GroupNoNavigation = group };
        Save(new PROD_Release { ProdNo_C = "C-0001", Config = "Base", RegUser = "admin", VariantNoNavigation = variant, TestCodeNoNavigation = NewTestCode("TC1") },
            new PROD_Release { ProdNo_C = "C-0002", Config = "Plus", RegUser = "admin", VariantNoNavigation = variant, TestCodeNoNavigation = NewTestCode("TC2") });

        using var context = NewContext();
        // ThenInclude loads the group through the variant; the ! only quiets nullable analysis
        // inside the lambda.
        var release = context.PROD_Releases
            .Include(r => r.VariantNoNavigation!).ThenInclude(v => v.GroupNoNavigation)
            .Include(r => r.TestCodeNoNavigation)
            .Single(r => r.ProdNo_C == "C-0002");
        Assert.Equal("P-0001", release.VariantNoNavigation!.ProdNo_P);
        Assert.Equal("CH-1", release.VariantNoNavigation.GroupNoNavigation!.ModelName);
        Assert.Equal("TC2", release.TestCodeNoNavigation!.TestCode);
    }

    [Fact]
    public void ReleaseLeftWithoutRegDTTakesTheServerClock()
    {
        // RegDT is left unset, so the value must come from the connection's getdate(), which
        // returns the local time and so falls between these two readings.
        var before = DateTime.Now;
        Save(new PROD_Release { ProdNo_C = "C-0001", Config = "Base", RegUser = "admin" });
        var after = DateTime.Now;

        using var context = NewContext();
        Assert.InRange(context.PROD_Releases.Single().RegDT, before, after);
    }

    [Fact]
    public void RefusesSecondGroupTestCodeOrUserWithUsedModelNameCodeOrUserId()
    {
        // The first rows go in together; each later Save runs in a new context holding one
        // duplicate, so each exception comes from that row alone.
        Save(NewGroup("CH-1"), NewTestCode("TC1"), NewUser("kim"));

        Assert.Throws<DbUpdateException>(() => Save(NewGroup("CH-1")));
        Assert.Throws<DbUpdateException>(() => Save(NewTestCode("TC1")));
        Assert.Throws<DbUpdateException>(() => Save(NewUser("kim")));
    }

    [Fact]
    public void FindsHostByHostIdAndUserByUserId()
    {
        // Two hosts and two users are saved so that each Single predicate has to match exactly one
        // row.
        Save(new STAT_Host { HostID = "HOST-1", Section = "EOL", IP = "127.0.0.1" },
            new STAT_Host { HostID = "HOST-2", Section = "ICT", IP = "127.0.0.2" },
            NewUser("kim"), NewUser("lee"));

        using var context = NewContext();
        Assert.Equal("ICT", context.STAT_Hosts.Single(h => h.HostID == "HOST-2").Section);
        Assert.Equal("lee@example.com", context.STAT_Users.Single(u => u.UserID == "lee").Email);
    }

    [Fact]
    public void ReadsTesterSummariesWithTheDatabaseDefaults()
    {
        var before = DateTime.Now;
        using (var context = NewContext())
        {
            foreach (var (no, productID) in new[] { (1L, "PRD-1"), (2L, "PRD-2") })
            {
                // ExecuteSql turns each interpolated value into a parameter. Columns left out of
                // the list, such as StationName, TestListFileNo, StepVersion and TestDT, get
                // whatever the database fills in.
                context.Database.ExecuteSql($"""
                    INSERT INTO "HIST_TesterSummary" ("No", "ProdCode", "HostID", "Version", "TestType", "Section",
                        "ProdNo_C", "ProdNo_P", "Testcode", "TestListFileName", "ProductID", "Result", "Duration")
                    VALUES ({no}, {"A100"}, {"HOST-1"}, {"1.0"}, {"EOL"}, {"EOL"}, {"C-0001"}, {"P-0001"}, {"TC1"}, {"main.tl"},
                        {productID}, {"PASS"}, {"00:01:02"})
                    """);
            }
        }
        var after = DateTime.Now;

        using (var context = NewContext())
        {
            var summary = context.HIST_TesterSummaries.Single(s => s.ProductID == "PRD-2");
            // No is the value given in the INSERT for PRD-2.
            Assert.Equal(2, summary.No);
            Assert.Equal(("-", -1, -1), (summary.StationName, summary.TestListFileNo, summary.StepVersion));
            Assert.InRange(summary.TestDT, before, after);
        }
    }

    [Fact]
    public void RefusesToAddSummaryThroughTheContext()
    {
        using var context = NewContext();
        // The context is expected to reject tracking a new summary before any save, so such rows
        // arrive only through SQL, as above.
        Assert.Throws<InvalidOperationException>(() => context.HIST_TesterSummaries.Add(new HIST_TesterSummary()));
    }
}

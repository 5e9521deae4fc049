/*
 * Tests CPMetaContext by finding a tWbms row by cMacAddress1, and by checking that a MAC address
 * already in use is refused while rows with no MAC address are stored.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace ObroLor.Core.DB.Tests;

public class CPMetaContextTests : ContextTests<CPMetaContext>
{
    protected override CPMetaContext Create(DbContextOptions<CPMetaContext> options) => new(options);

    [Fact]
    public void FindsProductByMacAddress()
    {
        Save(new tWbms { cProductID = "P1", cMacAddress1 = "00:11:22:33:44:01", cType = "BMS" },
            new tWbms { cProductID = "P2", cMacAddress1 = "00:11:22:33:44:02", cType = "BMS" });

        using var context = NewContext();
        Assert.Equal("P2", context.tWbms.Single(p => p.cMacAddress1 == "00:11:22:33:44:02").cProductID);
    }

    [Fact]
    public void RefusesUsedMacAddressButStoresProductsWithoutOne()
    {
        Save(new tWbms { cProductID = "P1", cMacAddress1 = "00:11:22:33:44:01" });

        // Save uses its own context, so the refused row does not stay tracked and the later Save
        // is not affected.
        Assert.Throws<DbUpdateException>(() => Save(new tWbms { cProductID = "P2", cMacAddress1 = "00:11:22:33:44:01" }));

        // Two rows without a MAC address in one save must both go in.
        Save(new tWbms { cProductID = "P3" }, new tWbms { cProductID = "P4" });
        using var context = NewContext();
        // P2 is absent from the result, which shows that the refused insert stored nothing.
        Assert.Equal(new[] { "P1", "P3", "P4" }, context.tWbms.OrderBy(p => p.cProductID).Select(p => p.cProductID).ToArray());
    }
}

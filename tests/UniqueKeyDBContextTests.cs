/*
 * Tests UniqueKeyDBContext by saving two pair-key rows and one unique-key row. It finds a pair row
 * by its secondary key and the unique row by its identity, and checks that a second pair row
 * reusing a secondary key is refused.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace ObroLor.Core.DB.Tests;

public class UniqueKeyDBContextTests : ContextTests<UniqueKeyDBContext>
{
    protected override UniqueKeyDBContext Create(DbContextOptions<UniqueKeyDBContext> options) => new(options);

    [Fact]
    public void FindsPairBySecondaryKeyAndUniqueRowByIdentity()
    {
        Save(new tPairKeyStorage { cPrimaryKey = "P1", cSecondaryKey = "S1", cValue1 = "one", cDateTime = DateTime.Now },
            new tPairKeyStorage { cPrimaryKey = "P2", cSecondaryKey = "S2", cValue1 = "two", cDateTime = DateTime.Now },
            new tUniqueKeyStorage { cIdentity = "device-7", cData1 = "first", cData5 = "fifth", cDateTime = DateTime.Now });

        using var context = NewContext();
        // Two pair rows exist, so the predicate on S2 has to pick out P2.
        var pair = context.tPairKeyStorages.Single(p => p.cSecondaryKey == "S2");
        Assert.Equal(("P2", "two"), (pair.cPrimaryKey, pair.cValue1));
        // Find with one value means cIdentity is the whole key of tUniqueKeyStorage.
        var unique = context.tUniqueKeyStorages.Find("device-7")!;
        Assert.Equal(("first", "fifth"), (unique.cData1, unique.cData5));
    }

    [Fact]
    public void RefusesSecondRowWithUsedSecondaryKey()
    {
        Save(new tPairKeyStorage { cPrimaryKey = "P1", cSecondaryKey = "S1", cDateTime = DateTime.Now });

        // The primary key P2 is new, so the only reason the insert can fail is the reused S1.
        Assert.Throws<DbUpdateException>(() => Save(new tPairKeyStorage { cPrimaryKey = "P2", cSecondaryKey = "S1", cDateTime = DateTime.Now }));
    }
}

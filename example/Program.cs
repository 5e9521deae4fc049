/*
 * Saves a product group, one variant under it and the test list file that variant points to, then
 * reads the variant back in a second context with both links loaded and prints them. Both contexts
 * run on one open in-memory connection, so the second context sees what the first one saved.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ObroLor.Core.DB;
using ObroLor.Core.DB.Stubs;

// A caller hands the context its options; here they point at the SQL Server stand-in.
using var connection = SqlServerStandIn.Open();
var options = new DbContextOptionsBuilder<CPXV2>().UseSqlite(connection).Options;

using (var context = new CPXV2(options))
{
    // Creates the tables on the empty database; the inserts below need them to exist.
    context.Database.EnsureCreated();
    var file = new STOR_TestListFile
    {
        Name = "Main line", TestType = "EOL", Version = "1.0", ProdCode = "A100",
        FileName = "main.tl", RegUser = "admin", UpdateUser = "admin", TestListData = new byte[] { 1, 2, 3 },
    };
    var group = new PROD_Group { GroupName = "Chargers", ModelName = "CH-1" };
    group.PROD_Variants.Add(new PROD_Variant
    {
        ProdNo_P = "P-0001", RegUser = "admin", UpdateUser = "admin", TestListFileNoNavigation = file,
    });
    // Adding the group also adds the variant in its collection and the file that variant
    // references, so one SaveChanges inserts all three.
    context.PROD_Groups.Add(group);
    context.SaveChanges();
}

using (var context = new CPXV2(options))
{
    var variant = context.PROD_Variants
        .Include(v => v.GroupNoNavigation)
        .Include(v => v.TestListFileNoNavigation)
        .Single();
    var file = variant.TestListFileNoNavigation!;
    // RegDT is never set above, so the printed time is whatever the database stored for it.
    Console.WriteLine($"Test list file {file.No}: {file.Name} ({file.FileName}, {file.TestListData.Length} bytes), registered {file.RegDT:yyyy-MM-dd HH:mm:ss}");
    Console.WriteLine($"Variant {variant.No}: {variant.ProdNo_P} in group {variant.GroupNoNavigation!.GroupName} ({variant.GroupNoNavigation.ModelName})");
}

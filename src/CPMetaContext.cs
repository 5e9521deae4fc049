/*
 * Entity Framework Core context for the single tWbms table; it sets a database-wide collation and
 * maps each tWbms row by cProductID, with a unique index on each of the two MAC address columns.
 */
using Microsoft.EntityFrameworkCore;

namespace ObroLor.Core.DB;

public class CPMetaContext : DbContext
{
    public CPMetaContext(DbContextOptions<CPMetaContext> options)
        : base(options)
    {
    }

    public virtual DbSet<tWbms> tWbms { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // This SQL Server collation is case-insensitive, so string comparisons and uniqueness
        // checks ignore letter case.
        modelBuilder.UseCollation("SQL_Latin1_General_CP1_CI_AS");

        modelBuilder.Entity<tWbms>(entity =>
        {
            entity.HasKey(e => e.cProductID).HasName("PK_cProductKey");

            // No two rows can share the same cMacAddress1 value.
            entity.HasIndex(e => e.cMacAddress1, "UQ_cMacAddress1").IsUnique();

            entity.HasIndex(e => e.cMacAddress2, "UQ_cMacAddress2").IsUnique();

            entity.Property(e => e.cProductID).HasMaxLength(50);
            entity.Property(e => e.cMacAddress1).HasMaxLength(50);
            entity.Property(e => e.cMacAddress2).HasMaxLength(50);
            entity.Property(e => e.cProductNo).HasMaxLength(50);
            entity.Property(e => e.cSpareValue).HasMaxLength(200);
            entity.Property(e => e.cType).HasMaxLength(20);
        });
    }
}

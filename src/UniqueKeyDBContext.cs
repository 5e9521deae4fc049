/*
 * Maps only tPairKeyStorage and tUniqueKeyStorage into an EF Core context, fixing their table
 * names, keys, one unique index and column lengths. The database provider and connection come in
 * through the options passed to the constructor.
 */
using Microsoft.EntityFrameworkCore;

namespace ObroLor.Core.DB;

public class UniqueKeyDBContext : DbContext
{
    public UniqueKeyDBContext(DbContextOptions<UniqueKeyDBContext> options)
        : base(options)
    {
    }

    public virtual DbSet<tPairKeyStorage> tPairKeyStorages { get; set; }

    public virtual DbSet<tUniqueKeyStorage> tUniqueKeyStorages { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<tPairKeyStorage>(entity =>
        {
            entity.HasKey(e => e.cPrimaryKey).HasName("PK_cProductKey");

            entity.ToTable("tPairKeyStorage");

            // Because the index is unique, no two rows may share a cSecondaryKey value, and saving
            // a duplicate fails.
            entity.HasIndex(e => e.cSecondaryKey, "UQ_cMacAddress").IsUnique();

            entity.Property(e => e.cPrimaryKey).HasMaxLength(50);
            entity.Property(e => e.cSecondaryKey).HasMaxLength(50);
            entity.Property(e => e.cValue1).HasMaxLength(200);
            entity.Property(e => e.cValue2).HasMaxLength(200);
        });

        modelBuilder.Entity<tUniqueKeyStorage>(entity =>
        {
            entity.HasKey(e => e.cIdentity).HasName("PK__tUniqueK__3EBC650DADDCD506");

            entity.ToTable("tUniqueKeyStorage");

            // The key column is capped at 200 characters, while each of the five data columns may
            // hold up to 4000.
            entity.Property(e => e.cIdentity).HasMaxLength(200);
            entity.Property(e => e.cData1).HasMaxLength(4000);
            entity.Property(e => e.cData2).HasMaxLength(4000);
            entity.Property(e => e.cData3).HasMaxLength(4000);
            entity.Property(e => e.cData4).HasMaxLength(4000);
            entity.Property(e => e.cData5).HasMaxLength(4000);
        });
    }
}

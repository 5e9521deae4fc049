/*
 * Entity Framework Core context exposing the refresh-token, role and user tables; its options,
 * including the database provider and connection, arrive through the constructor, and
 * OnModelCreating maps each entity class to its table, key and column lengths.
 */
using Microsoft.EntityFrameworkCore;

namespace ObroLor.Core.DB;

public class AccountDBContext : DbContext
{
    public AccountDBContext(DbContextOptions<AccountDBContext> options)
        : base(options)
    {
    }

    public virtual DbSet<tRefreshToken> tRefreshTokens { get; set; }

    public virtual DbSet<tRole> tRoles { get; set; }

    public virtual DbSet<tUser> tUsers { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<tRefreshToken>(entity =>
        {
            // Keying on cAuid allows at most one refresh token row per cAuid value.
            entity.HasKey(e => e.cAuid).HasName("PK__tRefresh__FBF08554FDACF5FE");

            entity.ToTable("tRefreshToken");

            entity.Property(e => e.cAuid).HasMaxLength(250);
            entity.Property(e => e.cRefreshToken).HasMaxLength(1000);
        });

        modelBuilder.Entity<tRole>(entity =>
        {
            entity.HasKey(e => e.cAuid).HasName("PK__tRole__FBF085542CB3B1D9");

            entity.ToTable("tRole");

            entity.Property(e => e.cAuid).HasMaxLength(250);
            entity.Property(e => e.cRoleName).HasMaxLength(20);
        });

        modelBuilder.Entity<tUser>(entity =>
        {
            // Users are keyed by cUserID, not cAuid, and the model puts no uniqueness rule on
            // cAuid here.
            entity.HasKey(e => e.cUserID).HasName("PK__tUser__A75DC19AC703F0FC");

            entity.ToTable("tUser");

            entity.Property(e => e.cUserID).HasMaxLength(50);
            entity.Property(e => e.cAuid).HasMaxLength(250);
            entity.Property(e => e.cPasswordHashed).HasMaxLength(250);
        });
    }
}

/*
 * Entity Framework Core context for two history tables, a per-run log summary and stored log data,
 * each keyed by No and indexed on TestDT. OnModelCreating also sets database defaults, so the
 * server fills columns left unset on insert.
 */
using Microsoft.EntityFrameworkCore;

namespace ObroLor.Core.DB;

public class CPXV2Log : DbContext
{
    public CPXV2Log(DbContextOptions<CPXV2Log> options)
        : base(options)
    {
    }

    public virtual DbSet<HIST_LogSummary> HIST_LogSummaries { get; set; }

    public virtual DbSet<HIST_TestResult> HIST_TestResults { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<HIST_LogSummary>(entity =>
        {
            entity.HasKey(e => e.No);

            entity.ToTable("HIST_LogSummary");

            // The composite index serves queries that filter or order by TestDT and then No; the
            // single-column index below covers TestDT alone.
            entity.HasIndex(e => new { e.TestDT, e.No }, "HIST_LogSummary_2");

            entity.HasIndex(e => e.TestDT, "HIST_LogSummary_3");

            entity.HasIndex(e => e.No, "UQ__HIST_Log__3214D4A98E941729").IsUnique();

            entity.Property(e => e.Duration).HasMaxLength(16);
            entity.Property(e => e.HostID).HasMaxLength(64);
            entity.Property(e => e.ProdCode).HasMaxLength(4);
            entity.Property(e => e.ProdNo_C).HasMaxLength(32);
            entity.Property(e => e.ProdNo_P).HasMaxLength(32);
            entity.Property(e => e.ProductID).HasMaxLength(64);
            entity.Property(e => e.Result).HasMaxLength(16);
            entity.Property(e => e.Section).HasMaxLength(64);
            entity.Property(e => e.StationName)
                .HasMaxLength(128)
                .HasDefaultValue("-");
            entity.Property(e => e.StepVersion).HasDefaultValue(-1);
            // A TestDT left at default(DateTime) is left out of the insert, and the server time
            // from getdate() is stored.
            entity.Property(e => e.TestDT).HasDefaultValueSql("(getdate())");
            entity.Property(e => e.TestListCntID).HasMaxLength(256);
            entity.Property(e => e.TestListFileName).HasMaxLength(256);
            entity.Property(e => e.TestListFileNo).HasDefaultValue(-1);
            entity.Property(e => e.TestListVariantNo).HasDefaultValue(-1);
            entity.Property(e => e.TestType).HasMaxLength(8);
            entity.Property(e => e.Testcode).HasMaxLength(16);
            entity.Property(e => e.Version).HasMaxLength(4);
        });

        modelBuilder.Entity<HIST_TestResult>(entity =>
        {
            entity.HasKey(e => e.No);

            entity.ToTable("HIST_TestResult");

            entity.HasIndex(e => new { e.TestDT, e.No }, "HIST_TestResult_2");

            entity.HasIndex(e => e.TestDT, "HIST_TestResult_3");

            // Unlike the summary's long key, which EF Core treats as database-generated by
            // convention, No here must be set by the caller before saving.
            entity.Property(e => e.No).ValueGeneratedNever();
            entity.Property(e => e.TestDT).HasDefaultValueSql("(getdate())");
        });
    }
}

using System;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using ObroLor.Core.DB.Stubs;

namespace ObroLor.Core.DB.Tests;

/// <summary>
/// Runs each test on its own stand-in connection, on which the context has created its tables.
/// </summary>
public abstract class ContextTests<TContext> : IDisposable where TContext : DbContext
{
    private readonly SqliteConnection connection = SqlServerStandIn.Open();

    protected ContextTests()
    {
        using var context = NewContext();
        context.Database.EnsureCreated();
    }

    /// <summary>
    /// Builds the context on the options, as a caller does.
    /// </summary>
    protected abstract TContext Create(DbContextOptions<TContext> options);

    /// <summary>
    /// A fresh context on this test's connection.
    /// </summary>
    protected TContext NewContext() => Create(new DbContextOptionsBuilder<TContext>().UseSqlite(connection).Options);

    /// <summary>
    /// Adds the rows in a fresh context and saves them.
    /// </summary>
    protected void Save(params object[] rows)
    {
        using var context = NewContext();
        context.AddRange(rows);
        context.SaveChanges();
    }

    public void Dispose() => connection.Dispose();
}

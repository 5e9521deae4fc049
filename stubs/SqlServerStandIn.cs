// Stand-in for SQL Server, which cannot run on these machines: an in-memory SQLite database that
// knows SQL Server's getdate(), which the mappings use as a default value. It is not part of the
// library; the example and the tests compile it in.
using System;
using Microsoft.Data.Sqlite;

namespace ObroLor.Core.DB.Stubs;

/// <summary>
/// Opens the SQLite connection that the example and the tests run the contexts on.
/// </summary>
public static class SqlServerStandIn
{
    /// <summary>
    /// Opens a new in-memory database with getdate() registered. The caller disposes the
    /// connection; every context built on it sees the same database.
    /// </summary>
    public static SqliteConnection Open()
    {
        var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        connection.CreateFunction("getdate", () => DateTime.Now);
        return connection;
    }
}

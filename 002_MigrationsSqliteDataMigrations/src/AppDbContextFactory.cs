using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data;

/// <summary>
/// The start of the SQLite migration set: <c>dotnet ef</c> creates the context through this
/// factory. The connection string is the first argument after <c>--</c>, else <c>app.db</c>.
/// </summary>
public class AppDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
{
    /// <inheritdoc />
    public AppDbContext CreateDbContext(string[] args)
    {
        var connectionString = args.Length > 0 ? args[0] : "Data Source=app.db";
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite(connectionString,
                sqlite => sqlite.MigrationsAssembly(typeof(AppDbContextFactory).Assembly.GetName().Name))
            .Options;
        return new AppDbContext(options);
    }
}

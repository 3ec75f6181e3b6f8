/*
 * Checks the SQLite migration set against a real database file that each test instance creates and
 * Dispose deletes. Each test moves the schema to a chosen migration with MigrateTo and inserts
 * rows through Sql and Insert on separate connections. It then migrates further up or down and
 * reads back columns, foreign keys and backfilled values. The EF context only runs the migrator
 * and lists migrations; every row read or written goes through raw SQL with $p parameters.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data;
using Shared.Data.DbContexts;
using Xunit;

namespace Migrations.Tests;

/// <summary>
/// Runs the SQLite set through its design-time factory and EF Core's migrator on a temporary
/// file, writing rows between the steps.
/// </summary>
public sealed class SqliteMigrationTests : IDisposable
{
    /// <summary>
    /// These are migration ids used as MigrateTo targets, so a test can stop before later
    /// migrations run.
    /// </summary>
    private const string InitialMigration = "20250328065439_InitialMigration";
    private const string AddNumTracksAndNumLanesToEggGrader = "20250620145230_AddNumTracksAndNumLanesToEggGrader";
    private const string AddPlannedProductionDateToDocument = "20250626113550_AddPlannedProductionDateToDocument";

    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own fresh temporary
    /// database file.
    /// </summary>
    private readonly string _connectionString =
        $"Data Source={Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid():N}.db")}";
    private readonly AppDbContext _context;

    /// <summary>
    /// The connection string is passed as the first argument, which the factory uses in place of
    /// its default app.db.
    /// </summary>
    public SqliteMigrationTests() => _context = new AppDbContextFactory().CreateDbContext([_connectionString]);

    /// <summary>
    /// Order matters here. The pooled connections opened by Sql keep the file open, so the pools
    /// are cleared before the file is deleted.
    /// </summary>
    public void Dispose()
    {
        _context.Dispose();
        SqliteConnection.ClearAllPools();
        File.Delete(new SqliteConnectionStringBuilder(_connectionString).DataSource);
    }

    /// <summary>
    /// A null target migrates up to the newest migration. A named target moves up or down to that
    /// migration, and Migration.InitialDatabase reverts everything.
    /// </summary>
    private void MigrateTo(string? target = null) => _context.GetService<IMigrator>().Migrate(target);

    /// <summary>Runs parameterised SQL (values bind to $p0, $p1, …) and returns the rows it reads.</summary>
    private List<object?[]> Sql(string sql, params object?[] values)
    {
        // SQLite enforces foreign keys only when they are switched on per connection. Without this
        // keyword, ON DELETE SET NULL would never fire in the deletion test.
        using var connection = new SqliteConnection(_connectionString + ";Foreign Keys=True");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        for (var i = 0; i < values.Length; i++)
        {
            // A SQL NULL must be passed as DBNull.Value, so a null argument is mapped to it.
            command.Parameters.AddWithValue($"$p{i}", values[i] ?? DBNull.Value);
        }

        using var reader = command.ExecuteReader();
        var rows = new List<object?[]>();
        while (reader.Read())
        {
            var row = new object?[reader.FieldCount];
            reader.GetValues(row!);
            // DBNull is turned back into null so that expected rows can be written with plain
            // nulls, as in [[null, to]].
            rows.Add(row.Select(value => value is DBNull ? null : value).ToArray());
        }

        return rows;
    }

    /// <summary>
    /// Single throws unless the query returns exactly one row, so Scalar also checks the row count.
    /// </summary>
    private object? Scalar(string sql, params object?[] values) => Sql(sql, values).Single()[0];

    private List<string> Columns(string table) =>
        Sql("SELECT name FROM pragma_table_info($p0)", table).Select(row => (string)row[0]!).ToList();

    /// <summary>
    /// RETURNING Id makes the insert return the new key. SQLite integers come back as Int64, hence
    /// the cast to long.
    /// </summary>
    private long Insert(string sql, params object?[] values) =>
        (long)Scalar(sql + " RETURNING Id", values)!;

    [Fact]
    public void Upgrade_AppliesEveryMigrationInIdOrder_AndLeavesTheirSchema()
    {
        MigrateTo();

        var applied = _context.Database.GetAppliedMigrations().ToList();
        // All fifteen migrations must be applied, in ordinal id order, and must match the full
        // list the assembly defines.
        Assert.Equal(15, applied.Count);
        Assert.Equal(applied.Order(StringComparer.Ordinal), applied);
        Assert.Equal(_context.Database.GetMigrations(), applied);

        Assert.Equal(["Id", "AllowEdit", "MovesIncoming", "MovesOutgoing", "CanBeCanceled"],
            Columns("DocumentTypeDocumentStatusMappings"));
        Assert.Equal(["Id", "OperationTypeCode"], Columns("DocumentTypes"));
        Assert.Equal(["Id", "StockTrackingType", "HasQualityControl"], Columns("Products"));
        Assert.Equal(["Id", "IsSystemBaseUnit"], Columns("UOMs"));
        Assert.Equal(["Id", "NumLanes", "NumTracks"], Columns("Track"));
        Assert.Equal(["Id", "PlannedProductionDate"], Columns("Documents"));
        Assert.Equal(["Id", "FromStockLocationId", "ToStockLocationId"], Columns("WarehouseTransactions"));
        // Rows are ordered by the "from" column so the expected list is deterministic. Both
        // foreign keys must use SET NULL.
        Assert.Equal(
            [["FromStockLocationId", "StockLocations", "SET NULL"], ["ToStockLocationId", "StockLocations", "SET NULL"]],
            Sql("""SELECT "from", "table", on_delete FROM pragma_foreign_key_list('WarehouseTransactions') ORDER BY "from" """));
    }

    [Fact]
    public void Upgrade_BackfillsRowsThatWereThereBefore()
    {
        // Stopping at the first migration lets the test insert rows that every later migration
        // must then backfill.
        MigrateTo(InitialMigration);
        var product = Insert("INSERT INTO Products DEFAULT VALUES");
        var screen = Insert("INSERT INTO Screens (Name) VALUES ($p0)", "EggTransportTerminal");
        var pen = Insert("INSERT INTO EggGraderPens DEFAULT VALUES");
        var driver = Insert("INSERT INTO Drivers DEFAULT VALUES");

        MigrateTo();

        // The later migrations must give an existing product a StockTrackingType of 1 and rename
        // the EggTransportTerminal screen to EggTransport.
        Assert.Equal(1L, Scalar("SELECT StockTrackingType FROM Products WHERE Id = $p0", product));
        Assert.Equal("EggTransport", Scalar("SELECT Name FROM Screens WHERE Id = $p0", screen));
        Assert.Equal([["PackSpec", "Pack spec"]], Sql("SELECT Code, Name FROM OperationTypes"));
        // A pen that had no location gets a new virtual stock location named after its id. Pen 3,
        // for example, gets EggGraderPen-3.
        Assert.Equal([[$"EggGraderPen-{pen}", 1L]],
            Sql("""
                SELECT StockLocations.Name, StockLocations.IsVirtual
                FROM EggGraderPens JOIN StockLocations ON StockLocations.Id = EggGraderPens.VirtualLocationId
                WHERE EggGraderPens.Id = $p0
                """, pen));
        // Where no BDL code exists yet, numbering starts at 1.
        Assert.Equal("BDL000001", Scalar("SELECT Code FROM Drivers WHERE Id = $p0", driver));
    }

    [Fact]
    public void Revert_TakesBackLaterMigrations_KeepingWarehouseTransactions_ThenEveryTable()
    {
        MigrateTo();
        var location = Insert("INSERT INTO StockLocations (Name, IsVirtual) VALUES ($p0, $p1)", "Dock", false);
        var transaction = Insert(
            "INSERT INTO WarehouseTransactions (FromStockLocationId, ToStockLocationId) VALUES ($p0, $p0)", location);

        // Reverting down to this migration takes back the four migrations after it (15 - 4 = 11).
        // The existing WarehouseTransactions row must survive, while the columns and foreign keys
        // added later are removed.
        MigrateTo(AddNumTracksAndNumLanesToEggGrader);

        Assert.Equal(11, _context.Database.GetAppliedMigrations().Count());
        Assert.Equal([[transaction]], Sql("SELECT Id FROM WarehouseTransactions"));
        Assert.Equal(["Id"], Columns("WarehouseTransactions"));
        Assert.Equal(["Id"], Columns("CustomerBillAddresses"));
        Assert.Equal(["Id"], Columns("Documents"));
        Assert.Empty(Sql("SELECT * FROM pragma_foreign_key_list('WarehouseTransactions')"));

        MigrateTo(Migration.InitialDatabase);

        // LIKE treats _ as a wildcard, so the underscores are escaped to exclude only the __EF
        // history table. sqlite_sequence is SQLite's own table and is also excluded.
        Assert.Empty(Sql(
            "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE '\\_\\_EF%' ESCAPE '\\' AND name <> 'sqlite_sequence'"));
    }

    [Fact]
    public void DriverCodes_ContinueFromTheHighestBdlNumberInIdOrder_LeavingDeletedDriversAlone()
    {
        // Stops at a point where Drivers already has Code and DeletedAt columns but the driver
        // backfill has not yet run.
        MigrateTo(AddPlannedProductionDateToDocument);
        // The codes are out of Id order, and the highest number sits on a deleted driver, whose
        // code no renumbered driver may take.
        var first = Insert("INSERT INTO Drivers (Code) VALUES ($p0)", "BDL000004");
        var deleted = Insert("INSERT INTO Drivers (Code, DeletedAt) VALUES ($p0, $p1)", "BDL000009", "2025-01-01 00:00:00");
        var second = Insert("INSERT INTO Drivers DEFAULT VALUES");

        MigrateTo();

        // The highest BDL number is 9, on the deleted driver. The remaining drivers are numbered
        // in Id order from 10, so first loses BDL000004 and takes BDL000010, second takes
        // BDL000011, and the deleted driver keeps BDL000009.
        Assert.Equal(
            [[first, "BDL000010"], [deleted, "BDL000009"], [second, "BDL000011"]],
            Sql("SELECT Id, Code FROM Drivers ORDER BY Id"));
    }

    [Fact]
    public void EggGraderPenWithAVirtualLocation_KeepsIt()
    {
        MigrateTo(AddPlannedProductionDateToDocument);
        var location = Insert("INSERT INTO StockLocations (Name, IsVirtual) VALUES ($p0, $p1)", "Pen store", true);
        var pen = Insert("INSERT INTO EggGraderPens (VirtualLocationId) VALUES ($p0)", location);

        MigrateTo();

        Assert.Equal(location, Scalar("SELECT VirtualLocationId FROM EggGraderPens WHERE Id = $p0", pen));
        // A count of one shows that no extra virtual location was created for a pen that already
        // had one.
        Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM StockLocations"));
    }

    [Fact]
    public void DeletingAStockLocation_SetsTheTransactionsLocationToNull()
    {
        MigrateTo();
        var from = Insert("INSERT INTO StockLocations (Name, IsVirtual) VALUES ($p0, $p1)", "From", false);
        var to = Insert("INSERT INTO StockLocations (Name, IsVirtual) VALUES ($p0, $p1)", "To", false);
        var transaction = Insert(
            "INSERT INTO WarehouseTransactions (FromStockLocationId, ToStockLocationId) VALUES ($p0, $p1)", from, to);

        // This relies on the foreign keys switched on in Sql. Only the deleted side becomes null,
        // and the To location stays.
        Sql("DELETE FROM StockLocations WHERE Id = $p0", from);

        Assert.Equal([[null, to]],
            Sql("SELECT FromStockLocationId, ToStockLocationId FROM WarehouseTransactions WHERE Id = $p0", transaction));
    }
}

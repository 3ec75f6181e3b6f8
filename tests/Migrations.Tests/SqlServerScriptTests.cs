/*
 * Checks the SQL Server migration set by generating its full upgrade script and its full revert
 * script once, then searching them as text. At returns the position of an expected fragment, so
 * one call proves that a statement is present. Comparing several positions proves the order of
 * migrations, statements, table creations and drops. ForeignKeys turns the upgrade script's CREATE
 * TABLE blocks into a map from each table to the tables it references, and the ordering and revert
 * tests share that map.
 */
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.SqlServer.Data;
using Xunit;

namespace Migrations.Tests;

/// <summary>
/// Runs the SQL Server set as far as its scripts, through its design-time factory and EF Core's
/// migrator; no server is needed for that.
/// </summary>
public class SqlServerScriptTests
{
    /// <summary>
    /// The revert script starts from this migration, so it must name the newest one for every Down
    /// to appear.
    /// </summary>
    private const string LastMigration = "20251107112453_BackfillCodeInDriver";

    /// <summary>
    /// The fields are static, so the context and both scripts are built once and shared by every
    /// test. Empty arguments make the factory fall back to its default connection string.
    /// </summary>
    private static readonly DbContext Context = new AppDbContextFactory().CreateDbContext([]);
    /// <summary>
    /// With no arguments, the script runs from an empty database to the last migration.
    /// </summary>
    private static readonly string Upgrade = Context.GetService<IMigrator>().GenerateScript();
    /// <summary>
    /// Generating from the last migration down to InitialDatabase yields every Down in turn.
    /// </summary>
    private static readonly string Revert =
        Context.GetService<IMigrator>().GenerateScript(LastMigration, Migration.InitialDatabase);

    /// <summary>
    /// Uses an ordinal search, so brackets and N prefixes match byte for byte. A missing fragment
    /// fails the test with the text in the message instead of returning -1.
    /// </summary>
    private static int At(string script, string text)
    {
        var index = script.IndexOf(text, StringComparison.Ordinal);
        Assert.True(index >= 0, $"The script lacks: {text}");
        return index;
    }

    /// <summary>
    /// Each table that the migrations create (the history table aside), with the tables its
    /// foreign keys point at.
    /// </summary>
    private static Dictionary<string, string[]> ForeignKeys() =>
        Upgrade.Split("CREATE TABLE [").Skip(1).Where(block => !block.StartsWith("__")).ToDictionary(
            block => block[..block.IndexOf(']')],
            block => Regex.Matches(block[..block.IndexOf(");", StringComparison.Ordinal)], @"REFERENCES \[(\w+)\]")
                .Select(match => match.Groups[1].Value).ToArray());

    /// <summary>
    /// Each migration's history insert marks where that migration's statements end in the script,
    /// so the positions of those inserts give the order in which the migrations are applied.
    /// </summary>
    [Fact]
    public void UpgradeScript_AppliesEveryMigrationInIdOrder_WithItsStatements()
    {
        // The migration ids are listed in id order. This is the order the positions are expected
        // to follow.
        var migrations = Context.Database.GetMigrations().ToList();
        // Adding or removing a migration changes this count.
        Assert.Equal(12, migrations.Count);
        var positions = migrations.Select(id => At(Upgrade, $"VALUES (N'{id}'")).ToList();
        // Order() sorts the positions. Equality with the unsorted list holds only if the inserts
        // already appear in ascending order.
        Assert.Equal(positions.Order(), positions);

        // One fragment per expected statement, listed in the order they must appear. At finds the
        // first occurrence, so each fragment must be distinctive enough not to match an earlier
        // statement.
        string[] statements =
        [
            "ALTER TABLE [StockLocations] ADD [ReceivesEggs] bit NOT NULL DEFAULT CAST(0 AS bit);",
            "CREATE TABLE [Version_Namespace_List] (",
            "[create_namespace_server_connection_ip] VARCHAR(45) NOT NULL,",
            "CREATE TABLE [PackagingMaterialAllocations] (",
            "CREATE TABLE [HandlingUnitProducts] (",
            "ALTER TABLE [Products] ALTER COLUMN [StockTrackingType] int NOT NULL;",
            "ALTER TABLE [PackSpecMaterials] DROP COLUMN [PackSpecId];",
            "ALTER TABLE [PackSpecMaterials] DROP COLUMN [LevelNumber];",
            "INSERT INTO [OperationTypes] ([Code], [Name])\nVALUES (N'PackSpec', N'Pack spec');",
            "INSERT INTO DocumentStatusChanges (DocumentId, DocumentStatusId, ChangedUtc)",
            "INSERT INTO CustomerAddresses (CustomerId, Address, City, PostalCode, Country)",
            "SELECT 'EggGraderPen-' + CAST(Id AS nvarchar(20)), 1",
            "UPDATE Drivers",
        ];
        // ReplaceLineEndings turns the \n in the INSERT fragment into the current platform's line
        // ending, which the script is expected to use.
        var statementPositions = statements.Select(statement => At(Upgrade, statement.ReplaceLineEndings())).ToList();
        Assert.Equal(statementPositions.Order(), statementPositions);
        // SQL Server refuses a name of more than 128 characters.
        Assert.All(Regex.Matches(Upgrade, @"\[([^\]]*)\]"), name => Assert.True(name.Groups[1].Length <= 128, name.Value));
    }

    /// <summary>
    /// In the revert script, each Down ends by deleting its own history row. The positions of those
    /// deletes therefore show the order in which the Downs run.
    /// </summary>
    [Fact]
    public void RevertScript_RunsEveryDownInReverseOrder()
    {
        // Reversing the id order gives the order that is expected for the Downs.
        var migrations = Context.Database.GetMigrations().Reverse().ToList();
        var positions = migrations.Select(id => At(Revert, $"WHERE [MigrationId] = N'{id}'")).ToList();
        Assert.Equal(positions.Order(), positions);

        // This is the statement that the DeleteData call in CreatePackSpecOperationType's Down
        // produces.
        At(Revert, "DELETE FROM [OperationTypes]\nWHERE [Code] = N'PackSpec';".ReplaceLineEndings());
        At(Revert, "ALTER TABLE [PackSpecMaterials] ADD [PackSpecId] int NOT NULL DEFAULT 0;");
        At(Revert, "ALTER TABLE [PackSpecMaterials] ADD [LevelNumber] int NOT NULL DEFAULT 0;");
        At(Revert, "ALTER TABLE [Products] ALTER COLUMN [StockTrackingType] int NULL;");
        At(Revert, "ALTER TABLE [StockLocations] DROP COLUMN [ReceivesEggs];");
        // Every table the upgrade creates, apart from the history table, must be dropped again.
        Assert.All(ForeignKeys().Keys, table => At(Revert, $"DROP TABLE [{table}];"));
    }

    /// <summary>
    /// A foreign key can only be created once the table it points at exists.
    /// </summary>
    [Fact]
    public void UpgradeScript_CreatesEachTableBeforeAnyForeignKeyThatPointsAtIt()
    {
        var references = Regex.Matches(Upgrade, @"REFERENCES \[(\w+)\]");
        // Every REFERENCES clause in the whole script is counted, so changing a foreign key
        // anywhere changes this number.
        Assert.Equal(15, references.Count);
        // The position of the CREATE TABLE must come before the position of the reference. A
        // self-reference passes, because its table's CREATE TABLE starts before the clause.
        Assert.All(references, reference =>
            Assert.True(At(Upgrade, $"CREATE TABLE [{reference.Groups[1].Value}] (") < reference.Index));
    }

    [Fact]
    public void RevertScript_DropsEachChildTableBeforeItsParent()
    {
        // Produces one (child, parent) pair per reference. Self-references are dropped, because a
        // table cannot be dropped before itself.
        var pairs = ForeignKeys().SelectMany(table => table.Value, (table, parent) => (Child: table.Key, Parent: parent))
            .Where(pair => pair.Child != pair.Parent).ToList();
        // Stops the test from passing with nothing to check if parsing finds no foreign keys.
        Assert.NotEmpty(pairs);
        // A child table must be dropped first, otherwise its foreign key would still point at the
        // parent when the parent is dropped.
        Assert.All(pairs, pair =>
            Assert.True(At(Revert, $"DROP TABLE [{pair.Child}];") < At(Revert, $"DROP TABLE [{pair.Parent}];"),
                $"{pair.Child} is dropped after {pair.Parent}"));
    }
}

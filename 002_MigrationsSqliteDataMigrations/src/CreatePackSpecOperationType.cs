/*
 * An EF Core migration that inserts one OperationTypes row (Code "PackSpec", Name "Pack spec") on
 * upgrade and deletes that row by its Code on downgrade.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

public partial class CreatePackSpecOperationType : Migration {
    public CreatePackSpecOperationType() {
    }

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder) {
        // The Code value must match the keyValue in Down, so that downgrading removes this row.
        migrationBuilder.InsertData(
            table: "OperationTypes",
            columns: new[] { "Code", "Name" },
            columnTypes: new[] { "TEXT", "TEXT" },
            values: new object[] { "PackSpec", "Pack spec" });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder) {
        // Matches on Code alone, so the row is removed whatever its Name is.
        migrationBuilder.DeleteData(
            table: "OperationTypes",
            keyColumn: "Code",
            keyColumnType: "TEXT",
            keyValue: "PackSpec");
    }
}

/*
 * Adds a single PackSpec operation type on upgrade and removes it by its code on revert.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class CreatePackSpecOperationType
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column types are passed explicitly because the context has no entity type from
            // which the migrator could take them.
            migrationBuilder.InsertData(
                table: "OperationTypes",
                columns: new[] { "Code", "Name" },
                columnTypes: new[] { "nvarchar(max)", "nvarchar(max)" },
                values: new object[] { "PackSpec", "Pack spec" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The delete matches on Code, so every row with the code PackSpec is removed,
            // including any duplicate.
            migrationBuilder.DeleteData(
                table: "OperationTypes",
                keyColumn: "Code",
                keyColumnType: "nvarchar(max)",
                keyValue: "PackSpec");
        }
    }
}

/*
 * Entity Framework Core migration that renames one row in the Screens table, changing its Name
 * from "EggTransportTerminal" to "EggTransport" and back on rollback. Up and Down each find the
 * row by the same Name column they rewrite, so each direction is the exact inverse of the other.
 */
#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Shared.Data.DbContexts;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata;


    [DbContext(typeof(AppDbContext))]
    [Migration("20250506153752_RenameEggTransportTerminalScreen")]
    public partial class RenameEggTransportTerminalScreen : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old name is the lookup key and the new name the written value, so this only
            // touches a row still carrying the old name.
            migrationBuilder.UpdateData(
                table: "Screens",
                keyColumns: new[] { "Name" },
                keyColumnTypes: new[] { "TEXT" },
                keyValues: new object[] { "EggTransportTerminal" },
                columns: new[] { "Name" },
                columnTypes: new[] { "TEXT" },
                values: new object[] { "EggTransport" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key and value are swapped from Up, so the row keyed "EggTransport" gets its
            // earlier name back.
            migrationBuilder.UpdateData(
                table: "Screens",
                keyColumns: new[] { "Name" },
                keyColumnTypes: new[] { "TEXT" },
                keyValues: new object[] { "EggTransport" },
                columns: new[] { "Name" },
                columnTypes: new[] { "TEXT" },
                values: new object[] { "EggTransportTerminal" });
        }

        /// <summary>
        /// The constructor is empty and does no setup.
        /// </summary>
        public RenameEggTransportTerminalScreen()
        {
        }
    }
}

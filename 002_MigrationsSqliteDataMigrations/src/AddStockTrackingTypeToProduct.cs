/*
 * EF Core migration for the SQLite schema of AppDbContext that adds a required integer
 * StockTrackingType column to Products in Up and removes it in Down.
 */
#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250506105913_AddStockTrackingTypeToProduct")]
    public partial class AddStockTrackingTypeToProduct : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0 because SQLite only accepts a new NOT NULL column when it has a
            // non-null default.
            migrationBuilder.AddColumn<int>(
                name: "StockTrackingType",
                table: "Products",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting discards every stored StockTrackingType value.
            migrationBuilder.DropColumn(
                name: "StockTrackingType",
                table: "Products");
        }
    }
}

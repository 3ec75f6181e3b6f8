/*
 * Entity Framework Core migration for SQLite. It adds audit columns to two customer tables and
 * links warehouse transactions to stock locations. Up adds four audit columns to
 * CustomerDefaultTaxRates and to CustomerBillAddresses: creation and update timestamps and user
 * names. It adds two nullable stock location columns to WarehouseTransactions, indexes them, and
 * makes them foreign keys to StockLocations. Down undoes the same changes in dependency order:
 * constraints first, then indexes, then columns. The migration id on the class attribute fixes
 * where this step sits in the sequence of migrations applied to the AppDbContext database.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContextAttribute(typeof(AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250624152228_AddCustomerShippingAddress")]
    public partial class AddCustomerShippingAddress : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so rows that already exist need a value. They get year 1 at
            // offset zero, which SQLite stores as text because the column type is TEXT. Code that
            // reads CreatedUtc must treat that value as unknown, not as a real creation time.
            migrationBuilder.AddColumn<DateTimeOffset>(
                name: "CreatedUtc",
                table: "CustomerDefaultTaxRates",
                type: "TEXT",
                nullable: false,
                defaultValue: new DateTimeOffset(new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new TimeSpan(0, 0, 0, 0, 0)));

            // The user name column is nullable and limited to 256 characters, so rows that already
            // exist are left null here rather than given a placeholder name.
            migrationBuilder.AddColumn<string>(
                name: "CreatedUser",
                table: "CustomerDefaultTaxRates",
                type: "TEXT",
                maxLength: 256,
                nullable: true);

            // Both stock location columns must be nullable. Old transactions have no location, and
            // the SetNull delete rule below writes null into these columns.
            migrationBuilder.AddColumn<int>(
                name: "FromStockLocationId",
                table: "WarehouseTransactions",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ToStockLocationId",
                table: "WarehouseTransactions",
                type: "INTEGER",
                nullable: true);

            // UpdatedUtc follows the same rule as CreatedUtc: NOT NULL, with the year-1 default
            // filling rows that already exist.
            migrationBuilder.AddColumn<DateTimeOffset>(
                name: "UpdatedUtc",
                table: "CustomerDefaultTaxRates",
                type: "TEXT",
                nullable: false,
                defaultValue: new DateTimeOffset(new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new TimeSpan(0, 0, 0, 0, 0)));

            migrationBuilder.AddColumn<string>(
                name: "UpdatedUser",
                table: "CustomerDefaultTaxRates",
                type: "TEXT",
                maxLength: 256,
                nullable: true);

            // CustomerBillAddresses gets the same four audit columns, with the same types,
            // defaults, lengths and nullability as CustomerDefaultTaxRates.
            migrationBuilder.AddColumn<DateTimeOffset>(
                name: "CreatedUtc",
                table: "CustomerBillAddresses",
                type: "TEXT",
                nullable: false,
                defaultValue: new DateTimeOffset(new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new TimeSpan(0, 0, 0, 0, 0)));

            migrationBuilder.AddColumn<string>(
                name: "CreatedUser",
                table: "CustomerBillAddresses",
                type: "TEXT",
                maxLength: 256,
                nullable: true);

            migrationBuilder.AddColumn<DateTimeOffset>(
                name: "UpdatedUtc",
                table: "CustomerBillAddresses",
                type: "TEXT",
                nullable: false,
                defaultValue: new DateTimeOffset(new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new TimeSpan(0, 0, 0, 0, 0)));

            migrationBuilder.AddColumn<string>(
                name: "UpdatedUser",
                table: "CustomerBillAddresses",
                type: "TEXT",
                maxLength: 256,
                nullable: true);

            // Each foreign key column gets its own index. Lookups by source or destination
            // location, and checks made when a StockLocation is deleted, can then avoid scanning
            // every transaction.
            migrationBuilder.CreateIndex(
                name: "IX_WarehouseTransactions_FromStockLocationId",
                table: "WarehouseTransactions",
                column: "FromStockLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_WarehouseTransactions_ToStockLocationId",
                table: "WarehouseTransactions",
                column: "ToStockLocationId");

            // With SetNull, deleting a StockLocation does not delete the transactions that point
            // to it. Their FromStockLocationId is set to null instead.
            migrationBuilder.AddForeignKey(
                name: "FK_WarehouseTransactions_StockLocations_FromStockLocationId",
                table: "WarehouseTransactions",
                column: "FromStockLocationId",
                principalTable: "StockLocations",
                principalColumn: "Id",
                onDelete: ReferentialAction.SetNull);

            // ToStockLocationId gets the same rule, so deleting a location clears whichever side
            // of a transaction refers to it.
            migrationBuilder.AddForeignKey(
                name: "FK_WarehouseTransactions_StockLocations_ToStockLocationId",
                table: "WarehouseTransactions",
                column: "ToStockLocationId",
                principalTable: "StockLocations",
                principalColumn: "Id",
                onDelete: ReferentialAction.SetNull);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign keys are dropped before the indexes and columns because the constraints
            // depend on those columns. Dropping a column while its constraint still exists would
            // fail.
            migrationBuilder.DropForeignKey(
                name: "FK_WarehouseTransactions_StockLocations_FromStockLocationId",
                table: "WarehouseTransactions");

            migrationBuilder.DropForeignKey(
                name: "FK_WarehouseTransactions_StockLocations_ToStockLocationId",
                table: "WarehouseTransactions");

            migrationBuilder.DropIndex(
                name: "IX_WarehouseTransactions_FromStockLocationId",
                table: "WarehouseTransactions");

            migrationBuilder.DropIndex(
                name: "IX_WarehouseTransactions_ToStockLocationId",
                table: "WarehouseTransactions");

            // Dropping the audit columns discards their stored values. Running Up again restores
            // the columns with defaults only, not the old data.
            migrationBuilder.DropColumn(
                name: "CreatedUtc",
                table: "CustomerDefaultTaxRates");

            migrationBuilder.DropColumn(
                name: "CreatedUser",
                table: "CustomerDefaultTaxRates");

            // The stock location columns are removed only after their constraints and indexes are
            // gone, in the reverse of the order Up used.
            migrationBuilder.DropColumn(
                name: "FromStockLocationId",
                table: "WarehouseTransactions");

            migrationBuilder.DropColumn(
                name: "ToStockLocationId",
                table: "WarehouseTransactions");

            migrationBuilder.DropColumn(
                name: "UpdatedUtc",
                table: "CustomerDefaultTaxRates");

            migrationBuilder.DropColumn(
                name: "UpdatedUser",
                table: "CustomerDefaultTaxRates");

            migrationBuilder.DropColumn(
                name: "CreatedUtc",
                table: "CustomerBillAddresses");

            migrationBuilder.DropColumn(
                name: "CreatedUser",
                table: "CustomerBillAddresses");

            migrationBuilder.DropColumn(
                name: "UpdatedUtc",
                table: "CustomerBillAddresses");

            migrationBuilder.DropColumn(
                name: "UpdatedUser",
                table: "CustomerBillAddresses");
        }
    }
}

#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Execution;
using Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251002113153_MigrateCustomerAddressFieldsToCustomerAddressTable")]
public partial class MigrateCustomerAddressFieldsToCustomerAddressTable : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Customers with an address and no CustomerAddresses row get one copied from their own
        // address fields.
        migrationBuilder.Sql(
            """
            INSERT INTO CustomerAddresses (CustomerId, Address, City, PostalCode, Country)
            SELECT c.Id, c.Address, c.City, c.PostalCode, c.Country
            FROM Customers c
            WHERE c.Address IS NOT NULL
              AND NOT EXISTS (
                  SELECT 1 FROM CustomerAddresses a WHERE a.CustomerId = c.Id);
            """);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}

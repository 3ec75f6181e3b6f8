/*
 * Backfills a virtual stock location for each egg grader pen that has none, as a migration on
 * AppDbContext. Up first inserts one virtual StockLocations row per such pen, named
 * "EggGraderPen-" plus its Id (pen 7 gives "EggGraderPen-7"). It then links each still-unlinked
 * pen to the highest Id among virtual rows of that name. The insert must run first, or the lookup
 * finds nothing and the pens stay NULL. Down is empty, so rollback leaves the rows and links in
 * place.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using SqlKata;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251006154149_BackfillEggGraderVirtualLocations")]
    public partial class BackfillEggGraderVirtualLocations : Migration
    {
        public BackfillEggGraderVirtualLocations()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each pen without a virtual location gets a stock location of its own, named after
            // the pen; pens that have one keep it.
            migrationBuilder.Sql(
                """
                INSERT INTO StockLocations (Name, IsVirtual)
                SELECT 'EggGraderPen-' + CAST(Id AS nvarchar(20)), 1
                FROM EggGraderPens
                WHERE VirtualLocationId IS NULL
                ORDER BY Id;

                UPDATE EggGraderPens
                SET VirtualLocationId = (
                    SELECT MAX(StockLocations.Id)
                    FROM StockLocations
                    WHERE StockLocations.IsVirtual = 1
                      AND StockLocations.Name = 'EggGraderPen-' + CAST(EggGraderPens.Id AS nvarchar(20)))
                WHERE VirtualLocationId IS NULL;
                """);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Execution;

using Shared.Data.DbContexts;


#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>
/// Migration to backfill VirtualLocationId for egg grader pens that were created
/// before the virtual location feature was added.
/// </summary>
[DbContext(typeof(AppDbContext))]
[Migration("20251006154118_BackfillEggGraderVirtualLocations")]
public partial class BackfillEggGraderVirtualLocations : Migration
{
	/// <summary>
	/// EF Core creates migrations by reflection, which needs a public parameterless constructor;
	/// this one adds no setup beyond the base Migration constructor.
	/// </summary>
	public BackfillEggGraderVirtualLocations() : base()
	{
	}

	/// <inheritdoc />
	protected override void Up(MigrationBuilder migrationBuilder)
	{
		// Each pen without a virtual location gets a stock location of its own, named after the
		// pen; pens that have one keep it.
		migrationBuilder.Sql(
			"""
			INSERT INTO StockLocations (Name, IsVirtual)
			SELECT 'EggGraderPen-' || Id, 1
			FROM EggGraderPens
			WHERE VirtualLocationId IS NULL
			ORDER BY Id;

			UPDATE EggGraderPens
			SET VirtualLocationId = (
			    SELECT MAX(StockLocations.Id)
			    FROM StockLocations
			    WHERE StockLocations.IsVirtual = 1
			      AND StockLocations.Name = 'EggGraderPen-' || EggGraderPens.Id)
			WHERE VirtualLocationId IS NULL;
			""");
	}

	/// <inheritdoc />
	protected override void Down(MigrationBuilder migrationBuilder)
	{
	}
}

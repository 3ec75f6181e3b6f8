using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Execution;

using Data.Context;
using Data.Context.Factories;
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
}

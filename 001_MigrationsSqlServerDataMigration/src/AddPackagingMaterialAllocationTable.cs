/*
 * Declares an Entity Framework Core migration tied to AppDbContext, whose attributes let the
 * migrations tooling discover it and order it by its identifier.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250429134305_AddPackagingMaterialAllocationTable")]
    public partial class AddPackagingMaterialAllocationTable : Migration
    {
        /// <summary>
        /// EF Core creates migrations through reflection, so this needs a parameterless
        /// constructor.
        /// </summary>
        public AddPackagingMaterialAllocationTable()
        {
        }
    }
}

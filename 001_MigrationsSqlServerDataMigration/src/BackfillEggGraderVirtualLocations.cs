using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using SqlKata;
using Data.Context.Extensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251006154149_BackfillEggGraderVirtualLocations")]
    public partial class BackfillEggGraderVirtualLocations : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so this one must
        /// stay public and take no arguments.
        /// </summary>
        public BackfillEggGraderVirtualLocations()
        {
        }
    }
}

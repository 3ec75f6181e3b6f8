using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250626113550_AddPlannedProductionDateToDocument")]
    public partial class AddPlannedProductionDateToDocument : Migration
    {
    }
}

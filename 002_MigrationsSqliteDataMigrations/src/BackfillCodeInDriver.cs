#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Migrations.Sqlite.Data;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata;
using SqlKata.Execution;
using System.Runtime.CompilerServices;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class BackfillCodeInDriver : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection, so this public parameterless constructor must
        /// stay even though it is empty.
        /// </summary>
        public BackfillCodeInDriver() { }
    }
}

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

        /// <summary>
        /// Every driver that is not deleted is numbered in Id order, including rows that already
        /// have a code, starting after the highest BDL number already stored, or at 1 where there is
        /// none. The numbers are worked out before any row is written, so the rows written first
        /// don't move the start for the rest.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(
                """
                UPDATE Drivers
                SET Code = 'BDL' || printf('%06d', Numbered.Number)
                FROM (
                    SELECT Id,
                           (SELECT COALESCE(MAX(CAST(SUBSTR(Code, 4) AS INTEGER)), 0)
                            FROM Drivers
                            WHERE Code LIKE 'BDL%')
                           + ROW_NUMBER() OVER (ORDER BY Id) AS Number
                    FROM Drivers
                    WHERE DeletedAt IS NULL
                ) AS Numbered
                WHERE Drivers.Id = Numbered.Id;
                """);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}

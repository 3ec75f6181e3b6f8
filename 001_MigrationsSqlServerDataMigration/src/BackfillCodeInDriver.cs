#region

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#endregion

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251107112453_BackfillCodeInDriver")]
public partial class BackfillCodeInDriver : Migration
{
    /// <summary>
    /// Rows are numbered by Id in ascending order, and every non-deleted driver is renumbered,
    /// including rows that already have a code.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        
        // Numbering continues after the current highest BDL number: if that is 42, rows get
        // BDL000043, BDL000044 and so on. If no BDL code exists, numbering starts at 1. The row
        // numbers come from a derived table, since SQL Server allows ROW_NUMBER only in SELECT
        // and ORDER BY.
        migrationBuilder.Sql(
            """
            BEGIN TRANSACTION;

            UPDATE Drivers
            SET 
                Code = 
                  'BDL'
                  + REPLICATE('0', 6 - LEN(CAST(
                      (
                        SELECT ISNULL(MAX(CAST(SUBSTRING(Code, 4, LEN(Code)) AS INT)), 0)
                        FROM Drivers WITH (UPDLOCK, HOLDLOCK)
                        WHERE Code LIKE 'BDL%'
                      ) + Numbered.RowNumber
                  AS VARCHAR)))
                  + CAST(
                      (
                        SELECT ISNULL(MAX(CAST(SUBSTRING(Code, 4, LEN(Code)) AS INT)), 0)
                        FROM Drivers
                        WHERE Code LIKE 'BDL%'
                      ) + Numbered.RowNumber
                  AS VARCHAR)
            FROM Drivers
            JOIN (
                SELECT Id, ROW_NUMBER() OVER (ORDER BY Id) AS RowNumber
                FROM Drivers
                WHERE DeletedAt IS NULL
            ) AS Numbered ON Numbered.Id = Drivers.Id
            WHERE DeletedAt IS NULL;

            COMMIT TRANSACTION
            """
        );
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}

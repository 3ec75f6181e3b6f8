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
        
        // Numbering starts at the current highest BDL number: if that is 42, rows get BDL000042,
        // BDL000043 and so on. If no BDL code exists, MAX returns NULL and Code becomes NULL.
        migrationBuilder.Sql(
            """
            BEGIN TRANSACTION;

            UPDATE Drivers
            SET 
                Code = 
                  'BDL'
                  + REPLICATE('0', 6 - LEN(CAST(
                      (
                        SELECT MAX(CAST(SUBSTRING(Code, 4, LEN(Code)) AS INT))
                        FROM Drivers WITH (UPDLOCK, HOLDLOCK)
                        WHERE Code LIKE 'BDL%'
                      ) + ROW_NUMBER() OVER (ORDER BY Id) - 1 
                  AS VARCHAR)))
                  + CAST(
                      (
                        SELECT MAX(CAST(SUBSTRING(Code, 4, LEN(Code)) AS INT))
                        FROM Drivers
                        WHERE Code LIKE 'BDL%'
                      ) + ROW_NUMBER() OVER (ORDER BY Id) - 1 
                  AS VARCHAR)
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

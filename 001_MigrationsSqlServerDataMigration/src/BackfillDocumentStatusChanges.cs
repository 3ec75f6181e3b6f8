/*
 * Backfills status history as an EF Core migration whose Up runs one SQL insert, giving each
 * document with no DocumentStatusChanges row a row with its current status and creation time. The
 * NOT EXISTS guard skips documents that already have history. Down is empty, so rolling back
 * leaves the inserted rows in place.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Execution;
using Microsoft.Extensions.Logging;
using Shared.Data.DbContexts;
using System.Runtime.CompilerServices;
using System.Text.Json;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class BackfillDocumentStatusChanges : Migration
    {
        /// <summary>
        /// Sets nothing up, so all of the migration's work happens in Up.
        /// </summary>
        public BackfillDocumentStatusChanges()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each document without a status change gets one for its current status, dated when
            // the document was created.
            migrationBuilder.Sql(
                """
                INSERT INTO DocumentStatusChanges (DocumentId, DocumentStatusId, ChangedUtc)
                SELECT d.Id, d.DocumentStatusId, d.CreatedUtc
                FROM Documents d
                WHERE NOT EXISTS (
                    SELECT 1 FROM DocumentStatusChanges c WHERE c.DocumentId = d.Id);
                """);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}

/*
 * Adds two nullable integer columns, NumLanes and NumTracks, to the Track table of the SQLite
 * schema bound to AppDbContext, and drops both again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250620145230_AddNumTracksAndNumLanesToEggGrader")]
    public partial class AddNumTracksAndNumLanesToEggGrader : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in Track receive NULL and need no default; code reading
            // this count must allow for it being missing.
            migrationBuilder.AddColumn<int>(
                name: "NumLanes",
                table: "Track",
                type: "INTEGER",
                nullable: true);

            // Same shape as NumLanes; the two additions don't depend on each other.
            migrationBuilder.AddColumn<int>(
                name: "NumTracks",
                table: "Track",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any values stored in both columns since Up ran.
            migrationBuilder.DropColumn(
                name: "NumLanes",
                table: "Track");

            migrationBuilder.DropColumn(
                name: "NumTracks",
                table: "Track");
        }
    }
}

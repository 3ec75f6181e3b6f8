/*
 * Creates the PackagingMaterialAllocations table when the migration is applied and drops it again
 * when it is reverted, so Down undoes exactly what Up adds.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class AddPackagingMaterialAllocationTable
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity column starting at 1 and stepping by 1. Quantity keeps four
            // decimal places, so 2.5 is stored as 2.5000.
            migrationBuilder.CreateTable(
                name: "PackagingMaterialAllocations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DocumentId = table.Column<int>(type: "int", nullable: false),
                    ProductId = table.Column<int>(type: "int", nullable: false),
                    Quantity = table.Column<decimal>(type: "decimal(18,4)", precision: 18, scale: 4, nullable: false)
                },
                constraints: table =>
                {
                    // The key is Id alone and the table declares no foreign keys, so Down can drop
                    // it without touching any other table.
                    table.PrimaryKey("PK_PackagingMaterialAllocations", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards any allocation rows written since Up ran.
            migrationBuilder.DropTable(
                name: "PackagingMaterialAllocations");
        }
    }
}

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Shared.Data.DbContexts;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata;


    [DbContext(typeof(AppDbContext))]
    [Migration("20250506153752_RenameEggTransportTerminalScreen")]
    public partial class RenameEggTransportTerminalScreen : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// EF Core discovers this migration through its Migration attribute, orders it by that id,
        /// and creates it through this public parameterless constructor.
        /// </summary>
        public RenameEggTransportTerminalScreen()
        {
        }
    }
}

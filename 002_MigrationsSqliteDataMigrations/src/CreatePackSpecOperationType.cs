#nullable disable

using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

public partial class CreatePackSpecOperationType : Migration {
    /// <summary>
    /// EF Core creates migrations through reflection, so this public parameterless constructor must
    /// stay.
    /// </summary>
    public CreatePackSpecOperationType() {
    }
}

#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.Models.SqlServer.Common.Entities;
using SqlKata.Execution;
using Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251002113153_MigrateCustomerAddressFieldsToCustomerAddressTable")]
public partial class MigrateCustomerAddressFieldsToCustomerAddressTable : Migration
{
}

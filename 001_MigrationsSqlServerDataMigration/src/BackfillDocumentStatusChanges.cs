using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Execution;
using Microsoft.Extensions.Logging;
using Data.Context;
using Data.Entities;
using Data.Entities.Documents.Events;
using Shared.Data.Extensions;
using Shared.Data.Kanban;
using Shared.Data.SqlServer.Models;
using Shared.DTOs.Kanban;
using Shared.Data.DbContexts;
using System.Runtime.CompilerServices;
using Shared.Data.Contexts;
using System.Text.Json;
using Shared.Data.Analytics.Events;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class BackfillDocumentStatusChanges : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection and needs a public parameterless constructor,
        /// so this one must stay public and take no arguments.
        /// </summary>
        public BackfillDocumentStatusChanges()
        {
        }
    }
}

/*
 * Defines a schema migration bound to AppDbContext that creates three groups of SQL Server tables
 * on Up and drops them on Down. The first group holds version entries with their dependencies and
 * pack elements. The second holds server connections with their sessions, session logs, session
 * packages, package logs and saved configuration. The third holds package backup, cloud-sync and
 * deletion-event records. Every foreign key uses Restrict and SQL Server refuses to drop a table
 * that a foreign key still references, so Up creates each parent table before any table pointing
 * at it and Down drops children before parents. Child tables repeat their parents' key columns
 * inside composite primary keys, so their identifiers are scoped under the parent row.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250424151025_AddPackSpecTables")]
    public partial class AddPackSpecTables : Migration
    {
        #region Metodos

        #region Protegidos

        /// <summary>
        /// Constructor del migrador de paquetes de SqlServer.
        /// </summary>
        public AddPackSpecTables() { }

        #region Sobrecargados

        /// <summary>
        /// Crea la base de datos con la tabla que puede almacenar y contener informacion
        /// de paquetes de interfas.
        /// </summary>
        /// <param name="migrationBuilder">Constructor de migraciones en SqlServer.</param>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            #region Datos de Versiones

            // Root table of the version group. Each row is one named entry with major, minor and
            // build numbers held in TINYINT (0 to 255, so 2.10.255 fits) and a revision kept as
            // text of up to 20 characters. It also holds three required startup flags, an optional
            // backup payload, path and environment, an encryption key and algorithm name, and
            // activation-state fields. Of those activation-state fields only the manual-activation
            // flag is required. The dependency and element tables point back at this table's
            // single-column key, and so do the cloud-sync and deletion-event tables.
            migrationBuilder.CreateTable(
                name: "Version_Namespace_List",
                columns: table => new
                {
                    create_namespace_version_list_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_version_list_name = table.Column<string>(type: "VARCHAR(50)", maxLength: 50, nullable: false),
                    create_namespace_version_list_major = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_version_list_minor = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_version_list_build = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_version_list_revision = table.Column<string>(type: "VARCHAR(20)", maxLength: 20, nullable: false),
                    create_namespace_version_list_startup_delete = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_version_list_startup_update = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_version_list_startup_migration = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_version_list_startup_backup = table.Column<string>(type: "VARBINARY(500)", maxLength: 500, nullable: true),
                    create_namespace_version_list_startup_path = table.Column<string>(type: "VARCHAR(500)", maxLength: 500, nullable: true),
                    create_namespace_version_list_startup_environment = table.Column<byte>(type: "TINYINT", nullable: true),
                    create_namespace_version_list_last_upadate = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_version_list_consecutive = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_version_list_encrypt_key = table.Column<string>(type: "VARCHAR(150)", maxLength: 150, nullable: false),
                    create_namespace_version_list_encrypt_algorithm = table.Column<string>(type: "VARCHAR(15)", maxLength: 15, nullable: false),
                    create_namespace_version_list_delete_key_on_hidden = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_version_state_active_state_active_hidden_version_until = table.Column<DateTime>(type: "DATETIME2", nullable: true),
                    create_namespace_version_state_active_state_active_difference_duration = table.Column<long>(type: "BIGINT", nullable: true),
                    create_namespace_version_state_active_state_active_difference_only_then = table.Column<bool>(type: "BIT", nullable: true),
                    create_namespace_version_state_active_state_manually_activated = table.Column<bool>(type: "BIT", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Version_Namespace_List",
                        x => x.create_namespace_version_list_identifier))
                .Annotation("Relational:Name", "PK_Version_Namespace_List");

            // The name is unique across the whole table, not per version. A second row named, say,
            // 'core' is rejected even when its major, minor or build number differs, so one name
            // maps to exactly one entry.
            migrationBuilder.CreateIndex(
                name: "UQ_Version_Namespace_List_Name",
                table: "Version_Namespace_List",
                column: "create_namespace_version_list_name",
                unique: true);

            // Links one version entry to another: the row owned by
            // create_namespace_version_list_identifier lists
            // create_namespace_version_dependency_identifier as a dependency. The row carries its
            // own name, major, minor and build numbers, revision text and a required last-updated
            // time.
            migrationBuilder.CreateTable(
                name: "Version_Namespace_List_Dependencies",
                columns: table => new
                {
                    create_namespace_version_list_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_version_dependency_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_version_dependency_name = table.Column<string>(type: "VARCHAR(50)", maxLength: 50, nullable: false),
                    create_namespace_version_dependency_major = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_version_dependency_minor = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_version_dependency_build = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_version_dependency_revision = table.Column<string>(type: "VARCHAR(20)", maxLength: 20, nullable: false),
                    create_namespace_version_dependency_last_updated = table.Column<DateTime>(type: "DATETIME2", nullable: false)
                },
                constraints: table =>
                {
                    // The two-column key lets an entry list a given dependency only once, while
                    // one dependency may be listed by many entries. For example, (5, 9) and (7, 9)
                    // can both exist, but a second (5, 9) is rejected.
                    table.PrimaryKey("PK_Version_Namespace_List_Dependencies",
                        x => new
                        {
                            x.create_namespace_version_list_identifier,
                            x.create_namespace_version_dependency_identifier
                        });
                    // Both foreign keys of this table target the same column of
                    // Version_Namespace_List, so the table joins that table to itself. With
                    // Restrict, a version entry cannot be deleted while any row names it as a
                    // dependency.
                    table.ForeignKey(
                        name: "FK_Version_Namespace_List_Dependencies_Version_Namespace_List_create_namespace_version_dependency_identifier",
                        column:
                            x => x.create_namespace_version_dependency_identifier,
                        principalTable: "Version_Namespace_List",
                        principalColumn: "create_namespace_version_list_identifier",
                        onDelete: ReferentialAction.Restrict);
                    // The owning side is restricted too: an entry that still has dependency rows
                    // cannot be deleted until those rows are removed first.
                    table.ForeignKey(
                        name: "FK_Version_Namespace_List_Dependencies_Version_Namespace_List_create_namespace_version_list_identifier",
                        column:
                            x => x.create_namespace_version_list_identifier,
                        principalTable: "Version_Namespace_List",
                        principalColumn: "create_namespace_version_list_identifier",
                        onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name",
                    "PK_Version_Namespace_List_Dependencies");

            // The primary key leads with the owner identifier, so it already serves lookups by
            // owner. This separate index serves lookups by the dependency side alone, such as
            // finding every entry that depends on a given one. It also serves the check the
            // database makes when a referenced entry is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Version_Namespace_List_Dependencies_create_namespace_version_dependency_identifier",
                table: "Version_Namespace_List_Dependencies",
                column:
                "create_namespace_version_dependency_identifier");

            // Holds the items that belong to a version entry. Each row has a hash and its
            // algorithm name, a name with major, minor, build and revision values, and a required
            // path of up to 500 characters. It also has a delete flag, a last-updated time and a
            // required update configuration stored in a column typed JSON.
            migrationBuilder.CreateTable(
                name: "Version_Namespace_Pack_Element",
                columns: table => new
                {
                    create_namespace_version_list_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_version_pack_element_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_version_pack_element_hash = table.Column<string>(type: "VARCHAR(150)", maxLength: 150, nullable: false),
                    create_namespace_version_pack_element_hash_algorithm = table.Column<string>(type: "VARCHAR(15)", maxLength: 15, nullable: false),
                    create_namespace_version_pack_element_name = table.Column<string>(type: "VARCHAR(50)", maxLength: 50, nullable: false),
                    create_namespace_version_pack_element_major = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_version_pack_element_minor = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_version_pack_element_build = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_version_pack_element_revision = table.Column<string>(type: "VARCHAR(20)", maxLength: 20, nullable: false),
                    create_namespace_version_pack_element_path = table.Column<string>(type: "VARCHAR(500)", maxLength: 500, nullable: false),
                    create_namespace_version_pack_element_delete = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_version_pack_element_last_updated = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_version_pack_element_update_config = table.Column<string>(type: "JSON", nullable: false)
                },
                constraints: table =>
                {
                    // Element identifiers are scoped by their version entry, so element 1 can
                    // exist under entry 5 and again under entry 7.
                    // Package_Namespace_Delete_Element_Events references this pair as a whole
                    // rather than either column alone.
                    table.PrimaryKey("PK_Version_Namespace_Pack_Element",
                        x => new
                        {
                            x.create_namespace_version_list_identifier,
                            x.create_namespace_version_pack_element_identifier
                        });
                    // With Restrict, a version entry that has elements cannot be deleted until its
                    // elements are removed. Removing an element is in turn blocked while element
                    // deletion-event rows still reference it.
                    table.ForeignKey(
                        name: "FK_Version_Namespace_Pack_Element_Version_Namespace_List_create_namespace_version_list_identifier",
                        column:
                            x => x.create_namespace_version_list_identifier,
                        principalTable: "Version_Namespace_List",
                        principalColumn: "create_namespace_version_list_identifier",
                        onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name", "PK_Version_Namespace_Pack_Element");

            // This index is not unique and is ordered by entry, then path, then the delete flag.
            // It suits queries that filter on an entry and a path, optionally narrowed by the
            // flag. Several rows may share all three values.
            migrationBuilder.CreateIndex(
                name: "IX_Version_Namespace_Pack_Element_create_namespace_version_list_identifier_create_namespace_version_pack_element_path_create_na~",
                table: "Version_Namespace_Pack_Element",
                columns: new[]
                {
                    "create_namespace_version_list_identifier", "create_namespace_version_pack_element_path",
                    "create_namespace_version_pack_element_delete"
                });

            // Within one version entry the same hash may sit at different paths, and one path may
            // hold different hashes, but each hash and path pair occurs once. For example, under
            // entry 5 the hash h at '/a' and h at '/b' are both accepted, while a second h at '/a'
            // is rejected. The algorithm column takes no part in this rule.
            migrationBuilder.CreateIndex(
                name: "UQ_Version_Namespace_Pack_Element_Hash",
                table: "Version_Namespace_Pack_Element",
                columns: new[]
                {
                    "create_namespace_version_list_identifier",
                    "create_namespace_version_pack_element_hash",
                    "create_namespace_version_pack_element_path"
                },
                unique: true);

            // Element names are unique within a version entry but may repeat across entries.
            // Combined with the hash index, two elements of one entry need different names even
            // when their hashes and paths also differ.
            migrationBuilder.CreateIndex(
                name: "UQ_Version_Namespace_Pack_Element_Name",
                table: "Version_Namespace_Pack_Element",
                columns: new[]
                {
                    "create_namespace_version_list_identifier",
                    "create_namespace_version_pack_element_name"
                },
                unique: true);

            #endregion

            #region Datos de Servidor

            // Stores key and value pairs of up to 50 and 100 characters, each with a hash of up to
            // 100 characters and an algorithm name. The table has no foreign key of its own.
            // Connections are linked to its rows through Server_Namespace_Saved_Config_State.
            migrationBuilder.CreateTable(
                name: "Server_Namespace_Saved_Config",
                columns: table => new
                {
                    create_namespace_server_saved_config_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_saved_config_hash = table.Column<string>(type: "VARCHAR(100)", maxLength: 100, nullable: false),
                    create_namespace_server_saved_config_key = table.Column<string>(type: "VARCHAR(50)", maxLength: 50, nullable: false),
                    create_namespace_server_saved_config_value = table.Column<string>(type: "VARCHAR(100)", maxLength: 100, nullable: false),
                    create_namespace_server_saved_config_algorithm = table.Column<string>(type: "VARCHAR(15)", maxLength: 15, nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Server_Namespace_Saved_Config",
                        x => x.create_namespace_server_saved_config_identifier))
                .Annotation("Relational:Name", "PK_Server_Namespace_Saved_Config");

            // The hash is unique across the table but the key column is not. The same key may
            // therefore appear in several rows as long as their hashes differ.
            migrationBuilder.CreateIndex(
                name: "UQ_Server_Namespace_Saved_Config_Hash",
                table: "Server_Namespace_Saved_Config",
                column: "create_namespace_server_saved_config_hash",
                unique: true);

            // Gateway, subnet and address are stored as text of at most 45 characters, enough for
            // IPv6, each with its own version label of up to 4 characters. The gateway version may
            // be null while the other two are required. The port is held in INT. The hash is
            // limited to 150 characters and must be unique, as the index below enforces.
            migrationBuilder.CreateTable(
                name: "Server_Namespace_Connection",
                columns: table => new
                {
                    create_namespace_server_connection_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_connection_hash = table.Column<string>(type: "VARCHAR(150)", maxLength: 150, nullable: false),
                    create_namespace_server_connection_hash_algorithm = table.Column<string>(type: "VARCHAR(15)", maxLength: 15, nullable: false),
                    create_namespace_server_connection_gateway = table.Column<string>(type: "VARCHAR(45)", maxLength: 45, nullable: false),
                    create_namespace_server_connection_subnet = table.Column<string>(type: "VARCHAR(45)", maxLength: 45, nullable: false),
                    create_namespace_server_connection_ip = table.Column<string>(type: "VARCHAR(45)", maxLength: 45, nullable: false),
                    create_namespace_server_connection_port = table.Column<ushort>(type: "INT", nullable: false),
                    create_namespace_server_connection_gateway_ip_version = table.Column<string>(type: "VARCHAR(4)", maxLength: 4, nullable: true),
                    create_namespace_server_connection_subnet_ip_version = table.Column<string>(type: "VARCHAR(4)", maxLength: 4, nullable: false),
                    create_namespace_server_connection_ip_version = table.Column<string>(type: "VARCHAR(4)", maxLength: 4, nullable: false),
                    create_namespace_server_connection_last_updated = table.Column<DateTime>(type: "DATETIME2", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Server_Namespace_Connection",
                        x => x.create_namespace_server_connection_identifier))
                .Annotation("Relational:Name", "PK_Server_Namespace_Connection");

            // The unique index covers the hash alone. Two connections with identical gateway,
            // subnet, address and port are accepted as long as their hashes differ.
            migrationBuilder.CreateIndex(
                name: "UQ_Server_Namespace_Connection_Hash",
                table: "Server_Namespace_Connection",
                column: "create_namespace_server_connection_hash",
                unique: true);

            // Join table between connections and saved configuration rows. Each pair carries a
            // required text state of up to 100 characters.
            migrationBuilder.CreateTable(
                name: "Server_Namespace_Saved_Config_State",
                columns: table => new
                {
                    create_namespace_server_connection_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_saved_config_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_saved_config_autoincrement_state = table.Column<string>(type: "VARCHAR(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    // One state row is allowed per connection and configuration pair. Connection 3
                    // with configuration 8 can have a single row, while configuration 8 can also
                    // be paired with connection 4.
                    table.PrimaryKey("PK_Server_Namespace_Saved_Config_State",
                        x => new
                        {
                            x.create_namespace_server_connection_identifier,
                            x.create_namespace_server_saved_config_identifier
                        });
                    // A connection that still has state rows cannot be deleted; its state rows
                    // must be removed first.
                    table.ForeignKey(
                        name: "FK_Server_Namespace_Saved_Config_State_Server_Namespace_Connection_create_namespace_server_connection_identifier",
                        column:
                            x => x.create_namespace_server_connection_identifier,
                        principalTable: "Server_Namespace_Connection",
                        principalColumn: "create_namespace_server_connection_identifier",
                        onDelete: ReferentialAction.Restrict);
                    // Likewise, a saved configuration row cannot be deleted while any state row
                    // references it.
                    table.ForeignKey(
                        name: "FK_Server_Namespace_Saved_Config_State_Server_Namespace_Saved_Config_create_namespace_server_saved_config_identifier",
                        column:
                            x => x.create_namespace_server_saved_config_identifier,
                        principalTable: "Server_Namespace_Saved_Config",
                        principalColumn: "create_namespace_server_saved_config_identifier",
                        onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name",
                    "PK_Server_Namespace_Saved_Config_State");

            // Lookups by configuration alone cannot use the primary key, because that key leads
            // with the connection identifier. This index covers those lookups, including the check
            // the database makes when a configuration row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Server_Namespace_Saved_Config_State_create_namespace_server_saved_config_identifier",
                table: "Server_Namespace_Saved_Config_State",
                column:
                "create_namespace_server_saved_config_identifier");

            // Sessions opened on a connection. Each row has required start, end and current
            // date-times, the application's name, major, minor and build numbers and revision
            // text, and a time-zone offset kept as text. Environment, running mode and log
            // inclusion are each held in a TINYINT. The two countdown fields are optional text
            // values of up to 20 characters.
            migrationBuilder.CreateTable(
                name: "Server_Namespace_Session",
                columns: table => new
                {
                    create_namespace_server_connection_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_start_date = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_server_session_end_date = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_server_session_datetime_now = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_server_session_app_name = table.Column<string>(type: "VARCHAR(50)", maxLength: 50, nullable: false),
                    create_namespace_server_session_app_version_major = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_server_session_app_version_minor = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_server_session_app_version_build = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_server_session_app_version_revision = table.Column<string>(type: "VARCHAR(20)", maxLength: 20, nullable: false),
                    create_namespace_server_session_datetime_zone_offset = table.Column<string>(type: "VARCHAR(20)", maxLength: 20, nullable: false),
                    create_namespace_server_session_environment = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_server_session_start_seconds_to_finish = table.Column<string>(type: "VARCHAR(20)", maxLength: 20, nullable: true),
                    create_namespace_server_session_finish_seconds_left = table.Column<string>(type: "VARCHAR(20)", maxLength: 20, nullable: true),
                    create_namespace_server_session_running_mode = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_server_session_logs_inclusion = table.Column<byte>(type: "TINYINT", nullable: false)
                },
                constraints: table =>
                {
                    // Session identifiers are scoped by connection, so session 1 under connection
                    // 3 and session 1 under connection 4 are separate rows. The log and package
                    // tables of this group reference this pair as their parent key.
                    table.PrimaryKey("PK_Server_Namespace_Session",
                        x => new
                        {
                            x.create_namespace_server_connection_identifier,
                            x.create_namespace_server_session_identifier
                        });
                    // With Restrict, a connection with sessions cannot be deleted until its
                    // sessions are removed. Those sessions cannot be removed until their logs and
                    // packages are removed.
                    table.ForeignKey(
                        name: "FK_Server_Namespace_Session_Server_Namespace_Connection_create_namespace_server_connection_identifier",
                        column:
                            x => x.create_namespace_server_connection_identifier,
                        principalTable: "Server_Namespace_Connection",
                        principalColumn: "create_namespace_server_connection_identifier",
                        onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name", "PK_Server_Namespace_Session");

            // This unique index spans the same two columns, in the same order, as the primary key,
            // so it accepts exactly the rows the key accepts.
            migrationBuilder.CreateIndex(
                name: "UQ_Server_Namespace_Session_Identifier",
                table: "Server_Namespace_Session",
                columns: new[]
                {
                    "create_namespace_server_connection_identifier",
                    "create_namespace_server_session_identifier"
                },
                unique: true);

            // Log entries of a session. Each row has a creation time, a priority held in a
            // TINYINT, category and type labels of up to 50 characters, and optional context and
            // object payloads in VARBINARY columns of at most 300 bytes.
            migrationBuilder.CreateTable(
                name: "Server_Namespace_Session_Log",
                columns: table => new
                {
                    create_namespace_server_connection_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_log_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_log_creation_date = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_server_session_log_priority = table.Column<byte>(type: "TINYINT", nullable: false),
                    create_namespace_server_session_log_category = table.Column<string>(type: "VARCHAR(50)", maxLength: 50, nullable: false),
                    create_namespace_server_session_log_type = table.Column<string>(type: "VARCHAR(50)", maxLength: 50, nullable: false),
                    create_namespace_server_session_log_context = table.Column<string>(type: "VARBINARY(300)", maxLength: 300, nullable: true),
                    create_namespace_server_session_log_object = table.Column<string>(type: "VARBINARY(300)", maxLength: 300, nullable: true)
                },
                constraints: table =>
                {
                    // The key has three parts, so a log identifier is unique only within its
                    // connection and session. Log 1 may exist under every session.
                    table.PrimaryKey("PK_Server_Namespace_Session_Log",
                         x => new
                         {
                             x.create_namespace_server_connection_identifier,
                             x.create_namespace_server_session_identifier,
                             x.create_namespace_server_session_log_identifier
                         });
                    // The connection and session columns are matched against
                    // Server_Namespace_Session together. A log therefore cannot name a session
                    // under a connection that does not own it, and a session with log rows cannot
                    // be deleted.
                    table.ForeignKey(
                        name: "FK_Server_Namespace_Session_Log_Server_Namespace_Session_create_namespace_server_connection_identifier_create_namespace_server_~",
                         columns:
                         x => new
                         {
                             x.create_namespace_server_connection_identifier,
                             x.create_namespace_server_session_identifier
                         },
                         principalTable: "Server_Namespace_Session",
                         principalColumns: new[]
                         {
                             "create_namespace_server_connection_identifier",
                             "create_namespace_server_session_identifier"
                         },
                         onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name", "PK_Server_Namespace_Session_Log");

            // Same columns and order as the primary key, so this index admits the same rows the
            // key does.
            migrationBuilder.CreateIndex(
                name: "UQ_Server_Namespace_Session_Log_Identifier",
                table: "Server_Namespace_Session_Log",
                columns: new[]
                {
                    "create_namespace_server_connection_identifier",
                    "create_namespace_server_session_identifier",
                    "create_namespace_server_session_log_identifier"
                },
                unique: true);

            // Packages handled in a session. Each row has the path the package came from, a hash
            // with its algorithm name, and delete, update and place permissions each stored as
            // text of up to 10 characters.
            migrationBuilder.CreateTable(
                name: "Server_Namespace_Session_Package",
                columns: table => new
                {
                    create_namespace_server_connection_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_package_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_package_original_path = table.Column<string>(type: "VARCHAR(500)", maxLength: 500, nullable: false),
                    create_namespace_server_session_package_hash = table.Column<string>(type: "VARCHAR(150)", maxLength: 150, nullable: false),
                    create_namespace_server_session_package_hash_algorithm = table.Column<string>(type: "VARCHAR(15)", maxLength: 15, nullable: false),
                    create_namespace_server_session_package_delete_permitted = table.Column<string>(type: "VARCHAR(10)", maxLength: 10, nullable: false),
                    create_namespace_server_session_package_update_permitted = table.Column<string>(type: "VARCHAR(10)", maxLength: 10, nullable: false),
                    create_namespace_server_session_package_place_permitted = table.Column<string>(type: "VARCHAR(10)", maxLength: 10, nullable: false)
                },
                constraints: table =>
                {
                    // Package identifiers are scoped by connection and session, the same way log
                    // identifiers are. The package log table references this three-part key.
                    table.PrimaryKey("PK_Server_Namespace_Session_Package",
                         x => new
                         {
                             x.create_namespace_server_connection_identifier,
                             x.create_namespace_server_session_identifier,
                             x.create_namespace_server_session_package_identifier
                         });
                    // A session that has packages cannot be deleted until those packages are
                    // removed.
                    table.ForeignKey(
                        name: "FK_Server_Namespace_Session_Package_Server_Namespace_Session_create_namespace_server_connection_identifier_create_namespace_ser~",
                         columns:
                         x => new
                         {
                             x.create_namespace_server_connection_identifier,
                             x.create_namespace_server_session_identifier
                         },
                         principalTable: "Server_Namespace_Session",
                         principalColumns: new[]
                         {
                             "create_namespace_server_connection_identifier",
                             "create_namespace_server_session_identifier"
                         },
                         onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name", "PK_Server_Namespace_Session_Package");

            // Any set of rows that passes the four-column path and hash index also passes this
            // one, because adding the algorithm column only loosens the rule. In practice, one
            // session allows one row per path and hash, whatever the algorithm.
            migrationBuilder.CreateIndex(
                name: "UQ_Server_Namespace_Session_Package_Hash",
                table: "Server_Namespace_Session_Package",
                columns: new[]
                {
                    "create_namespace_server_connection_identifier",
                    "create_namespace_server_session_identifier",
                    "create_namespace_server_session_package_original_path",
                    "create_namespace_server_session_package_hash",
                    "create_namespace_server_session_package_hash_algorithm"
                },
                unique: true);

            // Same columns and order as the primary key, so this index repeats the key's rule.
            migrationBuilder.CreateIndex(
                name: "UQ_Server_Namespace_Session_Package_Identifier",
                table: "Server_Namespace_Session_Package",
                columns: new[]
                {
                    "create_namespace_server_connection_identifier",
                    "create_namespace_server_session_identifier",
                    "create_namespace_server_session_package_identifier"
                },
                unique: true);

            // Within a session, one path may hold several hashes and one hash may appear at
            // several paths, but each path and hash pair occurs once. For example, '/a' with hash
            // h under connection 3, session 1 can be stored once, and a second row is rejected
            // even if it names a different algorithm.
            migrationBuilder.CreateIndex(
                table: "Server_Namespace_Session_Package",
                name: "UQ_Server_Namespace_Session_Package_Path_Hash",
                columns: new[]
                {
                    "create_namespace_server_connection_identifier",
                    "create_namespace_server_session_identifier",
                    "create_namespace_server_session_package_original_path",
                    "create_namespace_server_session_package_hash"
                },
                unique: true);

            // Operations run on a session package. Each row has start and finish date-times, an
            // operation label of up to 10 characters, and target and destination paths of up to
            // 500 characters. Two required flags record whether the operation was permitted and
            // whether it completed successfully.
            migrationBuilder.CreateTable(
                name: "Server_Namespace_Session_Package_Log",
                columns: table => new
                {
                    create_namespace_server_connection_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_package_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_package_log_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_server_session_package_log_datetime_start = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_server_session_package_log_datetime_finish = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_server_session_package_log_operation = table.Column<string>(type: "VARCHAR(10)", maxLength: 10, nullable: false),
                    create_namespace_server_session_package_log_target = table.Column<string>(type: "VARCHAR(500)", maxLength: 500, nullable: false),
                    create_namespace_server_session_package_log_destination = table.Column<string>(type: "VARCHAR(500)", maxLength: 500, nullable: false),
                    create_namespace_server_session_package_log_permitted = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_server_session_package_log_completed_successfully = table.Column<bool>(type: "BIT", nullable: false)
                },
                constraints: table =>
                {
                    // The key has four parts, so a log identifier is unique only under its
                    // connection, session and package.
                    table.PrimaryKey("PK_Server_Namespace_Session_Package_Log",
                        x => new
                        {
                            x.create_namespace_server_connection_identifier,
                            x.create_namespace_server_session_identifier,
                            x.create_namespace_server_session_package_identifier,
                            x.create_namespace_server_session_package_log_identifier
                        });
                    // The three parent columns must match an existing session package as a group.
                    // With Restrict, a package with log rows cannot be deleted until those rows
                    // are gone.
                    table.ForeignKey(
                        name: "FK_Server_Namespace_Session_Package_Log_Server_Namespace_Session_Package_create_namespace_server_connection_identifier_create_n~",
                        columns:
                        x => new
                        {
                            x.create_namespace_server_connection_identifier,
                            x.create_namespace_server_session_identifier,
                            x.create_namespace_server_session_package_identifier
                        },
                        principalTable: "Server_Namespace_Session_Package",
                        principalColumns: new[]
                        {
                            "create_namespace_server_connection_identifier",
                            "create_namespace_server_session_identifier",
                            "create_namespace_server_session_package_identifier"
                        },
                        onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name", "PK_Server_Namespace_Session_Package_Log");

            // Same columns and order as the primary key, so this index admits the same rows the
            // key does.
            migrationBuilder.CreateIndex(
                name: "UQ_Server_Namespace_Session_Package_Log_Identifier",
                table: "Server_Namespace_Session_Package_Log",
                columns: new[]
                {
                    "create_namespace_server_connection_identifier",
                    "create_namespace_server_session_identifier",
                    "create_namespace_server_session_package_identifier",
                    "create_namespace_server_session_package_log_identifier"
                },
                unique: true);

            #endregion

            #region Datos de Paquete

            // The key is the backup identifier alone, so it must be unique across all packages,
            // not just within one. The package identifier has no foreign key in this table, so
            // these rows neither block nor follow deletes in Version_Namespace_List. Each
            // compression option is its own BIT column, so several can be set on one row at once.
            // The access masks are stored in BIGINT columns.
            migrationBuilder.CreateTable(
                name: "Package_Namespace_Backup_Zones",
                columns: table => new
                {
                    create_namespace_package_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_backup_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_backup_name = table.Column<string>(type: "VARCHAR(80)", maxLength: 80, nullable: false),
                    create_namespace_backup_bucket_path = table.Column<string>(type: "VARCHAR(256)", maxLength: 256, nullable: false),
                    create_namespace_backup_encoding = table.Column<string>(type: "NVARCHAR(20)", maxLength: 20, nullable: false),
                    create_namespace_backup_linux_access_mask = table.Column<uint>(type: "BIGINT", nullable: false),
                    create_namespace_backup_windows_access_mask = table.Column<uint>(type: "BIGINT", nullable: false),
                    create_namespace_backup_windows_backup_copy = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_backup_None = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_backup_GZipCompress = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_backup_Bzip2Compress = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_backup_SevenZipCompress = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_backup_LZ4Compress = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_backup_LZMACompress = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_backup_ZLibCompress = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_backup_ZStandardCompress = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_backup_Last_Data_CheckDate = table.Column<DateTime>(type: "DATETIME2", nullable: true),
                    create_namespace_backup_Last_Metadata_CheckDate = table.Column<DateTime>(type: "DATETIME2", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_Package_Namespace_Backup_Zones",
                   x => x.create_namespace_backup_identifier))
                .Annotation("Relational:Name", "PK_Package_Namespace_Backup_Zones");

            // The backup identifier alone is already the primary key, so every pair that contains
            // it is unique. This index adds an ordering led by the package identifier, which suits
            // listing the backups of one package.
            migrationBuilder.CreateIndex(
                name: "UQ_Package_Namespace_Backup_Zone_Package_BackupIdentifier",
                table: "Package_Namespace_Backup_Zones",
                columns: new[]
                {
                    "create_namespace_package_identifier",
                    "create_namespace_backup_identifier"
                },
                unique: true);

            // Backup names are unique within a package but may repeat across packages. For
            // example, 'daily' can be used once by package 5 and once by package 7.
            migrationBuilder.CreateIndex(
                name: "UQ_Package_Namespace_Backup_Zone_Package_BackupName",
                table: "Package_Namespace_Backup_Zones",
                columns: new[]
                {
                    "create_namespace_package_identifier",
                    "create_namespace_backup_name"
                },
                unique: true);

            // Sync settings between a package and one of its dependencies, both of which are
            // version entries. Each row has an object address of up to 80 characters, a required
            // last-sync time, level, upward and downward flags, a required local base path, an
            // optional endpoint prefix and a mask filter of up to 20 characters.
            migrationBuilder.CreateTable(
                name: "Package_Namespace_Cloud_Sync_Zones",
                columns: table => new
                {
                    create_namespace_package_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_dependency_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_dependency_object_address = table.Column<string>(type: "VARCHAR(80)", maxLength: 80, nullable: false),
                    create_namespace_package_dependency_last_sync = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_package_dependency_Level_Enabled = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_package_dependency_Up_Sync_Enabled = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_package_dependency_Down_Sync_Enabled = table.Column<bool>(type: "BIT", nullable: false),
                    create_namespace_package_dependency_local_Base_Bucket_Path = table.Column<string>(type: "VARCHAR(256)", maxLength: 256, nullable: false),
                    create_namespace_package_dependency_endpoint_Level_Prefix = table.Column<string>(type: "VARCHAR(256)", maxLength: 256, nullable: true),
                    create_namespace_package_dependency_Mask_Filter = table.Column<string>(type: "VARCHAR(20)", maxLength: 20, nullable: false),
                },
                constraints: table =>
            {
                // One sync row is allowed per package and dependency pair.
                table.PrimaryKey("PK_Package_Namespace_Cloud_Sync_Zones",
                    x => new
                    {
                        x.create_namespace_package_identifier,
                        x.create_namespace_package_dependency_identifier
                    });
                // The package side must be an existing version entry, and that entry cannot be
                // deleted while sync rows reference it.
                table.ForeignKey(
                    name: "FK_Package_Namespace_Cloud_Sync_Zones_Version_Namespace_List_create_namespace_package_identifier",
                    column: x => x.create_namespace_package_identifier,
                    principalTable: "Version_Namespace_List",
                    principalColumn: "create_namespace_version_list_identifier",
                    onDelete: ReferentialAction.Restrict);
                // The dependency side targets Version_Namespace_List directly rather than the
                // dependency table, so any two existing version entries can be paired here.
                table.ForeignKey(
                    name: "FK_Package_Namespace_Cloud_Sync_Zones_Version_Namespace_List_create_namespace_package_dependency_identifier",
                    column: x => x.create_namespace_package_dependency_identifier,
                    principalTable: "Version_Namespace_List",
                    principalColumn: "create_namespace_version_list_identifier",
                    onDelete: ReferentialAction.Restrict);
            })
                .Annotation("Relational:Name", "PK_Package_Namespace_Cloud_Sync_Zones");

            // Within a package each object address is used once; different packages may reuse the
            // same address.
            migrationBuilder.CreateIndex(
                name: "UQ_Package_Namespace_Cloud_Sync_Zones_Object_Address",
                table: "Package_Namespace_Cloud_Sync_Zones",
                columns: new[]
                {
                    "create_namespace_package_identifier",
                    "create_namespace_package_dependency_object_address"
                },
                unique: true);

            // The primary key leads with the package identifier, so it cannot serve lookups by
            // dependency alone. This index covers those lookups, including the check made when a
            // version entry on the dependency side is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Package_Namespace_Cloud_Sync_Zones_create_namespace_package_dependency_identifier",
                table: "Package_Namespace_Cloud_Sync_Zones",
                column: "create_namespace_package_dependency_identifier");

            // Deletion events at the dependency level.
            migrationBuilder.CreateTable(
                name: "Package_Namespace_Delete_Dependency_Events",
                columns: table => new
                {
                    create_namespace_package_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_dependency_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_dependency_event_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_dependency_event_type = table.Column<string>(type: "VARCHAR(25)", maxLength: 25, nullable: false),
                    create_namespace_package_dependency_event_date = table.Column<DateTime>(type: "DATETIME2", nullable: false),
                    create_namespace_package_dependency_event_hash = table.Column<string>(type: "VARCHAR(150)", maxLength: 150, nullable: false),
                    create_namespace_package_dependency_event_hash_algorithm = table.Column<string>(type: "VARCHAR(15)", maxLength: 15, nullable: false)
                },
                constraints: table =>
                {
                    // Event identifiers are scoped by package and dependency, so each pair has its
                    // own event numbering.
                    table.PrimaryKey("PK_Package_Namespace_Delete_Dependency_Events",
                        x => new
                        {
                            x.create_namespace_package_identifier,
                            x.create_namespace_package_dependency_identifier,
                            x.create_namespace_package_dependency_event_identifier
                        });
                    // The package side must exist in Version_Namespace_List, and that entry cannot
                    // be deleted while events reference it.
                    table.ForeignKey(
                        name: "FK_Package_Namespace_Delete_Dependency_Events_Version_Namespace_List_create_namespace_package_identifier",
                        column: x => x.create_namespace_package_identifier,
                        principalTable: "Version_Namespace_List",
                        principalColumn: "create_namespace_version_list_identifier",
                        onDelete: ReferentialAction.Restrict);
                    // The dependency side is checked against Version_Namespace_List too,
                    // independently of the package side, so both entries must exist.
                    table.ForeignKey(
                        name: "FK_Package_Namespace_Delete_Dependency_Events_Version_Namespace_List_create_namespace_package_dependency_identifier",
                        column: x => x.create_namespace_package_dependency_identifier,
                        principalTable: "Version_Namespace_List",
                        principalColumn: "create_namespace_version_list_identifier",
                        onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name",
                    "PK_Package_Namespace_Delete_Dependency_Events");

            // The key leads with the package identifier, so this index serves lookups and delete
            // checks by dependency alone, as in the cloud-sync table.
            migrationBuilder.CreateIndex(
                name: "IX_Package_Namespace_Delete_Dependency_Events_create_namespace_package_dependency_identifier",
                table: "Package_Namespace_Delete_Dependency_Events",
                column: "create_namespace_package_dependency_identifier");

            // Deletion events at the package level.
            migrationBuilder.CreateTable(
                name: "Package_Namespace_Delete_Package_Events",
                columns: table => new
                {
                    create_namespace_package_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_delete_event_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_delete_event_type = table.Column<string>(type: "VARCHAR(25)", maxLength: 25, nullable: false),
                    create_namespace_package_delete_event_date = table.Column<DateTime>(type: "DATETIME2", nullable: false)
                },
                constraints: table =>
                {
                    // Event identifiers are numbered per package, so event 1 may exist once for
                    // every package.
                    table.PrimaryKey("PK_Package_Namespace_Delete_Package_Events",
                        x => new
                        {
                            x.create_namespace_package_identifier,
                            x.create_namespace_package_delete_event_identifier
                        });
                    // With Restrict, the version entry an event refers to cannot be deleted while
                    // that event row exists.
                    table.ForeignKey(
                        name: "FK_Package_Namespace_Delete_Package_Events_Version_Namespace_List_create_namespace_package_identifier",
                        column: x => x.create_namespace_package_identifier,
                        principalTable: "Version_Namespace_List",
                        principalColumn: "create_namespace_version_list_identifier",
                        onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name",
                    "PK_Package_Namespace_Delete_Package_Events");

            // Deletion events for package elements.
            migrationBuilder.CreateTable(
                name: "Package_Namespace_Delete_Element_Events",
                columns: table => new
                {
                    create_namespace_package_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_element_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_element_event_identifier = table.Column<ulong>(type: "BIGINT", nullable: false),
                    create_namespace_package_element_event_type = table.Column<string>(type: "VARCHAR(25)", maxLength: 25, nullable: false),
                    create_namespace_package_element_event_date = table.Column<DateTime>(type: "DATETIME2", nullable: false)
                },
                constraints: table =>
                {
                    // Events are keyed by the element's own two-part key plus an event number, so
                    // each element has its own event numbering.
                    table.PrimaryKey("PK_Package_Namespace_Delete_Element_Events",
                        x => new
                        {
                            x.create_namespace_package_identifier,
                            x.create_namespace_package_element_identifier,
                            x.create_namespace_package_element_event_identifier
                        });
                    // The pair is matched as a whole: create_namespace_package_identifier maps to
                    // create_namespace_version_list_identifier and the element identifier maps to
                    // create_namespace_version_pack_element_identifier. An event for element 1 of
                    // entry 5 needs that exact element row, and that row cannot be deleted while
                    // the event exists.
                    table.ForeignKey(
                        name: "FK_Package_Namespace_Delete_Element_Events_Version_Namespace_Pack_Element_create_namespace_package_identifier_create_namespace_~",
                        columns: x => new
                        {
                            x.create_namespace_package_identifier,
                            x.create_namespace_package_element_identifier
                        },
                        principalTable: "Version_Namespace_Pack_Element",
                        principalColumns: new[]
                        {
                            "create_namespace_version_list_identifier",
                            "create_namespace_version_pack_element_identifier"
                        },
                        onDelete: ReferentialAction.Restrict);
                })
                .Annotation("Relational:Name",
                    "PK_Package_Namespace_Delete_Element_Events");

            #endregion
        }

        /// <summary>
        /// Elimina la base de datos con la tabla que puede almacenar y contener
        /// informacion de paquetes de interfas.
        /// </summary>
        /// <param name="migrationBuilder">Constructor de migraciones en SqlServer.</param>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            #region Datos de Paquete

            // Down reverses Up, dropping referencing tables before the tables they reference.
            // Backup zones have no foreign key in either direction, so their place in this
            // sequence does not matter.
            migrationBuilder.DropTable(
                "Package_Namespace_Backup_Zones");

            // Cloud-sync rows reference Version_Namespace_List on two columns, so they are dropped
            // before that table further down.
            migrationBuilder.DropTable(
                "Package_Namespace_Cloud_Sync_Zones");

            // Package deletion events reference Version_Namespace_List and must be dropped before
            // it.
            migrationBuilder.DropTable(
                "Package_Namespace_Delete_Package_Events");

            // Element deletion events reference Version_Namespace_Pack_Element, so they must go
            // before that table. Dropping the element table first would fail on the foreign key.
            migrationBuilder.DropTable(
                "Package_Namespace_Delete_Element_Events");

            // After this drop, no table of the package group references the version tables any
            // longer.
            migrationBuilder.DropTable(
                "Package_Namespace_Delete_Dependency_Events");

            #endregion

            #region Datos de Versiones

            // Dependencies reference Version_Namespace_List on both their columns, so they go
            // before it.
            migrationBuilder.DropTable(
                "Version_Namespace_List_Dependencies");

            // Elements are dropped after the element deletion events that referenced them and
            // before Version_Namespace_List, which they reference.
            migrationBuilder.DropTable(
                "Version_Namespace_Pack_Element");

            // Dropped last in the version group, once every referencing table in this group and in
            // the package group is gone.
            migrationBuilder.DropTable(
                "Version_Namespace_List");

            #endregion

            #region Datos de Servidor

            // The server group has no foreign keys to or from the other groups, so it is dropped
            // from the deepest child up. Package logs come first because they reference session
            // packages.
            migrationBuilder.DropTable(
                "Server_Namespace_Session_Package_Log");

            // Session packages reference sessions, so they go before the session table.
            migrationBuilder.DropTable(
                "Server_Namespace_Session_Package");

            // Session logs also reference sessions and must be dropped before that table.
            migrationBuilder.DropTable(
                "Server_Namespace_Session_Log");

            // State rows reference both connections and saved configuration, so they go before
            // either parent.
            migrationBuilder.DropTable(
                "Server_Namespace_Saved_Config_State");

            // Sessions reference connections. They can be dropped now that their logs and packages
            // are gone.
            migrationBuilder.DropTable(
                "Server_Namespace_Session");

            // Saved configuration references no other table, and its only referencing table, the
            // state table, is already dropped.
            migrationBuilder.DropTable(
                "Server_Namespace_Saved_Config");

            // Connections go last, after sessions and state rows, the two tables that reference
            // them.
            migrationBuilder.DropTable(
                "Server_Namespace_Connection");

            #endregion
        }

        #endregion

        #endregion

        #endregion
    }
}

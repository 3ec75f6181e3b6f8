using Microsoft.EntityFrameworkCore;

namespace Shared.Data.DbContexts;

/// <summary>
/// The application's database context. The migration sets build its schema; no migration needs
/// entities on it.
/// </summary>
public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options);

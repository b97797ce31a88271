/*
 * Applies migrations to the DB_CONNECTION database, using SQLite when DB_PROVIDER equals that name
 * ignoring case, and SQL Server otherwise.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

var connectionString = Environment.GetEnvironmentVariable("DB_CONNECTION");
var options = new DbContextOptionsBuilder<AppDbContext>();
if (string.Equals(Environment.GetEnvironmentVariable("DB_PROVIDER"), "Sqlite", StringComparison.OrdinalIgnoreCase))
{
    options.UseSqlite(connectionString);
}
else
{
    options.UseSqlServer(connectionString);
}

using var context = new AppDbContext(options.Options);
// With no argument the null target migrates to the latest; naming an earlier migration rolls back
// down to it.
context.GetService<IMigrator>().Migrate(args.FirstOrDefault());

using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Compilers;
using SqlKata.Execution;

namespace Migrations.SqlServer.Data.Migrations
{
    public static class MigrationBuilderExtensions
    {
        public static QueryFactory CreateKataSqliteConnection(this MigrationBuilder migrationBuilder)
            => new QueryFactory(new SqliteConnection(Environment.GetEnvironmentVariable("DB_CONNECTION")), new SqliteCompiler());
    }
}

using System.Data;
using Dapper;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Compilers;
using SqlKata.Execution;

namespace Migrations.SqlServer.Data.Migrations
{
    public static class MigrationBuilderExtensions
    {
        public static QueryFactory CreateKataSqliteConnection(this MigrationBuilder migrationBuilder)
        {
            // The farm tables hold Guids as lower-case text, the form the migrations' own SQL writes;
            // Dapper's own mapping would bind them as upper-case text, which matches none of them.
            SqlMapper.RemoveTypeMap(typeof(Guid));
            SqlMapper.AddTypeHandler(new LowerCaseGuidHandler());
            return new QueryFactory(new SqliteConnection(Environment.GetEnvironmentVariable("DB_CONNECTION")), new SqliteCompiler());
        }

        private sealed class LowerCaseGuidHandler : SqlMapper.TypeHandler<Guid>
        {
            public override void SetValue(IDbDataParameter parameter, Guid value)
            {
                parameter.DbType = DbType.String;
                parameter.Value = value.ToString();
            }

            public override Guid Parse(object value) => Guid.Parse((string)value);
        }
    }
}

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;


namespace Migrations.SqlServer.Data.Migrations{ 
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250411164514_AddNumCopiesToTerminal")]
    public partial class AddNumCopiesToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
           
        }
    }
}

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250521113745_InsertQualityControlIntoDocumentStatusTable")]
    public partial class InsertQualityControlIntoDocumentStatusTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Writes Id 4 explicitly, so the insert fails if a row with that key already exists;
            // other code referring to this status by Id depends on it being exactly 4.
            migrationBuilder.InsertData(
                table: "DocumentStatuses",
                columns: new[] { "Id", "Name" },
                values: new object[] { 4, "Quality Control" }
            );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Deletes by key only, so any row with Id 4 is removed whatever its Name.
            migrationBuilder.DeleteData(table: "DocumentStatuses", keyColumn: "Id", keyValue: 4);
        }
    }
}

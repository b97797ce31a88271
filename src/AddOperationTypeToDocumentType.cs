using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <summary>
    /// Добавляет поле OperationType в таблицу document_i_document_type для хранения типа операции
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20251015091210_AddOperationTypeToDocumentType")]
    public partial class AddOperationTypeToDocumentType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "OperationType",
                table: "document_i_document_type",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "OperationType",
                table: "document_i_document_type");
        }
    }
}

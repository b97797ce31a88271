using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <summary>
    /// Добавляет поле OperationType в таблицу document_i_document_type для хранения типа операции
    /// </summary>
    public partial class AddOperationTypeToDocumentType : Migration
    {
    }
}

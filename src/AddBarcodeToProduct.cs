#nullable disable
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250516031027_AddBarcodeToProduct")]
/// <inheritdoc />
public partial class AddBarcodeToProduct : Migration
{
}

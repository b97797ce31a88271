#nullable disable
namespace Migrations.SqlServer.Data.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20250409103452_AddPrinterTerminalIdFieldsToTerminal")]
public partial class AddPrinterTerminalIdFieldsToTerminal : Migration
{
    /// <summary>
    /// EF Core creates migration instances by reflection, so this public parameterless constructor
    /// must remain available.
    /// </summary>
    public AddPrinterTerminalIdFieldsToTerminal()
    {
    }
}

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250408154911_AddTerminalPrinters")]
    public partial class AddTerminalPrinters : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection, so this class needs a public parameterless
        /// constructor.
        /// </summary>
        public AddTerminalPrinters()
        {
        }
    }
}

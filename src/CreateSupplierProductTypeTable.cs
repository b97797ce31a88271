#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class CreateSupplierProductTypeTable : Migration
    {
        /// <summary>
        /// Parameterless public constructor so Entity Framework Core can create this migration by
        /// reflection when listing or applying migrations.
        /// </summary>
        public CreateSupplierProductTypeTable()
        {
        }
    }
}
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional

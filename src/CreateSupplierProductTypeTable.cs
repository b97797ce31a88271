/*
 * Adds a SQL Server table of supplier product types, made of an identity integer key and a
 * required name, and seeds it with two rows. Down drops the table again, which also removes the
 * seeded rows. BuildTargetModel records the shape of the model as it stands after this migration,
 * so it has to describe the same table that Up builds.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251014101530_CreateSupplierProductTypeTable")]
    public partial class CreateSupplierProductTypeTable : Migration
    {
        public CreateSupplierProductTypeTable()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity column that starts at 1 and goes up by 1. Name is declared not
            // nullable, so every row needs a value.
            migrationBuilder.CreateTable(
                name: "SupplierProductTypes",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SupplierProductTypes", x => x.Id);
                });

            // The seed rows give their Ids explicitly as 1 and 2 instead of leaving them to the
            // identity.
            migrationBuilder.InsertData(
                table: "SupplierProductTypes",
                columns: new[] { "Id", "Name" },
                values: new object[,]
                {
                    { 1, "Eggs" },
                    { 2, "Feed" }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "SupplierProductTypes");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.34")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // This entity mapping mirrors the columns and key created in Up. A change to one that
            // is not made in the other leaves the recorded model out of step with the real table.
            modelBuilder.Entity("Shared.Data.Entities.SupplierProductType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("SupplierProductTypes");
                });
#pragma warning restore 612, 618
        }
    }
}
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional

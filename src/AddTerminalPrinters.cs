/*
 * Defines an Entity Framework Core migration that adds a TerminalPrinters table holding printer
 * names for terminals. Up creates the table with an identity key, a foreign key to Terminals that
 * cascades deletes, and an index on TerminalId. Down reverses it by dropping the table.
 * BuildTargetModel records the Terminal entity as the target model describes it.
 */
using Microsoft.EntityFrameworkCore;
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
        public AddTerminalPrinters()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity annotation "1, 1" means seed 1 and increment 1, so the first row gets
            // id 1, the next 2.
            migrationBuilder.CreateTable(
                name: "TerminalPrinters",
                columns: table => new
                {
                    TerminalPrinterId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    TerminalId = table.Column<int>(nullable: false),
                    PrinterName = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalPrinters", x => x.TerminalPrinterId);
                    // Deleting a Terminals row deletes all its printer rows. With no unique
                    // constraint on TerminalId, one terminal may have many printers.
                    table.ForeignKey(
                        name: "FK_TerminalPrinters_Terminals_TerminalId",
                        column: x => x.TerminalId,
                        principalTable: "Terminals",
                        principalColumn: "TerminalId",
                        onDelete: ReferentialAction.Cascade);
                });

            // This non-unique index serves lookups and cascade deletes by TerminalId, and it still
            // allows duplicate values.
            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrinters_TerminalId",
                table: "TerminalPrinters",
                column: "TerminalId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes its key, foreign key and index with it, and any stored
            // printer rows are lost.
            migrationBuilder.DropTable(
                name: "TerminalPrinters");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.34")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("Shared.Data.Entities.Terminal", b =>
                {
                    b.Property<int>("TerminalId")
                        .ValueGeneratedOnAdd();

                    // This marks TerminalId as the identity column that is generated on insert.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TerminalId"));

                    b.Property<string>("Name")
                        .IsRequired();

                    b.Property<int>("TerminalTypeId");

                    b.HasKey("TerminalId");

                    b.ToTable("Terminals");
                });
#pragma warning restore 612, 618
        }
    }
}

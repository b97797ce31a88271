/*
 * Adds two nullable integer columns, LabelPrinterTerminalId and ReportPrinterTerminalId, to the
 * Terminals table, and removes them again on rollback. EF Core finds this class through its
 * Migration attribute and runs Up or Down against the AppDbContext database. BuildTargetModel
 * records the model as it stands once Up has run.
 */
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
    public AddPrinterTerminalIdFieldsToTerminal()
    {
    }

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The columns are nullable, so existing Terminals rows need no default value and hold null
        // here after the upgrade.
        migrationBuilder.AddColumn<int>(
            name: "LabelPrinterTerminalId",
            table: "Terminals",
            nullable: true);

        migrationBuilder.AddColumn<int>(
            name: "ReportPrinterTerminalId",
            table: "Terminals",
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Any values stored in these two columns are lost when Down runs.
        migrationBuilder.DropColumn(
            name: "LabelPrinterTerminalId",
            table: "Terminals");

        migrationBuilder.DropColumn(
            name: "ReportPrinterTerminalId",
            table: "Terminals");
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // Describes the Terminal entity after this migration, with both new properties present.
        modelBuilder
            .HasAnnotation("ProductVersion", "8.0.34")
            .HasAnnotation("Relational:MaxIdentifierLength", 128);

        SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

        modelBuilder.Entity("Shared.Data.Entities.Terminal", b =>
            {
                b.Property<int>("TerminalId")
                    .ValueGeneratedOnAdd();

                // TerminalId is a SQL Server identity column, so the database assigns its value on
                // insert.
                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TerminalId"));

                // int? matches the nullable columns added in Up, while Name and TerminalTypeId
                // stay required.
                b.Property<int?>("LabelPrinterTerminalId");

                b.Property<string>("Name")
                    .IsRequired();

                b.Property<int?>("ReportPrinterTerminalId");

                b.Property<int>("TerminalTypeId");

                b.HasKey("TerminalId");

                b.ToTable("Terminals");
            });
#pragma warning restore 612, 618
    }
}

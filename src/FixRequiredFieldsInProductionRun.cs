using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250703143215_FixRequiredFieldsInProductionRun")]
    public partial class FixRequiredFieldsInProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<string>(
                name: "RunNumber",
                table: "ProductionRuns",
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldNullable: true);

            migrationBuilder.AlterColumn<int>(
                name: "ProductId",
                table: "ProductionRuns",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<string>(
                name: "RunNumber",
                table: "ProductionRuns",
                nullable: true,
                oldClrType: typeof(string));

            migrationBuilder.AlterColumn<int>(
                name: "ProductId",
                table: "ProductionRuns",
                nullable: true,
                oldClrType: typeof(int));
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.34")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("Shared.Data.Entities.ProductionRun", b =>
                {
                    b.Property<int>("ProductionRunId")
                        .ValueGeneratedOnAdd();

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ProductionRunId"));

                    b.Property<int>("ProductId");

                    b.Property<int>("ProductionRunStatusId");

                    b.Property<string>("RunNumber")
                        .IsRequired();

                    b.HasKey("ProductionRunId");

                    b.HasIndex("ProductionRunStatusId");

                    b.ToTable("ProductionRuns");
                });

            modelBuilder.Entity("Shared.Data.Entities.ProductionRunStatus", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("ProductionRunStatuses");
                });

            modelBuilder.Entity("Shared.Data.Entities.ProductionRun", b =>
                {
                    b.HasOne("Shared.Data.Entities.ProductionRunStatus", null)
                        .WithMany()
                        .HasForeignKey("ProductionRunStatusId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
#pragma warning restore 612, 618
        }

    }
}

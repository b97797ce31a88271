using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250703120220_AddProductionRunStatusToProductionRun")]
    public partial class AddProductionRunStatusToProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "ProductionRunStatusId",
                table: "ProductionRuns",
                nullable: false,
                defaultValue: 1);

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_ProductionRunStatusId",
                table: "ProductionRuns",
                column: "ProductionRunStatusId");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRuns_ProductionRunStatuses_ProductionRunStatusId",
                table: "ProductionRuns",
                column: "ProductionRunStatusId",
                principalTable: "ProductionRunStatuses",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRuns_ProductionRunStatuses_ProductionRunStatusId",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_ProductionRunStatusId",
                table: "ProductionRuns");

            migrationBuilder.DropColumn(
                name: "ProductionRunStatusId",
                table: "ProductionRuns");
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

                    b.Property<int?>("ProductId");

                    b.Property<int>("ProductionRunStatusId");

                    b.Property<string>("RunNumber");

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

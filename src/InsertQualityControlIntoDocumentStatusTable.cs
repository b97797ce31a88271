/*
 * Adds a "Quality Control" row with Id 4 to the DocumentStatuses table, and removes that same row
 * when the migration is rolled back. Up and Down both refer to key 4, so they must change
 * together. BuildTargetModel describes the model this migration targets: the DocumentStatus and
 * RMDocumentTypeMapping entities, each keyed by an identity integer.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250521113745_InsertQualityControlIntoDocumentStatusTable")]
    public partial class InsertQualityControlIntoDocumentStatusTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is given explicitly, so Down can find the row by key. The insert fails on the
            // primary key if a row with Id 4 already exists.
            migrationBuilder.InsertData(
                table: "DocumentStatuses",
                columns: new[] { "Id", "Name" },
                values: new object[] { 4, "Quality Control" }
            );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Deletes by key alone, so whatever row holds Id 4 at rollback time is removed, even
            // if its Name has changed since.
            migrationBuilder.DeleteData(table: "DocumentStatuses", keyColumn: "Id", keyValue: 4);
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.34")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes SQL Server identity columns the default way keys are generated throughout this
            // model.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("Shared.Data.Entities.DocumentStatus", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    // Id is filled by the database's identity sequence, which is why seeding a
                    // fixed Id is the exception here.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .IsRequired();

                    b.HasKey("Id");

                    b.ToTable("DocumentStatuses");
                });

            modelBuilder.Entity("Shared.Data.Entities.RMDocumentTypeMapping", b =>
                {
                    b.Property<int>("RMDocumentTypeMappingId")
                        .ValueGeneratedOnAdd();

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RMDocumentTypeMappingId"));

                    b.Property<int>("CreatedBy");

                    b.Property<DateTime>("CreatedOnLocal");

                    b.Property<DateTime>("CreatedOnUtc");

                    b.Property<int>("DocumentTypeId");

                    b.Property<string>("InwardType")
                        .IsRequired();

                    b.Property<bool>("IsAccountingMandatory");

                    b.Property<bool>("IsAddHocMapping");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsQualityControl");

                    b.Property<int>("Sequence");

                    // UpdatedBy is nullable while CreatedBy is not, so a mapping that was never
                    // updated can leave it empty.
                    b.Property<int?>("UpdatedBy");

                    b.Property<DateTime>("UpdatedOnLocal");

                    b.Property<DateTime>("UpdatedOnUtc");

                    b.HasKey("RMDocumentTypeMappingId");

                    b.ToTable("RMDocumentTypeMappings");
                });
#pragma warning restore 612, 618
        }
    }
}

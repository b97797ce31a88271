/*
 * Rewrites and extends the seed rows of RMDocumentTypeMappings without changing the table's
 * schema. Up moves rows 1 to 3 onto document type 1, each with one inward type string. It then
 * inserts rows 13 to 26, which pair document types 1, 2 and 3 with those inward types, some with
 * IsQualityControl off and some with it on. Down deletes exactly those fourteen keys and writes
 * rows 1 to 3 back to their earlier literal values, so any edit to Up needs a matching change in
 * Down. BuildTargetModel records the entity shape after this step, and EF Core compares against it
 * when it produces the next migration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250521115026_AddQualityControlToRMDocumentTypeMappings")]
    public partial class AddQualityControlToRMDocumentTypeMappings : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Columns and values are matched by position, so row 1 becomes document type 1, inward
            // type Gate Inward, accounting not mandatory and sequence 1. Columns not listed,
            // IsQualityControl among them, keep whatever the row already holds.
            migrationBuilder.UpdateData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 1,
                columns: new[] { "DocumentTypeId", "InwardType", "IsAccountingMandatory", "Sequence" },
                values: new object[] { 1, "Gate Inward", false, 1 });

            // Row 2 takes the same values as row 1 except that its inward type is FG Returnable.
            migrationBuilder.UpdateData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 2,
                columns: new[] { "DocumentTypeId", "InwardType", "IsAccountingMandatory", "Sequence" },
                values: new object[] { 1, "FG Returnable", false, 1 });

            // Row 3 follows with FG Non-Returnable, so rows 1 to 3 now carry document type 1 with
            // the three inward types in turn.
            migrationBuilder.UpdateData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 3,
                columns: new[] { "DocumentTypeId", "InwardType", "IsAccountingMandatory", "Sequence" },
                values: new object[] { 1, "FG Non-Returnable", false, 1 });

            // Keys are given explicitly, so the insert fails if any of 13 to 26 already exists.
            // The target model marks the key as an identity column, so the SQL Server provider
            // turns IDENTITY_INSERT on around this insert. Rows are listed out of key order, which
            // does no harm because each carries its own key. The tenth value is IsQualityControl.
            // Document type 1 gets all three inward types with it off, but only Gate Inward (20)
            // and FG Returnable (19) with it on. Document type 2 gets all three both ways, and
            // document type 3 gets them only with it on.
            migrationBuilder.InsertData(
                table: "RMDocumentTypeMappings",
                columns: new[] { "RMDocumentTypeMappingId", "CreatedBy", "CreatedOnLocal", "CreatedOnUtc", "DocumentTypeId", "InwardType", "IsAccountingMandatory", "IsAddHocMapping", "IsDeleted", "IsQualityControl", "Sequence", "UpdatedBy", "UpdatedOnLocal", "UpdatedOnUtc" },
                values: new object[,]
                {
                    { 13, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8345), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8232), 1, "Gate Inward", false, false, false, false, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8473), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8375) },
                    { 20, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8358), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8266), 1, "Gate Inward", false, false, false, true, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8475), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8383) },
                    { 14, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8350), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8238), 1, "FG Returnable", false, false, false, false, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8476), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8384) },
                    { 19, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8354), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8241), 1, "FG Returnable", false, false, false, true, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8477), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8385) },
                    { 15, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8355), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8244), 1, "FG Non-Returnable", false, false, false, false, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8477), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8386) },
                    { 18, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8344), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8159), 2, "Gate Inward", false, false, false, false, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8472), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8373) },
                    { 16, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8349), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8234), 2, "FG Returnable", false, false, false, false, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8474), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8374) },
                    { 17, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8352), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8236), 2, "FG Non-Returnable", false, false, false, false, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8476), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8387) },
                    { 21, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8363), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8274), 2, "Gate Inward", false, false, false, true, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8480), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8388) },
                    { 22, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8367), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8279), 2, "FG Returnable", false, false, false, true, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8481), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8389) },
                    { 23, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8370), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8281), 2, "FG Non-Returnable", false, false, false, true, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8482), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8390) },
                    { 24, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8373), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8284), 3, "Gate Inward", false, false, false, true, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8484), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8390) },
                    { 25, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8378), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8287), 3, "FG Returnable", false, false, false, true, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8485), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8391) },
                    { 26, 0, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8381), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8289), 3, "FG Non-Returnable", false, false, false, true, 1, null, new DateTime(2025, 5, 21, 17, 20, 25, 896, DateTimeKind.Local).AddTicks(8486), new DateTime(2025, 5, 21, 11, 50, 25, 896, DateTimeKind.Utc).AddTicks(8392) }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the inserted rows first, one key per call, covering exactly 13 through
            // 26, so rows under other keys are not touched. A key left out of this list would
            // leave its row behind after rollback.
            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 13);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 14);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 15);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 16);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 17);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 18);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 19);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 20);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 21);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 22);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 23);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 24);

            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 25);

            // Key 26 is the last of the fourteen rows inserted by Up, and any row added to that
            // insert needs a matching delete here.
            migrationBuilder.DeleteData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 26);

            // Rows 1 to 3 are restored only after the new rows are gone. The restored values are
            // literals, so any change made to these rows between Up and Down is overwritten rather
            // than kept.
            migrationBuilder.UpdateData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 1,
                columns: new[] { "DocumentTypeId", "InwardType", "IsAccountingMandatory", "Sequence" },
                values: new object[] { 5, "", true, 2 });

            // Before Up, row 2 held document type 4, an empty inward type, mandatory accounting
            // and sequence 3. The empty string satisfies the required InwardType column where null
            // would not.
            migrationBuilder.UpdateData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 2,
                columns: new[] { "DocumentTypeId", "InwardType", "IsAccountingMandatory", "Sequence" },
                values: new object[] { 4, "", true, 3 });

            // In the restored values, the sequence rises from 2 to 4 as the document type falls
            // from 5 to 3 across rows 1 to 3.
            migrationBuilder.UpdateData(
                table: "RMDocumentTypeMappings",
                keyColumn: "RMDocumentTypeMappingId",
                keyValue: 3,
                columns: new[] { "DocumentTypeId", "InwardType", "IsAccountingMandatory", "Sequence" },
                values: new object[] { 3, "", true, 4 });
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // These annotations record the tool version and SQL Server's 128-character identifier
            // limit for the snapshot; they do not alter the database.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.34")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Identity becomes the model-wide default key strategy, and the key property below
            // also declares it explicitly.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // The entity is named by its full type name as a string, so the snapshot stays
            // independent of the entity class as it is compiled now.
            modelBuilder.Entity("Shared.Data.Entities.RMDocumentTypeMapping", b =>
                {
                    // ValueGeneratedOnAdd together with UseIdentityColumn lets the database assign
                    // keys on ordinary inserts. The seed rows above bypass this by supplying their
                    // own keys.
                    b.Property<int>("RMDocumentTypeMappingId")
                        .ValueGeneratedOnAdd();

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RMDocumentTypeMappingId"));

                    b.Property<int>("CreatedBy");

                    b.Property<DateTime>("CreatedOnLocal");

                    b.Property<DateTime>("CreatedOnUtc");

                    b.Property<int>("DocumentTypeId");

                    // IsRequired maps InwardType to a non-null column, so the seed rows carry real
                    // strings and Down restores an empty string rather than null.
                    b.Property<string>("InwardType")
                        .IsRequired();

                    b.Property<bool>("IsAccountingMandatory");

                    b.Property<bool>("IsAddHocMapping");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsQualityControl");

                    b.Property<int>("Sequence");

                    // UpdatedBy is the only nullable property in this model, which is what allows
                    // the null written into each seed row.
                    b.Property<int?>("UpdatedBy");

                    b.Property<DateTime>("UpdatedOnLocal");

                    b.Property<DateTime>("UpdatedOnUtc");

                    // HasKey and ToTable bind the entity to RMDocumentTypeMappings with
                    // RMDocumentTypeMappingId as its key. These are the same table and key column
                    // that every UpdateData and DeleteData call above targets.
                    b.HasKey("RMDocumentTypeMappingId");

                    b.ToTable("RMDocumentTypeMappings");
                });
#pragma warning restore 612, 618
        }
    }
}

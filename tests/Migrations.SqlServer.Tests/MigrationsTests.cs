/*
 * Runs the migration program in-process against a throwaway SQLite copy of baseline.sql and checks
 * the resulting schema, seed rows and history against a second, untouched copy seeded from the
 * same script. The constructor gives each test fresh temp files, and Dispose clears the backfill
 * variables, releases pooled connections and deletes both files. Migrate drives the program
 * through environment variables and its entry point. Rows and Columns read results back as
 * pipe-joined strings, so whole tables compare as arrays. One test instead asks the SQL Server
 * provider for scripts without touching any database.
 */
using System.Reflection;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Migrations.SqlServer.Tests
{
    /// <summary>
    /// Tests run one at a time because Migrate and the backfill test set process-wide environment
    /// variables that a concurrent test would overwrite.
    /// </summary>
    public class MigrationsTests : IDisposable
    {
        /// <summary>
        /// Leaves out the migrations history table, so schema comparisons cover only the
        /// application's own tables.
        /// </summary>
        private const string Tables = "SELECT name FROM sqlite_master WHERE type = 'table' AND name <> '__EFMigrationsHistory' ORDER BY name";
        /// <summary>
        /// rowid follows insertion order, so this lists migrations in the order they were applied.
        /// </summary>
        private const string History = "SELECT MigrationId FROM __EFMigrationsHistory ORDER BY rowid";
        private const string FarmTables = "SELECT name FROM sqlite_master WHERE type = 'table' AND name LIKE 'farm%'";
        /// <summary>
        /// Seed ids that the farm assertions expect to find; they are compared as lower-case text
        /// exactly as written.
        /// </summary>
        private const string Farm = "fa000000-0000-0000-0000-0000000000fa";
        private const string FlockWithHouse = "f1000000-0000-0000-0000-0000000000a1";
        private const string House = "ab000000-0000-0000-0000-0000000000ab";
        private const string MatchingFlock = "f2000000-0000-0000-0000-0000000000b2";
        private const string OtherFlock = "f3000000-0000-0000-0000-0000000000c3";
        private const string DeletedFlock = "f4000000-0000-0000-0000-0000000000d4";
        private const string FirstLocation = "1c000000-0000-0000-0000-0000000000c1";
        private const string SecondLocation = "2c000000-0000-0000-0000-0000000000c2";
        /// <summary>
        /// Settings the backfill test puts in the environment; Dispose clears each one so none
        /// carries into the next test.
        /// </summary>
        private static readonly string[] BackfillSettings = { "BACKFILL_EGG_GRADER_ENABLED", "BACKFILL_EGG_GRADER_LOCATION_IDS", "BACKFILL_EGG_GRADER_FLOCK_PREFIX" };

        /// <summary>
        /// Every migration id in application order. Ids[0] is the first, Ids[5] is
        /// InsertQualityControl, and Ids[10] comes just before the backfill at Ids[11].
        /// </summary>
        private static readonly string[] Ids =
        {
            "20250404150444_MakeTerminalTypeIdNonNullableInTerminal",
            "20250408154911_AddTerminalPrinters",
            "20250409103452_AddPrinterTerminalIdFieldsToTerminal",
            "20250411164514_AddNumCopiesToTerminal",
            "20250516031027_AddBarcodeToProduct",
            "20250521113745_InsertQualityControlIntoDocumentStatusTable",
            "20250521115026_AddQualityControlToRMDocumentTypeMappings",
            "20250703110948_CreateProductionRunStatus",
            "20250703120220_AddProductionRunStatusToProductionRun",
            "20250703143215_FixRequiredFieldsInProductionRun",
            "20250703170005_RenameProductionRunProductionToProductionRunProcutionOrder",
            "20251006154149_BackfillEggGraderVirtualLocations",
            "20251014101530_CreateSupplierProductTypeTable",
            "20251014102045_RemoveSuppliesEggsFromSupplier",
            "20251015091210_AddOperationTypeToDocumentType",
        };

        /// <summary>
        /// GetTempFileName creates a zero-length file, which SQLite opens as an empty database
        /// until the baseline script fills it.
        /// </summary>
        private readonly string database = Path.GetTempFileName();
        /// <summary>
        /// Reference copy that is never migrated, so expected schemas and rows are read from it
        /// rather than hard-coded.
        /// </summary>
        private readonly string baseline = Path.GetTempFileName();

        public MigrationsTests()
        {
            var script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "baseline.sql"));
            // Both files get the same schema and rows, so any difference after migrating comes
            // from the migrations.
            Rows(database, script);
            Rows(baseline, script);
        }

        public void Dispose()
        {
            foreach (var setting in BackfillSettings)
            {
                Environment.SetEnvironmentVariable(setting, null);
            }

            // Pooled SQLite connections keep the files open; clearing the pools lets the deletes
            // below succeed.
            SqliteConnection.ClearAllPools();
            File.Delete(database);
            File.Delete(baseline);
        }

        [Fact]
        public void ApplyingEveryMigrationDoesWhatEachSays()
        {
            Migrate();

            // The history must list every id once, in exactly this order.
            Assert.Equal(Ids, Rows(database, History));
            // Each entry holds name, SQLite type and notnull flag, so "NumCopies INTEGER 1" means
            // a non-null integer column.
            Assert.Equal(new[] { "LabelPrinterTerminalId INTEGER 0", "Name TEXT 1", "NumCopies INTEGER 1", "ReportPrinterTerminalId INTEGER 0", "TerminalId INTEGER 1", "TerminalTypeId INTEGER 1" }, Columns(database, "Terminals"));
            Assert.Equal(new[] { "1|0|1", "2|2|1" }, Rows(database, "SELECT TerminalId, TerminalTypeId, NumCopies FROM Terminals"));
            Assert.Equal(new[] { "PrinterName TEXT 1", "TerminalId INTEGER 1", "TerminalPrinterId INTEGER 1" }, Columns(database, "TerminalPrinters"));
            Assert.Equal(new[] { "TerminalId|Terminals|TerminalId|CASCADE" }, Rows(database, "SELECT \"from\", \"table\", \"to\", on_delete FROM pragma_foreign_key_list('TerminalPrinters')"));
            Assert.Contains("Barcode TEXT 0", Columns(database, "Products"));
            Assert.Equal(new[] { "1|Draft", "2|Submitted", "3|Approved", "4|Quality Control" }, Rows(database, "SELECT * FROM DocumentStatuses"));
            Assert.Equal(new[] { "1|1|Gate Inward|0|1", "2|1|FG Returnable|0|1", "3|1|FG Non-Returnable|0|1" }, Rows(database, "SELECT RMDocumentTypeMappingId, DocumentTypeId, InwardType, IsAccountingMandatory, Sequence FROM RMDocumentTypeMappings WHERE RMDocumentTypeMappingId < 4"));
            // Range(1, 3) yields 1 to 3 and Range(13, 14) yields 13 to 26, so ids 4 to 12 must be
            // absent and nothing past 26 may exist.
            Assert.Equal(Enumerable.Range(1, 3).Concat(Enumerable.Range(13, 14)).Select(id => id.ToString()), Rows(database, "SELECT RMDocumentTypeMappingId FROM RMDocumentTypeMappings ORDER BY 1"));
            Assert.Equal(new[] { "1|Planned", "2|In Progress", "3|Completed" }, Rows(database, "SELECT * FROM ProductionRunStatuses"));
            Assert.Equal(new[] { "ProductId INTEGER 1", "ProductionRunId INTEGER 1", "ProductionRunStatusId INTEGER 1", "RunNumber TEXT 1" }, Columns(database, "ProductionRuns"));
            // A NULL reads back as DBNull, which string.Join writes as empty text; that is why
            // "1|0|1|" ends with a bar.
            Assert.Equal(new[] { "1|0|1|", "2|1|1|PR-0002" }, Rows(database, "SELECT ProductionRunId, ProductId, ProductionRunStatusId, RunNumber FROM ProductionRuns"));
            Assert.Equal(new[] { "ProductionRunStatusId|ProductionRunStatuses|Id|CASCADE" }, Rows(database, "SELECT \"from\", \"table\", \"to\", on_delete FROM pragma_foreign_key_list('ProductionRuns')"));
            Assert.Equal(new[] { "1|2" }, Rows(database, "SELECT * FROM ProductionRunProcutionOrders"));
            Assert.Equal(new[] { "1|Eggs", "2|Feed" }, Rows(database, "SELECT * FROM SupplierProductTypes"));
            Assert.Equal(new[] { "Name TEXT 1", "SupplierId INTEGER 1" }, Columns(database, "Suppliers"));
            Assert.Equal(new[] { "1|Invoice|0", "2|Delivery Note|0" }, Rows(database, "SELECT * FROM document_i_document_type"));
            // No backfill variable is set here, so every farm table in the baseline must come out
            // row-for-row unchanged.
            foreach (var table in Rows(baseline, FarmTables))
            {
                AssertRowsAsInBaseline(table);
            }
        }

        [Fact]
        public void MigratingDownToTheFirstRestoresTheBaseline()
        {
            Migrate();
            // Migrating to the first id reverts every later migration but keeps that one applied.
            Migrate(Ids[0]);

            Assert.Equal(Ids[..1], Rows(database, History));
            Assert.Equal(Rows(baseline, Tables), Rows(database, Tables));
            foreach (var table in Rows(baseline, Tables))
            {
                // The baseline has TerminalTypeId nullable. Because the first migration stays
                // applied, only that column is expected NOT NULL, and every other column must
                // match exactly.
                var expected = Columns(baseline, table).Select(column => column == "TerminalTypeId INTEGER 0" ? "TerminalTypeId INTEGER 1" : column);
                Assert.Equal(expected, Columns(database, table));
            }

            AssertRowsAsInBaseline("DocumentStatuses");
            AssertRowsAsInBaseline("RMDocumentTypeMappings");
        }

        [Fact]
        public void ExistingStatusFourStopsAtInsertQualityControl()
        {
            // Takes status id 4 before migrating, so inserting Quality Control under that id hits
            // the primary key.
            Rows(database, "INSERT INTO DocumentStatuses VALUES ($0, $1)", 4, "On Hold");

            // Migrate calls the entry point by reflection, so the migration's exception arrives
            // wrapped in TargetInvocationException.
            var error = Assert.Throws<TargetInvocationException>(() => Migrate());

            Assert.Contains("UNIQUE constraint failed: DocumentStatuses.Id", error.InnerException!.Message);
            // The first five migrations stay recorded and the failing sixth does not, so history
            // stops at the last migration that succeeded.
            Assert.Equal(Ids[..5], Rows(database, History));
        }

        [Fact]
        public void SqlServerScriptsHoldEachKindOfStatement()
        {
            // Script generation needs only the provider, so this connection string is never
            // opened.
            using var context = new AppDbContext(new DbContextOptionsBuilder<AppDbContext>().UseSqlServer("Server=localhost;Database=App").Options);
            var migrator = context.GetService<IMigrator>();

            // With no arguments the script runs from an empty database to the last migration. The
            // second call scripts the revert of Ids[0] down to an empty database.
            var up = migrator.GenerateScript();
            var down = migrator.GenerateScript(Ids[0], Migration.InitialDatabase);

            Assert.Contains("ALTER TABLE [Terminals] ALTER COLUMN [TerminalTypeId] int NOT NULL;", up);
            Assert.Contains("ALTER TABLE [Terminals] ADD [NumCopies] int NOT NULL DEFAULT 1;", up);
            Assert.Contains("ALTER TABLE [Suppliers] DROP COLUMN [SuppliesEggs];", up);
            Assert.Contains("EXEC sp_rename N'[ProductionRunProductions]', N'ProductionRunProcutionOrders';", up);
            Assert.Contains("VALUES (4, N'Quality Control')", up);
            Assert.Contains("[TerminalPrinterId] int NOT NULL IDENTITY,", up);
            Assert.Contains("[Id] int NOT NULL IDENTITY,", up);
            Assert.DoesNotContain("farm_", up);
            Assert.DoesNotContain("SELECT 1;", up);
            Assert.Contains("ALTER TABLE [Terminals] ALTER COLUMN [TerminalTypeId] int NULL;", down);
        }

        [Fact]
        public void BackfillMaterializesOnlyMatchingFlocksWithoutHousesAndOnlyOnce()
        {
            // Matched to BackfillSettings by index: enables the backfill, gives two location ids
            // in one comma-and-space separated value, and sets the prefix setting to B1.
            var settings = new[] { "true", $"{FirstLocation}, {SecondLocation}", "B1" };
            for (var i = 0; i < settings.Length; i++)
            {
                Environment.SetEnvironmentVariable(BackfillSettings[i], settings[i]);
            }

            Migrate();
            AssertBackfilled();

            // Rolling back to Ids[10] removes the backfill and every later migration from the
            // history, so the next Migrate applies it again. The same assertions then show the
            // rerun adds no duplicate rows.
            Migrate(Ids[10]);
            Migrate();
            AssertBackfilled();
        }

        private void AssertBackfilled()
        {
            // Only MatchingFlock's second column becomes 1. ORDER BY 1 sorts the lower-case id
            // text, which puts the flocks in the listed order.
            Assert.Equal(new[] { $"{FlockWithHouse}|0", $"{MatchingFlock}|1", $"{OtherFlock}|0", $"{DeletedFlock}|0" }, Rows(database, "SELECT * FROM farm_flocks ORDER BY 1"));
            // FlockWithHouse keeps its existing active house, MatchingFlock gains one inactive row
            // per configured location, and OtherFlock and DeletedFlock gain none.
            Assert.Equal(
                new[] { $"{FlockWithHouse}|{House}|1", $"{MatchingFlock}|{FirstLocation}|0", $"{MatchingFlock}|{SecondLocation}|0" },
                Rows(database, "SELECT farm_flock_id, farm_house_id, is_active FROM farm_farm_flock_house ORDER BY 1, 2"));
            // Every flock-house pair, the configured locations included, has one undeleted virtual
            // location under Farm.
            Assert.Equal(
                new[] { $"{FlockWithHouse}|{House}", $"{MatchingFlock}|{FirstLocation}", $"{MatchingFlock}|{SecondLocation}" },
                Rows(database, "SELECT farm_flock_id, farm_flock_house_id FROM farm_virtual_location WHERE farm_id = $0 AND is_deleted = 0 ORDER BY 1, 2", Farm));
        }

        /// <summary>
        /// Neither query has an ORDER BY, so rows are compared in the order SQLite returns them
        /// from each file.
        /// </summary>
        private void AssertRowsAsInBaseline(string table)
            => Assert.Equal(Rows(baseline, $"SELECT * FROM {table}"), Rows(database, $"SELECT * FROM {table}"));

        /// <summary>
        /// Points the program at this test's database file and runs its top-level statements with
        /// args. Empty args migrate to the latest, and one id migrates to that id.
        /// </summary>
        private void Migrate(params string[] args)
        {
            Environment.SetEnvironmentVariable("DB_PROVIDER", "Sqlite");
            Environment.SetEnvironmentVariable("DB_CONNECTION", "Data Source=" + database);
            typeof(AppDbContext).Assembly.EntryPoint!.Invoke(null, new object[] { args });
        }

        /// <summary>
        /// Each column becomes "name type notnull", sorted by name, so the result does not depend
        /// on column order in the table.
        /// </summary>
        private static string[] Columns(string file, string table)
            => Rows(file, "SELECT name || ' ' || type || ' ' || \"notnull\" FROM pragma_table_info($0) ORDER BY name", table);

        /// <summary>
        /// Binds values positionally as $0, $1 and so on, and returns every row of every statement
        /// as its values joined with "|".
        /// </summary>
        private static string[] Rows(string file, string sql, params object[] values)
        {
            using var connection = new SqliteConnection("Data Source=" + file);
            connection.Open();
            using var command = new SqliteCommand(sql, connection);
            for (var i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("$" + i, values[i]);
            }

            using var reader = command.ExecuteReader();
            var rows = new List<string>();
            // Looping on NextResult makes every statement of a multi-statement script run, not
            // only those up to the first result set.
            do
            {
                while (reader.Read())
                {
                    rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
                }
            }
            while (reader.NextResult());
            return rows.ToArray();
        }
    }
}

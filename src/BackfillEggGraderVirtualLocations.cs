/*
 * Adds missing flock-to-location link rows on SQLite only, when environment variables turn it on,
 * and records each location as a virtual location. Up reads its settings once, walks non-deleted
 * flocks in id order, and first writes virtual-location rows for each flock's existing houses. For
 * a flock with no houses that passes the optional name-prefix filter, it builds one link insert
 * per configured location id. The first link for that flock also sets have_eggs. The link inserts
 * are collected and handed to migrationBuilder.Sql once at the end, while virtual-location rows
 * are written through the query connection as the loop runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using SqlKata.Execution;

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251006154149_BackfillEggGraderVirtualLocations")]
public class BackfillEggGraderVirtualLocations : Migration
{
    public BackfillEggGraderVirtualLocations()
    {
    }

    // SQLite-only backfill. Intentionally no-ops on SQL Server.
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Other providers return without registering any migration operation.
        if (!string.Equals(migrationBuilder.ActiveProvider, "Microsoft.EntityFrameworkCore.Sqlite", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        var arguments = new BackfillEggGraderArguments();
        if (!arguments.Enabled)
        {
            // A disabled run still registers a do-nothing statement, unlike the non-SQLite path,
            // which registers nothing.
            migrationBuilder.Sql("SELECT 1;");
            return;
        }

        var sqlStatements = new List<string>();
        using var connection = migrationBuilder.CreateKataSqliteConnection();
        var flocks = connection
            .Query("farm_flock")
            .Where("is_deleted", false)
            .Select("id", "farm_id", "flock_name");

        // Ordering by id keeps processing and statement order the same from run to run.
        foreach (var flock in flocks.OrderBy("id").Get())
        {
            // A row value may arrive as a Guid or as a string; strings are parsed, so a null or
            // malformed id throws and aborts Up.
            var flockId = flock.id is Guid id ? id : Guid.Parse((string)flock.id);
            var farmId = flock.farm_id is Guid farmGuid ? farmGuid : Guid.Parse((string)flock.farm_id);
            // A non-string name, including null, becomes null, and a null name fails any prefix
            // filter.
            var flockName = flock.flock_name is string name ? name : null;

            var houses = connection
                .Query("farm_farm_flock_house")
                .Where("is_deleted", false)
                .Where("farm_flock_id", flockId)
                .Select("farm_flock_house_id", "farm_house_id")
                .Get()
                .ToArray();

            // This runs before the materialize check, so skipped flocks still get virtual-location
            // rows for their existing houses.
            EnsureVirtualLocationAvailable(connection, farmId, flockId, houses);

            if (!ShouldMaterialize(houses.Length, arguments.FlockPrefix, flockName))
            {
                string skipReason;
                // Any existing house means already-materialized; otherwise a failed prefix check
                // means prefix-mismatch.
                if (houses.Length != 0)
                    skipReason = "already-materialized";
                else if (arguments.HasPrefixFilter)
                    skipReason = "prefix-mismatch";
                else
                    skipReason = "no-virtual-row";

                LogInformation(
                    $"Skipping flock {flockId}: {skipReason}. flock_name='{flockName ?? ""}', houseCount={houses.Length}",
                    allowInSilent: false,
                    alwaysDiagnostic: arguments.Debug);
                continue;
            }

            var reservedValues = houses
                .Select(row => row.farm_house_id is Guid id ? id : Guid.Parse((string)row.farm_house_id))
                .ToHashSet();

            // Only the first generated link per flock carries the have_eggs update: for ids A then
            // B, A yields insert plus update and B yields insert only.
            var isFirst = true;
            // A location id listed twice yields two inserts, but the second one's NOT EXISTS finds
            // the row the first created.
            foreach (var locationId in arguments.LocationIds)
            {
                if (reservedValues.Contains(locationId))
                {
                    LogInformation(
                        $"Skipping virtual location {locationId} for flock {flockId} – row already exists.",
                        alwaysDiagnostic: arguments.Debug);
                    continue;
                }

                var farmFarmFlockHouseId = Guid.NewGuid();
                sqlStatements.AddRange(BuildInsertStatements(farmFarmFlockHouseId, flockId, locationId, isFirst));
                isFirst = false;
                // This writes at once, while the link row is only created when the collected SQL
                // runs.
                TryRecordVirtualLocation(connection, farmId, flockId, locationId);
            }
        }

        // An empty list still registers a SELECT 1 statement.
        var sql = sqlStatements.Count == 0
            ? "SELECT 1;"
            : string.Join(Environment.NewLine, sqlStatements);

        LogInformation($"Executing statement count={sqlStatements.Count}");
        migrationBuilder.Sql(sql);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // no-op
    }

    /// <summary>
    /// Loads every non-deleted farm_flock_house_id from farm_virtual_location into a set, once per
    /// call, then inserts a row for each house whose farm_house_id is not yet there. It stores that
    /// id in the farm_flock_house_id column. HashSet.Add both tests and records the id, so a house
    /// repeated in the list is inserted once.
    /// </summary>
    private static void EnsureVirtualLocationAvailable(QueryFactory connection, dynamic farmId, dynamic flockId, IEnumerable<dynamic> houses)
    {
        var cache = connection
            .Query("farm_virtual_location")
            .Where("is_deleted", false)
            .Select("farm_flock_house_id")
            .Get()
            .Select(r => r.farm_flock_house_id is Guid id ? id : Guid.Parse((string)r.farm_flock_house_id))
            .ToHashSet();

        foreach (var house in houses)
        {
            var houseId = house.farm_house_id is Guid id ? id : Guid.Parse((string)house.farm_house_id);
            if (!cache.Add(houseId))
            {
                continue;
            }

            connection.Query("farm_virtual_location").Insert(new
            {
                entity_id = Guid.NewGuid(),
                farm_id = farmId,
                farm_flock_id = flockId,
                farm_flock_house_id = houseId,
                is_deleted = false
            });
        }
    }

    /// <summary>
    /// Blocks on ExistsAsync for a non-deleted row with this location id. It inserts a row and
    /// returns true only when none exists.
    /// </summary>
    private static bool TryRecordVirtualLocation(QueryFactory connection, dynamic farmId, dynamic flockId, Guid locationId)
    {
        var exists = connection
            .Query("farm_virtual_location")
            .Where("farm_flock_house_id", locationId)
            .Where("is_deleted", false)
            .ExistsAsync()
            .GetAwaiter()
            .GetResult();

        if (exists)
        {
            return false;
        }

        connection.Query("farm_virtual_location").Insert(new
        {
            entity_id = Guid.NewGuid(),
            farm_id = farmId,
            farm_flock_id = flockId,
            farm_flock_house_id = locationId,
            is_deleted = false
        });

        return true;
    }

    /// <summary>
    /// Returns true only for a flock with no houses that passes the optional prefix filter.
    /// Examples: 2 houses gives false; prefix "EG" with name "eg-north" gives true, since case is
    /// ignored; a set prefix with a null name gives false; no prefix with zero houses gives true.
    /// </summary>
    private static bool ShouldMaterialize(int houseCount, string? prefix, string? flockName)
    {
        if (houseCount != 0)
        {
            return false;
        }

        if (!string.IsNullOrWhiteSpace(prefix))
        {
            if (string.IsNullOrWhiteSpace(flockName))
            {
                return false;
            }

            return flockName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }

        return true;
    }

    /// <summary>
    /// A lazy iterator that quotes the Guids as text. The new link gets CURRENT_TIMESTAMP and
    /// zeroed population and space figures, and is marked inactive and not deleted.
    /// </summary>
    private static IEnumerable<string> BuildInsertStatements(Guid farmFarmFlockHouseId, Guid flockId, Guid locationId, bool isFirst)
    {
        if (isFirst)
        {
            yield return
                $"INSERT OR IGNORE INTO farm_farm_flock_house (farm_flock_house_id, farm_flock_id, farm_house_id, floor_space_m2, min_population, max_population, birds_per_meter2, biosecurity_level, gas_exchange_method, creation_time, is_active, is_deleted) SELECT '{farmFarmFlockHouseId}', '{flockId}', '{locationId}', NULL, 0, 0, 0, 0, 0, CURRENT_TIMESTAMP, 0, 0 WHERE NOT EXISTS (SELECT 1 FROM farm_farm_flock_house WHERE farm_farm_flock_house.farm_flock_id = '{flockId}' AND farm_farm_flock_house.farm_house_id = '{locationId}');";
            yield return "UPDATE farm_flocks SET have_eggs = 1 WHERE entity_id = '" + flockId + "';";
            yield break;
        }

        yield return
            $"INSERT OR IGNORE INTO farm_farm_flock_house (farm_flock_house_id, farm_flock_id, farm_house_id, floor_space_m2, min_population, max_population, birds_per_meter2, biosecurity_level, gas_exchange_method, creation_time, is_active, is_deleted) SELECT '{farmFarmFlockHouseId}', '{flockId}', '{locationId}', NULL, 0, 0, 0, 0, 0, CURRENT_TIMESTAMP, 0, 0 WHERE NOT EXISTS (SELECT 1 FROM farm_farm_flock_house WHERE farm_farm_flock_house.farm_flock_id = '{flockId}' AND farm_farm_flock_house.farm_house_id = '{locationId}');";
    }

    /// <summary>
    /// Every message goes to standard error; the two optional flags do not change the output.
    /// </summary>
    private static void LogInformation(string message, bool? allowInSilent = null, bool alwaysDiagnostic = false)
        => Console.Error.WriteLine(message);

    /// <summary>
    /// Reads the environment variables once, when the instance is constructed.
    /// </summary>
    private sealed class BackfillEggGraderArguments
    {
        public BackfillEggGraderArguments()
        {
            // Splits on commas, trims entries and drops empty ones, so " a , ,b" gives two ids; a
            // malformed entry makes Guid.Parse throw. If the variable is missing, the list is
            // empty.
            LocationIds = Environment.GetEnvironmentVariable("BACKFILL_EGG_GRADER_LOCATION_IDS")?
                .Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)
                .Select(Guid.Parse)
                .ToArray() ?? Array.Empty<Guid>();
            // True only when the value parses as boolean true; a missing or unparsable value
            // leaves it false.
            Enabled = bool.TryParse(Environment.GetEnvironmentVariable("BACKFILL_EGG_GRADER_ENABLED"), out var enabled) && enabled;
            FlockPrefix = Environment.GetEnvironmentVariable("BACKFILL_EGG_GRADER_FLOCK_PREFIX");
            Debug = bool.TryParse(Environment.GetEnvironmentVariable("BACKFILL_EGG_GRADER_DEBUG"), out var debug) && debug;
        }

        public bool Enabled { get; init; }

        public Guid[] LocationIds { get; init; }

        public string? FlockPrefix { get; init; }

        public bool Debug { get; init; }

        /// <summary>
        /// A whitespace-only prefix counts as no filter, the same test ShouldMaterialize applies.
        /// </summary>
        public bool HasPrefixFilter => !string.IsNullOrWhiteSpace(FlockPrefix);
    }
}

/*
 * Gives the tests one PostgreSQL instance and thin wrappers around TangramLib's Sql. Start runs
 * the start script at most once, behind a Lazy, and then points Db at Config. CreateSchema calls
 * Ensure itself and rebuilds a schema from the DDL file. Execute, Row, Rows and Insert open a new
 * Sql for each call and do not call Ensure, so they rely on CreateSchema or Ensure having run
 * earlier in the process.
 */
using System.Diagnostics;
using TangramLib.core;
using TangramLib.db;

namespace Tangram.Tests;

/// <summary>
/// Starts PostgreSQL through stubs/postgres/start.sh once per run and points TangramLib at it.
/// Schemas of their own keep the test classes apart.
/// </summary>
public static class Database
{
    public static readonly string Root = FindRoot();
    public static readonly DbConfig Config = new() { Url = "localhost:5432/tangram", Username = "tangram", Password = "tangram" };
    /// <summary>
    /// With the default thread-safety mode, Lazy runs Start once even under concurrent callers, and
    /// it caches an exception thrown by Start, so every later Ensure rethrows it instead of
    /// retrying.
    /// </summary>
    private static readonly Lazy<bool> Started = new(Start);

    public static void Ensure() => _ = Started.Value;

    private static bool Start()
    {
        var start = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "stubs", "postgres", "start.sh"))
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        })!;
        // Stdout is read to the end before stderr, and both are kept only for the failure message
        // below.
        var output = start.StandardOutput.ReadToEnd() + start.StandardError.ReadToEnd();
        start.WaitForExit();
        // A failing script stops here, before Db.Initialize, so the library is never pointed at a
        // database that did not start.
        if (start.ExitCode != 0) throw new Exception("start.sh failed: " + output);
        Db.Initialize(Config);
        return true;
    }

    /// <summary>
    /// A fresh schema with the tables of db/schema.sql.
    /// </summary>
    public static async Task CreateSchema(string schema)
    {
        Ensure();
        using (var sql = new Sql())
        {
            // CASCADE drops the tables left by an earlier run along with the schema, so each run
            // starts from empty tables.
            await sql.ExecuteAsync($"DROP SCHEMA IF EXISTS {schema} CASCADE");
            await sql.ExecuteAsync($"CREATE SCHEMA {schema}");
        }
        using var inSchema = new Sql(schema);
        // Whole lines starting with "--" are dropped before the split on ';'. A semicolon in a
        // comment line therefore cannot cut a statement, but a semicolon inside a string literal
        // still would.
        var ddl = string.Join("\n", File.ReadAllLines(Path.Combine(Root, "TangramLib", "db", "schema.sql"))
            .Where(l => !l.TrimStart().StartsWith("--")));
        // Statements run one by one in the new schema, in file order, so a table must be defined
        // before anything that refers to it.
        foreach (var statement in ddl.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0))
            await inSchema.ExecuteAsync(statement);
    }

    public static async Task Execute(string? schema, string statement, Map? data = null)
    {
        using var sql = new Sql(schema);
        await sql.ExecuteAsync(statement, data);
    }

    public static async Task<Map> Row(string? schema, string query, Map? data = null)
    {
        using var sql = new Sql(schema);
        // The ! only silences the nullable warning. When no row matches, the caller gets null
        // anyway.
        return (await sql.ReadRowAsync(query, data))!;
    }

    public static async Task<List<Map>> Rows(string? schema, string query, Map? data = null)
    {
        using var sql = new Sql(schema);
        return await sql.ReadRowsAsync(query, data);
    }

    public static async Task Insert<T>(string? schema, params T[] rows)
    {
        using var sql = new Sql(schema);
        foreach (var row in rows) await sql.InsertAsync(row);
    }

    private static string FindRoot()
    {
        var dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Tangram.sln"))) dir = Path.GetDirectoryName(dir)!;
        return dir;
    }
}

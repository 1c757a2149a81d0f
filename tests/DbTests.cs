/*
 * xUnit builds a new instance for each test, so InitializeAsync rebuilds t_db with three C_FIN
 * rows before every test, and DisposeAsync then removes only the rows that test put into the
 * default schema under its random key. The tests cover lookups by id, filtered reads, single
 * values, insert and update stamping, diacritic-insensitive filters, the file cache, configuration
 * from an ini file and login checks. Tests never run in parallel (parallelization is off for the
 * whole assembly), which the static Db configuration and the console capture need.
 */
using TangramLib.authentication;
using TangramLib.core;
using TangramLib.db;
using TangramLib.dbmodel;
using TangramLib.Files.FrsCache;

namespace Tangram.Tests;

/// <summary>
/// TangramLib's data access through the Oracle stand-in against the started PostgreSQL. Sql runs
/// in schema t_db; Cmd and AuthService use the default schema, with keys of their own.
/// </summary>
public class DbTests : IAsyncLifetime
{
    private const string Schema = "t_db";
    /// <summary>
    /// A key such as "T417". Rows in the default schema use it or it plus one letter, so cleanup
    /// can find them.
    /// </summary>
    private readonly string _key = "T" + Random.Shared.Next(100, 999);

    public async Task InitializeAsync()
    {
        await Database.CreateSchema(Schema);
        await Database.Insert(Schema,
            new C_FIN { xx = "PEUR", nazov = "Bežný účet EUR", bankiban = "SK3112000000198742637541" },
            new C_FIN { xx = "PUSD", nazov = "Bežný účet USD" },
            new C_FIN { xx = "POKL", nazov = "Pokladňa" });
    }

    public async Task DisposeAsync()
    {
        await Database.Execute(null, "DELETE FROM C_FIN WHERE xx=:xx", new Map { { "xx", _key } });
        await Database.Execute(null, "DELETE FROM C_ZAM WHERE xx=:xx", new Map { { "xx", _key } });
        // In LIKE, "_" matches exactly one character, so "T417_" covers the rows T417A, T417B and
        // T417C that the search test adds.
        await Database.Execute(null, "DELETE FROM FIRMY WHERE xx like :xx", new Map { { "xx", _key + "_" } });
    }

    [Fact]
    public async Task FindByIdAsyncFindsOrMisses()
    {
        using var sql = new Sql(Schema);
        // The generic overload returns the entity or null. The overload that fills an existing
        // instance returns true or false.
        Assert.Equal("Bežný účet EUR", (await sql.FindByIdAsync<C_FIN>("PEUR"))!.nazov);
        Assert.Null(await sql.FindByIdAsync<C_FIN>("PXXX"));
        var fin = new C_FIN();
        Assert.True(await sql.FindByIdAsync(fin, "PUSD"));
        Assert.Equal("Bežný účet USD", fin.nazov);
        Assert.False(await sql.FindByIdAsync(new C_FIN(), "PXXX"));

        // Cmd reads the default schema, so this row goes there rather than into t_db.
        await Database.Insert(null, new C_FIN { xx = _key, nazov = "Cmd účet" });
        Assert.Equal("Cmd účet", (await Cmd.FindByIdAsync<C_FIN>(_key)).nazov);
        Assert.Null(await Cmd.FindByIdAsync<C_FIN>(_key + "X"));
        Assert.False(await Cmd.FindByIdAsync(new C_FIN(), _key + "X"));
    }

    [Fact]
    public async Task ReadTableFiltersAndOrders()
    {
        using var sql = new Sql(Schema);
        // The first argument is a raw SQL condition and the second an ORDER BY clause. With
        // neither given, the test expects the rows in key order.
        Assert.Equal(["PUSD", "PEUR"], (await sql.ReadTable<C_FIN>("nazov like 'Bež%'", "xx desc")).Select(f => f.xx));
        Assert.Equal(["PEUR", "POKL", "PUSD"], (await sql.ReadTable<C_FIN>()).Select(f => f.xx));
    }

    [Fact]
    public async Task SingleValuesIncludingNull()
    {
        using var sql = new Sql(Schema);
        var key = new Map { { "xx", "PEUR" } };
        Assert.Equal("SK3112000000198742637541", await sql.FindStringAsync("SELECT bankiban FROM C_FIN WHERE xx=:xx", key));
        // bankswift was never set for PEUR, and FindStringAsync is expected to give "" for that
        // null. FindLongAsync and FindDateAsync give null instead.
        Assert.Equal("", await sql.FindStringAsync("SELECT bankswift FROM C_FIN WHERE xx=:xx", key));
        Assert.Equal(3, await sql.FindLongAsync("SELECT count(*) FROM C_FIN"));
        Assert.Equal([3L], await sql.ReadRowsAsync<long>("SELECT count(*) FROM C_FIN"));
        Assert.Null(await sql.FindLongAsync("SELECT max(xc) FROM C_FIN"));
        Assert.Null(await sql.FindDateAsync("SELECT max(d_zauct) FROM FAV"));

        await Database.Insert(Schema, new FAV { xx = "F1", d_zauct = new DateOnly(2026, 11, 30) });
        Assert.Equal(new DateOnly(2026, 11, 30), await sql.FindDateAsync("SELECT max(d_zauct) FROM FAV"));
        // Cmd has no schema of its own here, so its queries name t_db explicitly.
        Assert.Equal(new DateOnly(2026, 11, 30), await Cmd.FindDateAsync("SELECT max(d_zauct) FROM " + Schema + ".FAV"));
        Assert.Equal(3, await Cmd.FindLongAsync("SELECT count(*) FROM " + Schema + ".C_FIN"));
    }

    [Fact]
    public async Task InsertNormalizesThenUpdateStampsTheRow()
    {
        using var sql = new Sql(Schema);
        // The 2500-character log is expected back at 2000 characters, and an insert leaves the
        // update stamp xuo empty.
        await sql.InsertAsync(new FAPIMPORT { xx = "DOC1", agent = "FILE", log = new string('x', 2500) });
        Assert.Equal(2000, await sql.FindLongAsync("SELECT length(log) FROM FAPIMPORT WHERE xx='DOC1'"));
        Assert.Null((await sql.ReadRowAsync("SELECT xuo FROM FAPIMPORT WHERE xx='DOC1'"))!["xuo"]);

        var data = new Map { { "xh", "ERROR" } };
        // Arguments are table, key column, key value and changed columns. It returns the number of
        // rows changed, and it is expected to stamp xuo and xio with the login of Database.Config
        // and xud with the current time.
        Assert.Equal(1, await sql.UpdateAsync("FAPIMPORT", "xx", "DOC1", data));

        var row = (await sql.ReadRowAsync("SELECT xh, xuo, xud, xio FROM FAPIMPORT WHERE xx='DOC1'"))!;
        Assert.Equal("ERROR", row["xh"]);
        Assert.Equal("tangram", row["xuo"]);
        Assert.Equal("tangram", row["xio"]);
        // Five minutes either way allows for the database clock and the test clock differing.
        Assert.InRange((DateTime)row["xud"], DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
    }

    [Fact]
    public async Task QuickAndSearchIgnoreCaseAndDiacritics()
    {
        await Database.Insert(null,
            new FIRMY { xx = _key + "A", nazov1 = "Pekáreň Žilina", mesto = "Martin" },
            new FIRMY { xx = _key + "B", nazov1 = "Tlačiareň", mesto = "Žilina" },
            new FIRMY { xx = _key + "C", nazov1 = "Mäsovýroba", mesto = "Nitra" });
        var own = "xx like '" + _key + "_'";

        // Quick checks only nazov1, so "zilina" matches "Pekáreň Žilina" regardless of case and
        // accents. Search also checks mesto, which adds B through its town, and C matches neither.
        var quick = await Cmd.ReadTable<FIRMY>(new Filter().Add(own).Quick("nazov1", "zilina").GetFilter(), "xx");
        var search = await Cmd.ReadTable<FIRMY>(new Filter().Add(own).Search(["nazov1", "mesto"], "zilina").GetFilter(), "xx");

        Assert.Equal([_key + "A"], quick.Select(f => f.xx));
        Assert.Equal([_key + "A", _key + "B"], search.Select(f => f.xx));
    }

    [Fact]
    public async Task ReadToCacheThenReadPage()
    {
        // CacheCore.Directory is static. Pointing it at a new temporary folder keeps cache files
        // from earlier runs out of the test.
        CacheCore.Directory = Directory.CreateTempSubdirectory("tangram-cache").FullName;
        using var sql = new Sql(Schema);

        Assert.Equal(3, await sql.ReadToCacheAsync<C_FIN>("FIN", "SELECT * FROM C_FIN ORDER BY xx"));

        // The cached rows are PEUR, POKL, PUSD. Reading from position 1 with room for 5 rows
        // yields the remaining two, POKL and PUSD.
        var page = CacheReader.ReadPage<C_FIN>("FIN", 1, 5);
        Assert.Equal(["POKL", "PUSD"], page.Select(f => f.xx));
        Assert.Equal("Pokladňa", page[0].nazov);

        // The cache files are held open for reading by another handle here, and ReadPage is
        // expected to still read them.
        using (File.Open(CacheCore.FilenameIdx("FIN"), FileMode.Open, FileAccess.Read, FileShare.Read))
        using (File.Open(CacheCore.FilenameDat("FIN"), FileMode.Open, FileAccess.Read, FileShare.Read))
            Assert.Equal(2, CacheReader.ReadPage<C_FIN>("FIN", 1, 5).Count);
    }

    [Fact]
    public async Task InitializeFromIniFile()
    {
        // The ini file sets schema t_db, so while it is active Cmd finds POKL without a schema
        // prefix. The "#" line checks that comments are skipped.
        var ini = Path.GetTempFileName();
        File.WriteAllLines(ini, ["# databáza", "datasource.url=localhost:5432/tangram", "datasource.username=tangram",
            "datasource.password=tangram", "datasource.schema=" + Schema, "datasource.poolsize=3"]);
        try
        {
            Db.Initialize(ini);
            Assert.Equal("Pokladňa", (await Cmd.FindByIdAsync<C_FIN>("POKL")).nazov);
        }
        finally
        {
            // Restoring the shared configuration in finally keeps a failed assertion from leaving
            // later tests on t_db. Back on the default schema, POKL is not found.
            Db.Initialize(Database.Config);
        }
        Assert.Null(await Cmd.FindByIdAsync<C_FIN>("POKL"));
    }

    [Fact]
    public async Task AuthenticateChecksLoginAndPassword()
    {
        await Database.Insert(null, new C_ZAM { xx = _key, login = "user" + _key, psw = "tajné", nazov = "Ján Novák", active = true });

        // Each flag starts at the opposite of its expected value, so the assertions fail unless
        // Authenticate really assigned it.
        bool ok = false, wrong = true, unknown = true;
        var output = ConsoleCapture.Run(() =>
        {
            ok = AuthService.Authenticate("user" + _key, "tajné");
            wrong = AuthService.Authenticate("user" + _key, "zlé");
            unknown = AuthService.Authenticate("nikto" + _key, "tajné");
        });

        Assert.True(ok);
        Assert.False(wrong);
        Assert.False(unknown);
        Assert.Contains($"User found id={_key} name=Ján Novák active=True", output);
        Assert.Contains("Invalid password", output);
        Assert.Contains("User not found", output);
    }
}

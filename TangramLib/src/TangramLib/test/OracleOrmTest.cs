/*
 * Database smoke test. Run awaits ReadTable, which prints code and name for every C_FIN row, and
 * then ReadSingleValue, which runs three scalar queries through Cmd and prints the results.
 * OrmTestDao is a row type with public fields and a readable ToString.
 */
using TangramLib.core;
using TangramLib.db;
using TangramLib.dbmodel;

namespace TangramLib.test;

internal static class OracleOrmTest
{
    public static async Task Run()
    {
        Console.WriteLine();
        Console.WriteLine("Database ORM test");
        // The calls are awaited in turn, so ReadSingleValue starts only after ReadTable has
        // finished.
        await ReadTable();
        await ReadSingleValue();
    }

    private static async Task ReadTable()
    {
        var data = await Cmd.ReadTable<C_FIN>();
        foreach (var i in data)
        {
            Console.WriteLine(i.xx + " " + i.nazov);
        }
    }

    private static async Task ReadSingleRow()
    {
        // Either lookup may come back null, which is printed as NOT FOUND.
        var data1 = await Cmd.FindByIdAsync<C_FIN>("PEUR");
        var data2 = await Cmd.FindByIdAsync<C_FIN>("PXXX");
        Console.WriteLine("PEUR = " + (data1 != null ? data1.nazov : "NOT FOUND"));
        Console.WriteLine("PXXX = " + (data2 != null ? data2.nazov : "NOT FOUND"));
    }

    private static async Task ReadSingleValue()
    {
        var count = await Cmd.FindLongAsync("SELECT count(*) FROM TNGVAR");
        var maxCode = await Cmd.FindStringAsync("SELECT max(xx) FROM TOVARY");
        // The max(xid) value is narrowed to a date through Values.ToDateOnlyOrNull.
        var maxTimeStamp = Values.ToDateOnlyOrNull(await Cmd.FindSingleAsync("SELECT max(xid) FROM TOVARY"));
        Console.WriteLine($"count = {count}, text = {maxCode}, date = {maxTimeStamp}");
    }
}

/// <summary>
/// Every field type here is one that CacheReader and CacheWriter handle.
/// </summary>
internal class OrmTestDao
{
    public DateOnly? datum;
    public string? kod, druhdok;
    public int? cdok;
    public DateTime? xd;
    public int? rowcount;
    public decimal? sumauc;
    public string? sklad;
    public bool active;

    public override string ToString()
    {
        return $"Datum={datum} Doklad={kod}/{druhdok}/{cdok} Timestamp={xd} Rows={rowcount} Suma={sumauc} Sklad={sklad} Active={active}";
    }
}

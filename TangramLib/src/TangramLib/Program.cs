/*
 * Main prints a greeting and runs the PDF test. FrsCacheTest writes three rows to cache 'FRSTEST'
 * and reads back the first page of up to ten.
 */
using TangramLib.core;
using TangramLib.db;
using TangramLib.dbmodel;
using TangramLib.PayBySquare;
using TangramLib.test;

namespace TangramLib;

internal static class Program
{
    public static async Task Main(string[] args)
    {
        Console.WriteLine("Hello, World!");
        TerraFluentPdfTest.Run();
    }

    private static void DatabaseIdTest()
    {
        Console.WriteLine("Database unique ID = " + Values.CreateId());
    }

    private static void FrsCacheTest()
    {
        Console.WriteLine("FRS start");
        // One FINH instance is reused, so each row keeps earlier values and X0003 still carries
        // cdok, datum and xid.
        var row = new FINH();
        // CacheWriter appends, so a rerun adds rows after the old ones, while ReadPage from row 0
        // shows the oldest first.
        using (var f = new Files.FrsCache.CacheWriter("FRSTEST"))
        {
            row.xx = "X0001";
            row.cdok = 123_456;
            f.Add(row);

            row.xx = "X0002";
            row.datum = DateOnly.FromDateTime(DateTime.Now);
            row.xid = DateTime.Now;
            f.Add(row);

            row.xx = "X0003";
            f.Add(row);
            Console.WriteLine("FRS end");
        }
        // Reading after the using block means the writer has already closed both files.
        foreach (var row2 in Files.FrsCache.CacheReader.ReadPage<FINH>("FRSTEST", 0, 10))
        {
            Console.WriteLine($"{row2.xx} xc={row2.xc} druh={row2.druhdok} cdok={row2.cdok} datum={row2.datum} xid={row2.xid}");
        }
    }
}

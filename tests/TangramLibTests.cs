/*
 * Tests library code in-process: the library assembly's entry point writes a one-page PDF, a
 * pay-by-square string decodes back to its tab-separated fields, the file cache keeps null and
 * non-null columns, Filter builds SQL condition texts, and ConfigIni reads keys. Calls that may
 * write to the console run inside ConsoleCapture.
 */
using System.IO.Hashing;
using System.Text;
using SharpCompress.Compressors.LZMA;
using TangramLib.db;
using TangramLib.dbmodel;
using TangramLib.Files;
using TangramLib.Files.FrsCache;
using TangramLib.PayBySquare;
using UglyToad.PdfPig;

namespace Tangram.Tests;

/// <summary>
/// Tests in one xUnit collection run one after another, which matters because the first test
/// changes the process-wide current directory.
/// </summary>
[Collection("Console")]
public class TangramLibTests
{
    [Fact]
    public void MainWritesSampleReport()
    {
        // The entry point writes output.pdf into the current directory, so the test points it at a
        // fresh temporary folder and restores the old directory in finally.
        var dir = Directory.CreateTempSubdirectory("tangram-pdf").FullName;
        var cwd = Environment.CurrentDirectory;
        string output;
        try
        {
            Environment.CurrentDirectory = dir;
            var main = typeof(TangramLib.test.TerraFluentPdfTest).Assembly.EntryPoint!;
            output = ConsoleCapture.Run(() => main.Invoke(null, [Array.Empty<string>()]));
        }
        finally
        {
            Environment.CurrentDirectory = cwd;
        }

        Assert.StartsWith("Hello, World!", output);
        using var pdf = PdfDocument.Open(Path.Combine(dir, "output.pdf"));
        var page = Assert.Single(pdf.GetPages());
        var text = string.Join(" ", page.GetWords().Select(w => w.Text));
        Assert.Contains("My Report", text);
        Assert.Contains("Hello, TerraFluent.Pdf.Reporting!", text);
        Assert.Contains("Indented callout box", text);
        Assert.Contains("Page 1 / 1", text);
    }

    [Fact]
    public void PayBySquareStringDecodesBackToItsFields()
    {
        var doc = new PayBySquareDocument { InvoiceId = "FA/2026001", BeneficiaryName = "Dodávateľ s.r.o." };
        doc.Payment.Amount = 12.5m;
        doc.Payment.VariableSymbol = "2026001";
        doc.Payment.Iban = "SK3112000000198742637541";
        doc.Payment.Bic = "TATRSKBX";

        var code = "";
        ConsoleCapture.Run(() => code = PayBySquareGenerator.GenerateString(doc));

        var bytes = FromBase32Hex(code);
        Assert.Equal(0, bytes[0]);
        Assert.Equal(0, bytes[1]);
        // The length is little-endian: bytes 0x2A and 0x01 give 0x012A, which is 298.
        int length = bytes[2] | bytes[3] << 8;
        var decoder = new SharpCompress.Compressors.LZMA.Decoder();
        decoder.SetDecoderProperties([0x5D, 0x00, 0x00, 0x02, 0x00]); // lc=3 lp=0 pb=2, 128 KiB
        using var plain = new MemoryStream();
        // Decoding starts after the four header bytes, with the header length as the expected
        // output size; the result must reach exactly that length.
        decoder.Code(new MemoryStream(bytes, 4, bytes.Length - 4), plain, bytes.Length - 4, length, null);
        var content = plain.ToArray();
        Assert.Equal(length, content.Length);
        // The first four decompressed bytes must equal the CRC-32 of all the bytes after them.
        Assert.Equal(Crc32.Hash(content.AsSpan(4)), content[..4]);

        // The rest is UTF-8 text with tab-separated fields; the amount 12.5 comes back formatted
        // as 12.50.
        var fields = Encoding.UTF8.GetString(content, 4, content.Length - 4).Split('\t');
        Assert.Equal(["FA/2026001", "1", "1", "12.50", "EUR", "", "2026001", "", "", "", "", "1",
            "SK3112000000198742637541", "TATRSKBX", "0", "0", "Dodávateľ s.r.o.", "", "", ""], fields);
    }

    /// <summary>
    /// Decodes text over a 32-symbol alphabet of digits and the letters A to V, each symbol adding
    /// 5 bits; a byte is emitted whenever at least 8 bits are pending, and fewer than 8 left at the
    /// end are dropped, so "00" gives 10 bits, one zero byte and 2 spare bits.
    /// </summary>
    private static byte[] FromBase32Hex(string text)
    {
        const string alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUV";
        var result = new List<byte>();
        int buffer = 0, bits = 0;
        foreach (var c in text)
        {
            buffer = buffer << 5 | alphabet.IndexOf(c);
            bits += 5;
            if (bits >= 8)
            {
                // Shifting off the pending bits beyond 8 leaves the oldest 8 unread bits at the
                // bottom, and the cast cuts away the already emitted bits above them.
                result.Add((byte)(buffer >> (bits - 8)));
                bits -= 8;
            }
        }
        return result.ToArray();
    }

    [Fact]
    public void FrsCacheKeepsNullAndNonNullValues()
    {
        // A new temporary folder keeps this test's cache files apart from any other run.
        CacheCore.Directory = Directory.CreateTempSubdirectory("tangram-cache").FullName;
        var id = CacheCore.CreateCache();
        var stamp = new DateTime(2026, 12, 14, 10, 30, 0);
        ConsoleCapture.Run(() =>
        {
            using var writer = new CacheWriter(id);
            writer.Add(new FINH { xx = "X0001", cdok = 123_456 });
            writer.Add(new FINH { xx = "X0002", datum = new DateOnly(2026, 12, 1), xid = stamp });
            writer.Add(new FINH { xx = "X0003" });
        });

        // The arguments act as a start row and a row count: starting at 1 skips X0001, starting at
        // 0 with count 1 returns only it, and starting at 3 is past all three rows and gives
        // nothing.
        var rows = CacheReader.ReadPage<FINH>(id, 1, 10);

        Assert.Equal(["X0002", "X0003"], rows.Select(r => r.xx));
        Assert.Equal(new DateOnly(2026, 12, 1), rows[0].datum);
        Assert.Equal(stamp, rows[0].xid);
        // cdok was left unset on X0002 and must read back as null, while X0001 keeps its value.
        Assert.Null(rows[0].cdok);
        Assert.Null(rows[1].datum);
        Assert.Equal(123_456, CacheReader.ReadPage<FINH>(id, 0, 1).Single().cdok);
        Assert.Empty(CacheReader.ReadPage<FINH>(id, 3, 10));
    }

    [Fact]
    public void FilterBuildsWhereTexts()
    {
        // true becomes "is not null", false "is null", a string a quoted equality, and an empty
        // string adds no condition; GetWhere wraps the conditions in WHERE with spaces around, or
        // returns an empty string when there are none.
        Assert.Equal(" WHERE active is not null and zrusena is null and df='FA' ",
            new Filter().Equal("active", true).Equal("zrusena", false).Equal("df", "FA").Equal("text", "").GetWhere());
        Assert.Equal("", new Filter().GetWhere());
        // A null upper bound gives only a >= condition with a DATE literal, while two bounds give
        // between.
        Assert.Equal("datum>=DATE '2026-01-01'",
            new Filter().Between("datum", new DateOnly(2026, 1, 1), null).GetFilter());
        Assert.Equal("suma between 1 and 10.5", new Filter().Between("suma", 1, 10.5m).GetFilter());
        // Both compare upper-cased text converted to US7ASCII, so Štefan matches STEFAN; Quick
        // wraps the value in %, Like turns ? into _ and * into %, and Like without wildcards
        // becomes an equality.
        Assert.Equal("upper(convert(nazov,'US7ASCII')) like '%STEFAN%'", new Filter().Quick("nazov", "Štefan").GetFilter());
        Assert.Equal("upper(convert(nazov,'US7ASCII')) like 'AB_C%'", new Filter().Like("nazov", "ab?c*").GetFilter());
        Assert.Equal("upper(convert(nazov,'US7ASCII'))='ABC'", new Filter().Like("nazov", "abc").GetFilter());
        // A single quote inside a value is doubled, so O'B is written as 'O''B'.
        Assert.Equal("xx in ('A','O''B')", new Filter().In("xx", new[] { "A", "O'B" }).GetFilter());
    }

    [Fact]
    public void ConfigIniReadsKeysAndValues()
    {
        var file = Path.GetTempFileName();
        // Lines starting with # or ; give no keys, values split at the first = and are trimmed,
        // and the indented line gives no key, so reading it returns an empty string.
        File.WriteAllLines(file, ["# komentár", "; iný=komentár", "[sekcia]", "datasource.url = host:1521/XE?a=b",
            "datasource.poolsize=7", "datasource.bad=x", "  odsadené=1"]);
        var ini = new ConfigIni(file);

        Assert.Equal("host:1521/XE?a=b", ini.GetString("datasource.url"));
        Assert.Equal(7, ini.GetInt("datasource.poolsize"));
        // A value that is not a number falls back to the given default, the same as a missing key.
        Assert.Equal(5, ini.GetInt("datasource.bad", 5));
        Assert.Equal(5, ini.GetInt("datasource.missing", 5));
        Assert.Equal("", ini.GetString("odsadené"));
        Assert.Equal("x", ini.GetString("iný", "x"));
    }
}

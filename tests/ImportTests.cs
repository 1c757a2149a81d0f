/*
 * Tests for received e-invoices, each in its own schema. ImportTwo seeds our company as a buyer,
 * points the FILE agent at a temporary import folder, writes one invoice and one credit note there
 * and runs one folder import through in/files. The tests then reuse that client for in/invoices,
 * in/xml, in/attachment and the View page. They check the rows in FAPIMPORT, FAP, FAPROZUCT,
 * FAPITEMS and FIRMY, the archived and error files, and the HTTP answers. The invoice step works
 * on FAPIMPORT rows, so rows inserted by hand are processed the same way as imported ones.
 */
using System.Net;
using TangramLib.core;
using TangramLib.dbmodel;

namespace Tangram.Tests;

/// <summary>
/// Received e-invoices: import from a folder (agent FILE), FAP generation, XML, attachment and the
/// e-invoice page.
/// </summary>
[Collection("Server")]
public class ImportTests(ServerFactory factory)
{
    /// <summary>
    /// Tax number of the foreign supplier. The UBL files carry it as the supplier endpoint and VAT
    /// ID, and the tests use it as the FIRMY key and as the prefix of import keys.
    /// </summary>
    private const string Supplier = "2099000001";
    /// <summary>
    /// Key under which the folder import files a document: supplier, issue date and document
    /// number. DocId("PF-1") gives "2099000001-", today's yyyyMMdd, then "-PF-1", so PD-1 sorts
    /// before PF-1.
    /// </summary>
    private static string DocId(string number) => $"{Supplier}-{Seed.Today:yyyyMMdd}-{number}";

    /// <summary>
    /// Our company as a buyer: invoice kinds, VAT types and an invoice and a credit note in the
    /// import folder, imported once.
    /// </summary>
    private async Task<(Seed Seed, HttpClient Client, string Answer)> ImportTwo(string schema)
    {
        var seed = await Seed.Create(schema);
        // PF and PD become the kinds for received invoices and credit notes. "23, 5" lists the
        // standard VAT types, and 23O is the type the credit-note rows are expected to get.
        await seed.Config(("EfaImpAgent", "FILE"), ("EfaImpDir", Path.Combine(seed.Dir, "import")),
            ("EfaDfFaktura", "PF"), ("EfaDfDobropis", "PD"), ("EfaDphStandard", "23, 5"), ("EfaDphOprava", "23O"));
        await Database.Insert(schema,
            new C_DFP { xx = "PF", uctkod = "321", c_kodbuctu = "PEUR", vprefix = "1", vcode = "F", vdigits = 4 },
            new C_DFP { xx = "PD", uctkod = "321", c_kodbuctu = "PEUR", vprefix = "1", vcode = "D", vdigits = 4 });
        await Database.Insert(schema,
            new C_TYPDPH { xx = "23", sadzba = 23, flg_dph = "A", kvoddiel = "B2" },
            new C_TYPDPH { xx = "5", sadzba = 5, flg_dph = "A", kvoddiel = "B2" },
            new C_TYPDPH { xx = "23O", sadzba = 23, flg_dph = "A", kvoddiel = "C1" });
        // Both accounts must exist; the parse test expects the prepayment row on 3141.
        await Database.Insert(schema, new C_UCT_ROZVRH { xx = "314" }, new C_UCT_ROZVRH { xx = "3141" });
        // With base 100 and prepaid 20 the invoice XML carries tax 23.00 and payable 103.00; the
        // credit note has base 10 and tax 2.30.
        seed.File("import/a.xml", Seed.Ubl("PF-1", Supplier, "2020123456", 100, prepaid: 20));
        seed.File("import/b.xml", Seed.Ubl("PD-1", Supplier, "2020123456", 10, creditNote: true));
        var client = factory.CreateClient();
        // One folder import run; its answer is returned so each test can check it or ignore it.
        var answer = await client.GetStringAsync("/api/EInvoice/in/files?schema=" + schema);
        return (seed, client, answer);
    }

    [Fact]
    public async Task FolderImportArchivesOnceAndMovesRepeatsToError()
    {
        var (seed, client, answer) = await ImportTwo("t_impdir");

        // The answer names the folder and counts processed, faulty and skipped files; both files
        // must count as processed.
        Assert.Equal("Import XML súborov z adresára " + Path.Combine(seed.Dir, "import") + ": spracované 2, chybné 0, vynechané 0", answer);
        var rows = await Database.Rows(seed.Schema, "SELECT xx, agent, sender, archivefile, confirmed FROM FAPIMPORT ORDER BY xx");
        Assert.Equal([DocId("PD-1"), DocId("PF-1")], rows.Select(r => r["xx"]));
        // Archived copies go to arch/FAP/year/month/key.xml. rows[1] is PF-1 because the rows are
        // ordered by key.
        var archive = Path.Combine(seed.Arch, "FAP", Seed.Today.ToString("yyyy"), Seed.Today.ToString("MM"), DocId("PF-1") + ".xml");
        Assert.Equal(archive, rows[1]["archivefile"]);
        Assert.Equal(("FILE", Supplier), (rows[1]["agent"], rows[1]["sender"]));
        Assert.Contains("<cbc:ID>PF-1</cbc:ID>", File.ReadAllText(archive));
        // Imported files must be removed from the import folder.
        Assert.Empty(Directory.GetFiles(Path.Combine(seed.Dir, "import")));

        // Second run: a repeat of PF-1 (same key) and a file that is not UBL must both count as
        // faulty, land in arch/FAP/Error and add no FAPIMPORT row, so the count stays 2.
        seed.File("import/a.xml", Seed.Ubl("PF-1", Supplier, "2020123456", 100));
        seed.File("import/0.xml", "<Invoice>nie je UBL");
        Assert.EndsWith("spracované 0, chybné 2, vynechané 0", await client.GetStringAsync("/api/EInvoice/in/files?schema=t_impdir"));
        Assert.True(File.Exists(Path.Combine(seed.Arch, "FAP", "Error", "a.xml")));
        Assert.True(File.Exists(Path.Combine(seed.Arch, "FAP", "Error", "0.xml")));
        Assert.Equal(2, (await Database.Rows(seed.Schema, "SELECT xx FROM FAPIMPORT")).Count);
    }

    [Fact]
    public async Task ParseFilesCreatesReceivedInvoices()
    {
        var (seed, client, _) = await ImportTwo("t_parse");
        seed.File("import/c.xml", Seed.Ubl("PF-2", Supplier, "2020123456", 40));
        await client.GetStringAsync("/api/EInvoice/in/files?schema=t_parse");
        // The duplicate lies outside the import folder and is reached only through the hand-made
        // FAPIMPORT row, so only the invoice step sees it.
        var duplicate = seed.File("dup.xml", Seed.Ubl("PF-1", Supplier, "2020123456", 100));
        await Database.Insert(seed.Schema, new FAPIMPORT { xx = "DUP", agent = "FILE", archivefile = duplicate });

        var answer = await client.GetStringAsync("/api/EInvoice/in/invoices?schema=t_parse");

        // PF-1, PD-1 and PF-2 become invoices, and DUP counts as faulty because PF-1 already
        // exists.
        Assert.Equal("Analýza XML súborov, vytvorenie prijatých faktúr: spracované 3, chybné 1, vynechané 0", answer);
        var yy = Seed.Today.ToString("yy");
        var faps = await Database.Rows(seed.Schema, "SELECT xx, efaid, df, faktc, faktdod, firma, scmbd, scmdan, scmzal, scmuhr, scmzao FROM FAP ORDER BY faktc");
        // Received numbers are expected as the two-digit year, the kind's code letter and a
        // four-digit counter per kind; the supplier's own number is kept in faktdod.
        Assert.Equal([$"PD/{yy}D0001 PD-1", $"PF/{yy}F0001 PF-1", $"PF/{yy}F0002 PF-2"], faps.Select(f => $"{f["df"]}/{f["faktc"]} {f["faktdod"]}"));
        // The credit note is stored with negated sums: base -10, tax -2.30, total -12.30.
        Assert.Equal((-10m, -2.30m, -12.30m), ((decimal)faps[0]["scmbd"], (decimal)faps[0]["scmdan"], (decimal)faps[0]["scmuhr"]));
        // PF-1 keeps the prepayment apart: base 100, tax 23, prepaid 20, payable 123 - 20 = 103,
        // and scmzao 0.
        Assert.Equal((100m, 23m, 20m, 103m, 0m), ((decimal)faps[1]["scmbd"], (decimal)faps[1]["scmdan"], (decimal)faps[1]["scmzal"], (decimal)faps[1]["scmuhr"], (decimal)faps[1]["scmzao"]));

        var pf1 = new Map { { "xh", faps[1]["xx"] } };
        var rows = await Database.Rows(seed.Schema, "SELECT typ, dphtyp, kvoddiel, scmbd, scmzal, ucet FROM FAPROZUCT WHERE xh=:xh ORDER BY xn", pf1);
        // Expected split rows of PF-1: a D row (type 23, section B2, base 100, no account) and a Z
        // row of 20 on account 3141. The format falls back to scmzal where scmbd is null.
        Assert.Equal(["D 23 B2 100 ", "Z   20 3141"], rows.Select(r => $"{r["typ"]} {r["dphtyp"]} {r["kvoddiel"]} {r["scmbd"] ?? r["scmzal"]:0.##} {r["ucet"]}"));
        var credit = new Map { { "xh", faps[0]["xx"] } };
        // Credit-note rows must use the correction type 23O rather than the standard 23.
        Assert.Equal("23O", (await Database.Row(seed.Schema, "SELECT dphtyp FROM FAPROZUCT WHERE xh=:xh", credit))["dphtyp"]);
        var item = await Database.Row(seed.Schema, "SELECT id, qty, itemname, itemsellid, itemtaxid FROM FAPITEMS WHERE xh=:xh", pf1);
        // The single UBL line is kept as an item with its ID, quantity 2, name, seller's item ID
        // and tax category S.
        Assert.Equal(("1", 2m, "Služby PF-1", "SRV-1", "S"), (item["id"], (decimal)item["qty"], item["itemname"], item["itemsellid"], item["itemtaxid"]));

        var firma = await Database.Row(seed.Schema, "SELECT xx, nazov1, dicdu, icdph, mesto FROM FIRMY WHERE xx=:xx", new Map { { "xx", Supplier } });
        // The unknown supplier is created in FIRMY from the UBL party: name, VAT ID "SK" plus tax
        // number, and city.
        Assert.Equal(("Cudzí dodávateľ " + Supplier, "SK" + Supplier, "Žilina"), (firma["nazov1"], firma["icdph"], firma["mesto"]));

        var imports = await Database.Rows(seed.Schema, "SELECT xx, xh, log FROM FAPIMPORT ORDER BY xx");
        // A processed import row points to its FAP row through xh; a failed row gets "ERROR" there
        // and the reason in log.
        Assert.Equal(faps[1]["xx"], imports.Single(i => (string)i["xx"] == DocId("PF-1"))["xh"]);
        var dup = imports.Single(i => (string)i["xx"] == "DUP");
        Assert.Equal("ERROR", dup["xh"]);
        Assert.Contains($"Faktúra PF-1 už existuje v databáze pod číslom PF/{yy}F0001", (string)dup["log"]);

        // Locks the FAP book up to today, so the next document, dated today, must fail and its log
        // must name the lock date.
        await Database.Insert(seed.Schema, new ZAMKY { xx = "FAP", zamok_do = Seed.Today });
        await Database.Insert(seed.Schema, new FAPIMPORT { xx = "LOCK", agent = "FILE", archivefile = seed.File("lock.xml", Seed.Ubl("PF-3", Supplier, "2020123456", 5)) });
        Assert.EndsWith("spracované 0, chybné 1, vynechané 0", await client.GetStringAsync("/api/EInvoice/in/invoices?schema=t_parse"));
        var locked = await Database.Row(seed.Schema, "SELECT xh, log FROM FAPIMPORT WHERE xx='LOCK'");
        Assert.Equal("ERROR", locked["xh"]);
        Assert.Contains("je v uzamknutom obodobí " + Seed.Today.ToString("dd.MM.yyyy"), (string)locked["log"]);
    }

    [Fact]
    public async Task XmlAttachmentAndPageOfReceivedInvoice()
    {
        var (seed, client, _) = await ImportTwo("t_view");
        var query = $"docid={DocId("PF-1")}&schema=t_view";

        // The stored XML must come back unchanged, so it has to equal the generated text exactly.
        var xml = await client.GetAsync("/api/EInvoice/in/xml?" + query);
        Assert.Equal("text/xml", xml.Content.Headers.ContentType!.MediaType);
        Assert.Equal(Seed.Ubl("PF-1", Supplier, "2020123456", 100, prepaid: 20), await xml.Content.ReadAsStringAsync());
        // An unknown key must end in a 500 with a problem-details body.
        var unknown = await client.GetAsync("/api/EInvoice/in/xml?docid=NIE&schema=t_view");
        Assert.Equal(HttpStatusCode.InternalServerError, unknown.StatusCode);
        Assert.Equal("application/problem+json", unknown.Content.Headers.ContentType!.MediaType);

        // Both the real attachment ID and an unknown one are expected to return a PDF.
        foreach (var attid in new[] { "PF-1", "iná" })
        {
            var att = await client.GetAsync($"/api/EInvoice/in/attachment?{query}&attid={attid}");
            Assert.Equal("application/pdf", att.Content.Headers.ContentType!.MediaType);
            Assert.StartsWith("%PDF-1.4", System.Text.Encoding.Latin1.GetString(await att.Content.ReadAsByteArrayAsync()));
        }

        // Without schema: a document of the default schema.
        var key = new Map { { "xx", "T-" + Guid.NewGuid().ToString("N")[..20] } };
        // A null schema targets the default schema. The random key keeps the row apart, and
        // finally removes it even when the assertion fails.
        await Database.Insert(null, new FAPIMPORT { xx = (string)key["xx"], agent = "FILE", archivefile = seed.File("public.xml", Seed.Ubl("PF-9", Supplier, "2020123456", 9)) });
        try
        {
            var att = await client.GetAsync($"/api/EInvoice/in/attachment?docid={key["xx"]}&attid=PF-9");
            Assert.Equal("application/pdf", att.Content.Headers.ContentType!.MediaType);
        }
        finally
        {
            await Database.Execute(null, "DELETE FROM FAPIMPORT WHERE xx=:xx", key);
        }

        // The page is HTML-decoded first, so accented names compare as plain text.
        var page = WebUtility.HtmlDecode(await client.GetStringAsync("/Einvoice/View?" + query));
        Assert.Contains("Cudzí dodávateľ " + Supplier, page);
        Assert.Contains("Služby PF-1", page);
        Assert.Contains("<svg", page);
        // Without docid the page must answer 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await client.GetAsync("/Einvoice/View?schema=t_view")).StatusCode);
    }
}

/*
 * Drives the server's e-invoice endpoints through ServerFactory's HTTP client, and each test works
 * in a schema of its own built with Seed. The results are then checked in four places: the answer
 * text, the status each invoice gets in the database, the XML written to the export folder and the
 * archive, and those files parsed back with EinvoiceImport. CreateWithInvoices builds two invoices
 * with a common buyer: FV1 with two delivery notes and goods rows, and FV2 with VAT rows only.
 */
using System.Net;
using System.Xml.Linq;
using TangramLib.core;
using TangramAppServer.EInvoiceSK;
using TangramLib.dbmodel;
using UglyToad.PdfPig;

namespace Tangram.Tests;

/// <summary>
/// Issued invoices: e-invoice export to a folder (agent FILE), the invoice PDF and the FAV import.
/// </summary>
[Collection("Server")]
public class ExportTests(ServerFactory factory)
{
    /// <summary>
    /// The archive is expected to be grouped under FAV by the year and month of Seed.Today.
    /// </summary>
    private static string ArchFile(Seed seed, string name) =>
        Path.Combine(seed.Arch, "FAV", Seed.Today.ToString("yyyy"), Seed.Today.ToString("MM"), name);

    private static async Task<Seed> CreateWithInvoices(string schema)
    {
        var seed = await Seed.Create(schema);
        await seed.Config(("EfaExpAgent", "FILE"), ("EfaExpDir", Path.Combine(seed.Dir, "export")));
        await seed.Buyer("ODB1", "2021234567");
        // FV1: two delivery notes, VAT rows 23 % twice (merged) and 5 %.
        await seed.Invoice("FV1", "FV", "2600001", "ODB1", (60, 23), (20, 23), (20, 5));
        // The third accounting row, the 5 % one, is tied to DL2 and the others to DL1, which
        // decides which delivery note each invoice line comes from.
        await Database.Execute(schema, "UPDATE FAVROZUCT SET skladhxx=CASE WHEN xn=3 THEN 'DL2' ELSE 'DL1' END");
        await Database.Insert(schema,
            new SKLADH { xx = "DL1", druhdok = "DL", cdok = 101, datum = Seed.Today, firma = "ODB1" },
            new SKLADH { xx = "DL2", druhdok = "DL", cdok = 102, datum = Seed.Today, firma = "ODB1" });
        // DL2 holds 10 × 2 = 20 and a row of 3 at a price of -5, giving -15. This row is the
        // source of the negative line checked below.
        await Database.Insert(schema,
            new SKLADR { xx = "R1", xh = "DL1", xn = 1, kod = "JAB", mnv = 20, cm_cenn = 4, cm_bdph = 4, cm_suma = 80, sadzba_dph = 23, flg_dph = "A", kategoria = "O" },
            new SKLADR { xx = "R2", xh = "DL2", xn = 1, kod = "MLI", mnv = 10, cm_cenn = 2, cm_bdph = 2, cm_suma = 20, sadzba_dph = 5, flg_dph = "A" },
            new SKLADR { xx = "R3", xh = "DL2", xn = 2, kod = "MLI", mnv = 3, cm_cenn = -5, cm_bdph = -5, cm_suma = -15, sadzba_dph = 5, flg_dph = "A" });
        await Database.Insert(schema,
            new TOVARY { xx = "JAB", nazov = "Jablká Idared", mj = "KG", ean = "8581234567890", povod = "SK" },
            new TOVARY { xx = "MLI", nazov = "Mlieko 1 l", mj = "KS" });
        // Only KG has a mapping (KGM). KS has none, and its line is expected with unit code XPP.
        await Database.Insert(schema, new EDIMERJED { merjed = "KG", edixx = "KGM" });
        // FV2: VAT rows only.
        await seed.Invoice("FV2", "FV", "2600002", "ODB1", (50, 23));
        return seed;
    }

    [Fact]
    public async Task ExportWritesUblInvoicesToArchiveAndFolder()
    {
        var seed = await CreateWithInvoices("t_export");
        // Posted 40 days ago: outside the 31 days of the export.
        await seed.Invoice("FV3", "FV", "2600003", "ODB1", (10, 23));
        await Database.Execute("t_export", "UPDATE FAV SET d_zauct=:d WHERE xx='FV3'", new Map { { "d", DateTime.Today.AddDays(-40) } });

        // The schema query parameter points the server at this test's tables.
        var answer = await factory.CreateClient().GetStringAsync("/api/EInvoice/out/export?schema=t_export");

        // Only FV1 and FV2 are counted. FV3 is not even counted as skipped, since it falls outside
        // the export window.
        Assert.Equal("Export vydaných faktúr: spracované 2, chybné 0, vynechané 0", answer);
        Assert.StartsWith("C Exportované do súboru " + Path.Combine(seed.Dir, "export", "FV-2600001.xml"), await seed.Status("FV1"));
        Assert.True(File.Exists(Path.Combine(seed.Dir, "export", "FV-2600002.xml")));
        // The status starts with a letter: C after export, X when skipped, E on an error. FV3
        // keeps its initial "A ".
        Assert.Equal("A ", await seed.Status("FV3"));

        var root = XDocument.Load(ArchFile(seed, "FV-2600001.xml")).Root!;
        // The first two root elements must be the Peppol BIS Billing 3.0 customization and profile
        // identifiers.
        Assert.Equal(["CustomizationID urn:cen.eu:en16931:2017#compliant#urn:fdc:peppol.eu:2017:poacc:billing:3.0", "ProfileID urn:fdc:peppol.eu:2017:poacc:billing:01:1.0"],
            root.Elements().Take(2).Select(e => e.Name.LocalName + " " + e.Value));

        var ei = await EinvoiceImport.ParseXmlFile(ArchFile(seed, "FV-2600001.xml"));
        Assert.Equal("FV/2600001", ei.ID.Value);
        Assert.Equal("380", ei.InvoiceTypeCode);
        Assert.Equal(Seed.Today.AddDays(14), ei.DueDate);
        Assert.Equal(("0245", "2020123456"), (ei.AccountingSupplierParty.Party.EndpointID.SchemeID, ei.AccountingSupplierParty.Party.EndpointID.Value));
        Assert.Equal("Odberateľ ODB1 a.s.", ei.AccountingCustomerParty.Party.PartyName!.Name);
        Assert.Equal("SK3112000000198742637541", ei.PaymentMeans!.PayeeFinancialAccount!.ID.Value);
        // The tax subtotals follow the example above: 80 at 23 % gives 18.40 and 20 at 5 % gives
        // 1.00.
        Assert.Equal(["S 23 80 18.40", "S 5 20 1.00"],
            ei.TaxTotal.TaxSubtotal.Select(t => $"{t.TaxCategory.ID.Value} {t.TaxCategory.Percent:0.##} {t.TaxableAmount.Value:0.##} {t.TaxAmount.Value:0.00}"));
        Assert.Equal(119.40m, ei.LegalMonetaryTotal.PayableAmount.Value);
        Assert.Equal(119.40m, ei.LegalMonetaryTotal.TaxInclusiveAmount.Value);

        var lines = ei.InvoiceLine;
        // Line IDs are formed from the delivery note type, its number and the row number, for
        // example DL-101-1 for row 1 of note 101.
        Assert.Equal(["DL-101-1", "DL-102-1", "DL-102-2"], lines.Select(l => l.ID.Value));
        Assert.Equal(("Jablká Idared", 20m, "KGM", 80m), (lines[0].Item.Name, lines[0].InvoicedQuantity.Value, lines[0].InvoicedQuantity.UnitCode, lines[0].LineExtensionAmount.Value));
        Assert.Equal("8581234567890", lines[0].Item.StandardItemIdentification!.ID.Value);
        Assert.Equal("XPP", lines[1].InvoicedQuantity.UnitCode);
        // A negative unit price: quantity x price is still the line amount.
        Assert.Equal((-3m, 5m, -15m), (lines[2].InvoicedQuantity.Value, lines[2].Price.PriceAmount.Value, lines[2].LineExtensionAmount.Value));

        var pdf = ei.AdditionalDocumentReference.Single().Attachment!.EmbeddedDocumentBinaryObject!;
        Assert.Equal(("application/pdf", "FV-2600001.pdf"), (pdf.Mime, pdf.Filename));
        // The embedded PDF is Base64. Two pages are expected, and the PDF test finds the goods on
        // page 2.
        using (var doc = PdfDocument.Open(Convert.FromBase64String(pdf.Value!)))
            Assert.Equal(2, doc.NumberOfPages);

        var vatOnly = await EinvoiceImport.ParseXmlFile(ArchFile(seed, "FV-2600002.xml"));
        var line = Assert.Single(vatOnly.InvoiceLine);
        // With no goods rows, the invoice gets a single line named after the VAT base, priced at
        // that base.
        Assert.Equal(("1", "Základ DPH 23%", 50m), (line.ID.Value, line.Item.Name, line.Price.PriceAmount.Value));
    }

    [Fact]
    public async Task CreditNoteIsWrittenAsUblCreditNote()
    {
        var seed = await Seed.Create("t_credit");
        await seed.Config(("EfaExpAgent", "FILE"), ("EfaExpDir", Path.Combine(seed.Dir, "export")));
        await seed.Buyer("ODB1", "2021234567");
        // A DB invoice with a negative amount is written as a UBL CreditNote. The payable amount
        // is positive: 10 + 2.30 VAT = 12.30.
        await seed.Invoice("DB1", "DB", "2690001", "ODB1", (-10, 23));

        var answer = await factory.CreateClient().GetStringAsync("/api/EInvoice/out/export?schema=t_credit&id=DB1");

        Assert.Contains("spracované 1", answer);
        var file = ArchFile(seed, "DB-2690001.xml");
        var xml = File.ReadAllText(file);
        Assert.Contains("<CreditNote xmlns", xml);
        Assert.Contains("<cbc:CreditNoteTypeCode>381</cbc:CreditNoteTypeCode>", xml);
        Assert.Contains("<cac:CreditNoteLine>", xml);
        // A credit note carries no due date, unlike the invoices above.
        Assert.DoesNotContain("<cbc:DueDate>", xml);

        var ei = await EinvoiceImport.ParseXmlFile(file);
        Assert.True(ei.IsDobropis());
        Assert.Equal(12.30m, ei.LegalMonetaryTotal.PayableAmount.Value);
        Assert.Equal("FV/2600001", ei.BillingReference!.InvoiceDocumentReference.ID!.Value);
    }

    [Fact]
    public async Task SkippedAndIncompleteInvoicesGetTheirStatus()
    {
        var seed = await Seed.Create("t_status");
        await seed.Config(("EfaExpAgent", "FILE"));
        // ZAHR gets state kind "B" and is expected to be skipped with status X. BEZDIC has no DIČ,
        // and FV2 also loses its variable symbol, so its E status lists both missing values.
        await seed.Buyer("ZAHR", "2029999999", druhStatu: "B");
        await seed.Buyer("BEZDIC", null);
        await seed.Invoice("FV1", "FV", "2600001", "ZAHR", (10, 23));
        await seed.Invoice("FV2", "FV", "2600002", "BEZDIC", (10, 23));
        await Database.Execute("t_status", "UPDATE FAV SET vs=null WHERE xx='FV2'");

        var answer = await factory.CreateClient().GetStringAsync("/api/EInvoice/out/export?schema=t_status");

        Assert.Equal("Export vydaných faktúr: spracované 0, chybné 1, vynechané 1", answer);
        Assert.Equal("X FV/2600001 - neodosiela sa cez e-faktúru", await seed.Status("FV1"));
        Assert.StartsWith("E Faktúra FV/2600002, nezadané hodnoty: DIČ odberateľa, Variabilný symbol", await seed.Status("FV2"));
        // Neither the skipped nor the incomplete invoice may leave an XML file anywhere under the
        // archive.
        Assert.Empty(Directory.GetFiles(seed.Arch, "*.xml", SearchOption.AllDirectories));
    }

    [Fact]
    public async Task ExportAgentNoneStopsTheRun()
    {
        var seed = await Seed.Create("t_none");
        await seed.Buyer("ODB1", "2021234567");
        await seed.Invoice("FV1", "FV", "2600001", "ODB1", (10, 23));

        // No EfaExpAgent is configured, so the run is expected to stop before touching any
        // invoice. FV1 keeps "A ".
        var answer = await factory.CreateClient().GetStringAsync("/api/EInvoice/out/export?schema=t_none");

        Assert.Equal("V konfigurácii nie je nastavený agent pre export, faktúry sa neexportujú: spracované 0, chybné 0, vynechané 0", answer);
        Assert.Equal("A ", await seed.Status("FV1"));
    }

    [Fact]
    public async Task PdfShowsNumberBuyerAndAmountDue()
    {
        await CreateWithInvoices("t_pdf");
        var client = factory.CreateClient();

        var response = await client.GetAsync("/api/EInvoice/out/pdf?id=FV1&schema=t_pdf");

        Assert.Equal("application/pdf", response.Content.Headers.ContentType!.MediaType);
        using var pdf = PdfDocument.Open(await response.Content.ReadAsByteArrayAsync());
        var first = string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
        Assert.Contains("Faktúra FV/2600001", first);
        Assert.Contains("Odberateľ ODB1 a.s.", first);
        // The amount due is printed with a dot as the decimal separator.
        Assert.Contains("K úhrade 119.40", first);
        Assert.Contains("Jablká Idared", string.Join(" ", pdf.GetPage(2).GetWords().Select(w => w.Text)));

        // An unknown id is expected to end in a 500 with a problem+json body that carries the
        // message.
        var missing = await client.GetAsync("/api/EInvoice/out/pdf?id=NIE&schema=t_pdf");
        Assert.Equal(HttpStatusCode.InternalServerError, missing.StatusCode);
        Assert.Equal("application/problem+json", missing.Content.Headers.ContentType!.MediaType);
        Assert.Contains("Faktúra nenájdená v databáze, id=NIE", await missing.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task FavImportCountsGoodAndBrokenFiles()
    {
        var seed = await Seed.Create("t_favimp");
        var client = factory.CreateClient();

        // Before EfaFavDir is set, the import answers 400 Bad Request.
        var unset = await client.GetAsync("/api/EInvoice/in/fav?schema=t_favimp");
        Assert.Equal(HttpStatusCode.BadRequest, unset.StatusCode);
        Assert.Contains("nezadaný adresár pre import do vydaných faktúr", await unset.Content.ReadAsStringAsync());

        await seed.Config(("EfaFavDir", Path.Combine(seed.Dir, "fav")));
        var good = seed.File("fav/good.xml", Seed.Ubl("FA-1", "2020123456", "2021234567", 10));
        var broken = seed.File("fav/broken.xml", "<Invoice>nie je UBL");

        // The valid UBL file is consumed and no longer in the folder, while the file that fails to
        // parse stays for inspection.
        var answer = await client.GetStringAsync("/api/EInvoice/in/fav?schema=t_favimp");

        Assert.EndsWith("spracované 1, chybné 1, vynechané 0", answer);
        Assert.False(File.Exists(good));
        Assert.True(File.Exists(broken));
    }
}

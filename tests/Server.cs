/*
 * Hosts the real server for tests and builds per-test data. ServerFactory prepares the database
 * and routes the file log before the host starts. The "Server" collection makes every test class
 * that uses it share that single factory. Seed creates a schema, fills the rows that export and
 * import read, and owns a temporary folder for import, archive and loose files. Tests call
 * Seed.Create first, then Config, Buyer, Invoice or File, and compare against Today and Ubl, which
 * the server-side results must reproduce exactly.
 */
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using TangramLib.core;
using TangramLib.dbmodel;

namespace Tangram.Tests;

/// <summary>
/// The real server (Program.Main) on a test host; its file log goes to a folder of its own.
/// </summary>
public class ServerFactory : WebApplicationFactory<TangramAppServer.Pages.Index>
{
    /// <summary>
    /// One temporary folder per test run, created when the class is first used.
    /// </summary>
    public static readonly string LogFolder = Directory.CreateTempSubdirectory("tangram-log").FullName;

    public ServerFactory()
    {
        // The database must be ready before any host starts. The environment variable must be set
        // before WebApplicationFactory builds the host, which happens on the first use of its
        // server or client. The double underscore maps to the configuration key
        // FileLoggingOptions:Folder.
        Database.Ensure();
        Environment.SetEnvironmentVariable("FileLoggingOptions__Folder", LogFolder);
    }
}

/// <summary>
/// Classes marked [Collection("Server")] share one ServerFactory, and xUnit does not run them in
/// parallel with each other.
/// </summary>
[CollectionDefinition("Server")]
public class ServerCollection : ICollectionFixture<ServerFactory> { }

/// <summary>
/// Rows and files of one test: a schema of its own with our company, a buyer, accounts, invoice
/// kinds and e-invoice settings that point into a temporary folder.
/// </summary>
public class Seed(string schema)
{
    public readonly string Schema = schema;
    /// <summary>
    /// Each Seed gets its own temporary folder named after the schema; import files, the archive
    /// and loose files all go below it.
    /// </summary>
    public readonly string Dir = Directory.CreateTempSubdirectory("tangram-" + schema).FullName;
    /// <summary>
    /// Only a path; the folder is created by whatever writes into it.
    /// </summary>
    public string Arch => Path.Combine(Dir, "arch");
    /// <summary>
    /// Read once per test run. All seeded dates, UBL dates and expected keys and numbers use it.
    /// </summary>
    public static readonly DateOnly Today = DateOnly.FromDateTime(DateTime.Today);

    public static async Task<Seed> Create(string schema, string dic = "2020123456")
    {
        // The schema is created before any insert. The default tax number is also the buyer in
        // generated UBL files and the sender expected in SAPI imports.
        await Database.CreateSchema(schema);
        var seed = new Seed(schema);
        await Database.Insert(schema, new ADRESA
        {
            xx = "0", nazov1 = "Dodávateľ s.r.o.", ulica = "Hlavná 1", mesto = "Bratislava", psc = "81101", stat = "SK",
            ico = "12345678", dicdu = dic, register = "OR SR Bratislava I, vl. 1234/B", email = "fakturacia@dodavatel.sk",
        });
        await Database.Insert(schema, new C_FIN { xx = "PEUR", nazov = "Tatra banka", bankiban = "SK3112000000198742637541", bankswift = "TATRSKBX" });
        await Database.Insert(schema, new C_TEXT { xx = "PATA", text = "Ďakujeme za nákup." });
        await Database.Insert(schema,
            new C_DFV { xx = "FV", nazov = "Faktúra", flg_fpdv = "F", footer = "PATA" },
            new C_DFV { xx = "DB", nazov = "Dobropis", flg_fpdv = "D" });
        // Every schema gets an archive folder setting inside its own temporary folder, so archived
        // files stay with the seed.
        await seed.Config(("EfaArchDir", seed.Arch));
        return seed;
    }

    /// <summary>
    /// Each key is deleted and inserted again, so a later call replaces an earlier value and a
    /// repeated key in one call keeps the last value.
    /// </summary>
    public async Task Config(params (string Key, string Value)[] values)
    {
        foreach (var (key, value) in values)
        {
            await Database.Execute(Schema, "DELETE FROM TN_CFG WHERE kluc=:kluc", new Map { { "kluc", key } });
            await Database.Insert(Schema, new TN_CFG { kluc = key, hodnota = value });
        }
    }

    /// <summary>
    /// Both the key and firma are xx. dic may be null, and druhStatu defaults to "A".
    /// </summary>
    public Task Buyer(string xx, string? dic, string druhStatu = "A") => Database.Insert(Schema, new FIRMY
    {
        xx = xx, firma = xx, nazov1 = "Odberateľ " + xx + " a.s.", ulica = "Obchodná 5", mesto = "Košice", psc = "04001",
        stat = "SK", ico = "87654321", dicdu = dic, druh_statu = druhStatu,
    });

    /// <summary>
    /// An issued invoice waiting for export, with one VAT row per (base, rate).
    /// </summary>
    public async Task Invoice(string xx, string df, string faktc, string firma, params (decimal Base, decimal Rate)[] vat)
    {
        // Header totals come from the VAT pairs: scmbd is the sum of bases, and scmdan is the sum
        // of taxes, each rounded to cents with Math.Round's default midpoint-to-even rule. For
        // example, (20, 5) gives 20, 1.00 and, below, scmuhr 21.00.
        var fav = new FAV
        {
            xx = xx, df = df, faktc = faktc, firma = firma, uicdph = "SK2020123456", icdph = "SK2021234567", c = "EUR",
            vs = faktc, sp_uhrady = "P", c_kodbuctu = "PEUR", d_vystav = Today, d_zdanpl = Today, d_zauct = Today,
            d_splatn = Today.AddDays(14), text = "Fakturujeme Vám tovar", efastav = "A", objcis = "OBJ-7",
            scmbd = vat.Sum(v => v.Base), scmdan = vat.Sum(v => Math.Round(v.Base * v.Rate / 100, 2)),
        };
        fav.scmuhr = fav.scmbd + fav.scmdan;
        // A DB credit note also gets its original invoice number and a date ten days back.
        if (df == "DB") { fav.povodna = "FV/2600001"; fav.d_povodna = Today.AddDays(-10); }
        await Database.Insert(Schema, fav);
        // VAT rows are numbered from 1 in argument order. Each row rounds the same way as the
        // header, so the rows add up to scmdan.
        int xn = 1;
        foreach (var (b, rate) in vat)
            await Database.Insert(Schema, new FAVROZUCT
            {
                xh = xx, xn = xn++, typ = "D", scmbd = b, scmdan = Math.Round(b * rate / 100, 2), sadzba_dph = rate, flg_dph = "A",
            });
    }

    public async Task<string> Status(string favxx)
    {
        var row = await Database.Row(Schema, "SELECT efastav, efapozn FROM FAV WHERE xx=:xx", new Map { { "xx", favxx } });
        // The result is efastav and efapozn joined by one space, as the tests compare it.
        return row["efastav"] + " " + row["efapozn"];
    }

    public string File(string name, string content)
    {
        // Names may contain subfolders, which are created. An existing file is overwritten, and
        // the full path is returned, for example to register it in FAPIMPORT.
        var path = Path.Combine(Dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        System.IO.File.WriteAllText(path, content);
        return path;
    }

    /// <summary>
    /// A UBL invoice or credit note from another supplier, as an access point delivers it.
    /// </summary>
    public static string Ubl(string id, string supplierDic, string buyerDic, decimal base23, bool creditNote = false, decimal prepaid = 0)
    {
        // Kind picks the root and line element names. A credit note also uses type code 381 and
        // CreditedQuantity.
        var kind = creditNote ? "CreditNote" : "Invoice";
        // All tax is at 23 %, rounded to cents: base 100 gives 23.00, base 10 gives 2.30.
        var tax = Math.Round(base23 * 0.23m, 2);
        // Invariant culture keeps '.' as the decimal sign. The text is compared verbatim with what
        // the XML endpoint returns, so any change here changes the expected output. For base 100
        // and prepaid 20 it holds tax 23.00, inclusive 123.00, payable 103.00 and a unit price of
        // 50 for quantity 2. PaymentID keeps only digits, so "PF-1" becomes "1".
        var xml = string.Create(System.Globalization.CultureInfo.InvariantCulture, $"""
            <?xml version="1.0" encoding="UTF-8"?>
            <{kind} xmlns="urn:oasis:names:specification:ubl:schema:xsd:{kind}-2" xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2" xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2">
              <cbc:CustomizationID>urn:cen.eu:en16931:2017</cbc:CustomizationID>
              <cbc:ID>{id}</cbc:ID>
              <cbc:IssueDate>{Today:yyyy-MM-dd}</cbc:IssueDate>
              <cbc:DueDate>{Today.AddDays(14):yyyy-MM-dd}</cbc:DueDate>
              <cbc:{kind}TypeCode>{(creditNote ? "381" : "380")}</cbc:{kind}TypeCode>
              <cbc:DocumentCurrencyCode>EUR</cbc:DocumentCurrencyCode>
              <cac:AdditionalDocumentReference>
                <cbc:ID>{id}</cbc:ID>
                <cac:Attachment><cbc:EmbeddedDocumentBinaryObject mimeCode="application/pdf" filename="{id}.pdf">JVBERi0xLjQKJeLjz9M=</cbc:EmbeddedDocumentBinaryObject></cac:Attachment>
              </cac:AdditionalDocumentReference>
              <cac:AccountingSupplierParty><cac:Party>
                <cbc:EndpointID schemeID="0245">{supplierDic}</cbc:EndpointID>
                <cac:PartyName><cbc:Name>Cudzí dodávateľ {supplierDic}</cbc:Name></cac:PartyName>
                <cac:PostalAddress><cbc:StreetName>Priemyselná 9</cbc:StreetName><cbc:CityName>Žilina</cbc:CityName><cbc:PostalZone>01001</cbc:PostalZone><cac:Country><cbc:IdentificationCode>SK</cbc:IdentificationCode></cac:Country></cac:PostalAddress>
                <cac:PartyTaxScheme><cbc:CompanyID>SK{supplierDic}</cbc:CompanyID><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:PartyTaxScheme>
                <cac:PartyLegalEntity><cbc:RegistrationName>Cudzí dodávateľ</cbc:RegistrationName><cbc:CompanyID schemeID="0158">11223344</cbc:CompanyID></cac:PartyLegalEntity>
              </cac:Party></cac:AccountingSupplierParty>
              <cac:AccountingCustomerParty><cac:Party>
                <cbc:EndpointID schemeID="0245">{buyerDic}</cbc:EndpointID>
                <cac:PartyName><cbc:Name>Dodávateľ s.r.o.</cbc:Name></cac:PartyName>
                <cac:PostalAddress><cbc:CityName>Bratislava</cbc:CityName><cac:Country><cbc:IdentificationCode>SK</cbc:IdentificationCode></cac:Country></cac:PostalAddress>
                <cac:PartyLegalEntity><cbc:RegistrationName>Dodávateľ s.r.o.</cbc:RegistrationName></cac:PartyLegalEntity>
              </cac:Party></cac:AccountingCustomerParty>
              <cac:PaymentMeans><cbc:PaymentMeansCode>30</cbc:PaymentMeansCode><cbc:PaymentID>{Regex.Replace(id, "\\D", "")}</cbc:PaymentID>
                <cac:PayeeFinancialAccount><cbc:ID>SK8975000000000012345671</cbc:ID></cac:PayeeFinancialAccount></cac:PaymentMeans>
              <cac:TaxTotal><cbc:TaxAmount currencyID="EUR">{tax}</cbc:TaxAmount>
                <cac:TaxSubtotal><cbc:TaxableAmount currencyID="EUR">{base23}</cbc:TaxableAmount><cbc:TaxAmount currencyID="EUR">{tax}</cbc:TaxAmount>
                  <cac:TaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>23</cbc:Percent><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal>
              </cac:TaxTotal>
              <cac:LegalMonetaryTotal>
                <cbc:LineExtensionAmount currencyID="EUR">{base23}</cbc:LineExtensionAmount>
                <cbc:TaxExclusiveAmount currencyID="EUR">{base23}</cbc:TaxExclusiveAmount>
                <cbc:TaxInclusiveAmount currencyID="EUR">{base23 + tax}</cbc:TaxInclusiveAmount>
                <cbc:PrepaidAmount currencyID="EUR">{prepaid}</cbc:PrepaidAmount>
                <cbc:PayableAmount currencyID="EUR">{base23 + tax - prepaid}</cbc:PayableAmount>
              </cac:LegalMonetaryTotal>
              <cac:{kind}Line>
                <cbc:ID>1</cbc:ID>
                <cbc:{(creditNote ? "CreditedQuantity" : "InvoicedQuantity")} unitCode="C62">2</cbc:{(creditNote ? "CreditedQuantity" : "InvoicedQuantity")}>
                <cbc:LineExtensionAmount currencyID="EUR">{base23}</cbc:LineExtensionAmount>
                <cac:Item><cbc:Name>Služby {id}</cbc:Name><cac:SellersItemIdentification><cbc:ID>SRV-1</cbc:ID></cac:SellersItemIdentification>
                  <cac:ClassifiedTaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>23</cbc:Percent><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:ClassifiedTaxCategory></cac:Item>
                <cac:Price><cbc:PriceAmount currencyID="EUR">{base23 / 2}</cbc:PriceAmount></cac:Price>
              </cac:{kind}Line>
            </{kind}>
            """);
        return xml;
    }
}

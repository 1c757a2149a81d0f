/*
 * Brings incoming e-invoices into the FAP purchase-invoice ledger in two separate stages.
 * ImportFiles first collects XML documents, either from an import directory or from a SAPI
 * mailbox, as the configured agent decides. It stores each document under the archive directory
 * and records it as a FAPIMPORT row. ParseFiles then picks up recent FAPIMPORT rows that have an
 * archive file but no xh mark yet. For each one it deserializes the XML, builds a FapModel with
 * its supplier, tax rows, totals, items and a new invoice number, and saves it. The row's xh is
 * then set to the new invoice key, or to ERROR on failure, so the next run does not take that row
 * again.
 */
using System.Globalization;
using System.Net.Http.Json;
using System.Text;
using Microsoft.Extensions.Logging;
using TangramAppServer.Core;
using TangramAppServer.EosFap;
using TangramLib.core;
using TangramLib.db;
using TangramLib.dbmodel;
using TangramLib.Files;

namespace TangramAppServer.EInvoiceSK;

/// <summary>
/// E-faktúry - FAP
/// </summary>
public class EinvoiceImport(string? schema = null)
{
    /// <summary>
    /// Schema name passed unchanged to every Sql, ConfigEInvoice and FapService this instance
    /// creates.
    /// </summary>
    private string _schema = schema;

    /// <summary>
    /// Shared by all instances and created lazily; the static helpers log through the
    /// null-conditional operator, so they write nothing until a public entry point has called
    /// InitLogger.
    /// </summary>
    private static Microsoft.Extensions.Logging.ILogger? _logger;

    private static void InitLogger()
    {
        // The null-coalescing assignment creates the logger only on the first call and keeps it
        // for the rest of the process.
        _logger ??= Context.LoggerFactory.CreateLogger(typeof(EinvoiceImport));
    }

    /// <summary>
    /// Načítanie nových XML súborov alebo SAPI
    /// </summary>
    /// <exception cref="EInvoiceException"></exception>
    public async Task<EInvoiceResult> ImportFiles(LogBuilder log)
    {
        // Called before any import work so the static helpers below have a logger to write to.
        InitLogger();
        using (var sql = new Sql(_schema))
        {
            var cfg = await new ConfigEInvoice(_schema).LoadAsync();
            log.AddWithTime("E-invoice: import XML documents, agent=" + cfg.EfaImpAgent);

            // The agent code selects the source. NONE only returns a result with a message and
            // imports nothing. FILE reads the import directory, and the four listed mailbox codes
            // go through SAPI. Any other value, including an empty or missing code, throws.
            var result = cfg.EfaImpAgent switch
            {
                "NONE" => new EInvoiceResult("Import e-faktúr je vypnutý"),
                "FILE" => await LoadFilesFromDirectory(sql, cfg, log),
                "DOKLADO" or "EDITEL" or "VERTECO" or "TESTVERT" => await LoadFilesFromSapi(sql, cfg, log),
                _ => throw new Exception("Nedefinovaný alebo neznámy kód agenta pre export [" + cfg.EfaImpAgent + "]")
            };

            log.AddWithTime("E-invoice: import finished, documents=" + result);
            return result;
        }
    }

    /// <summary>
    /// Analýza neparsovaných XML súborov
    /// </summary>
    public async Task<EInvoiceResult> ParseFiles(LogBuilder log)
    {
        // Each run of this method handles only rows that ImportFiles has already archived.
        InitLogger();
        var result = new EInvoiceResult("Analýza XML súborov, vytvorenie prijatých faktúr");

        using var sql = new Sql(_schema);

        // Takes rows whose xid is newer than 31 days, that have an archive file and whose xh is
        // still null. Because xh gets written on both success and failure, each imported document
        // is analysed at most once unless someone clears xh.
        var rows = await sql.ReadTable<FAPIMPORT>("xid>(sysdate-31) and archivefile is not null and xh is null", "xid");
        log.Add($"Zápis FAP do databázy, počet nových dokladov {rows.Count}");
        if (rows.Count == 0)
            return result;

        // Configuration and the FAP lock date are read once and then shared by all rows in this
        // run.
        var cfg = new ConfigEInvoice(_schema);
        await cfg.LoadAsync();

        // The lock date for the FAP ledger; GenFapFromEinv rejects invoices dated on or before it,
        // and a null value disables that check.
        var lockDate = await sql.FindDateAsync("SELECT zamok_do FROM ZAMKY WHERE xx='FAP'");

        foreach (var row in rows)
        {
            // The try/catch wraps each row on its own, so a bad document is marked and counted
            // while the loop goes on with the rest.
            try
            {
                log.Add("- analýza dokladu " + row.xx + " XML=" + row.archivefile);
                if (row.archivefile == null)
                    throw new Exception("Import dokladu " + row.xx + " - nezadaný názov archívneho súboru");

                var einv = await ParseXmlFile(row.archivefile);
                // The FAPIMPORT key doubles as the efaid of the new invoice, and SaveFapToDatabase
                // later uses it to find the row to mark.
                var fap = await GenFapFromEinv(sql, row.xx!, einv, cfg, lockDate);
                await SaveFapToDatabase(sql, fap);
                log.Add($"- vytvorená faktúra {fap}");
                result.CountOk++;
            }
            catch (Exception ex)
            {
                var error = "Chyba: " + Exceptions.FormatMessage(ex);
                log.Add(error);
                _logger?.LogError(error);

                // Marking the row with xh=ERROR removes it from the selection above, and the
                // formatted exception text is kept in its log column.
                var data = new Map
                {
                    { "xh", "ERROR" },
                    { "log", error },
                };

                await UpdateFapimport(sql, row.xx!, data);
                result.CountErr++;
            }
        }

        log.Add(result.ToString());
        return result;
    }

    /// <summary>
    /// Načitanie e-invoice XML do čistého objektu
    /// </summary>
    public static async Task<EInvoiceModel> ParseXmlFile(string filename)
    {
        // Credit notes are rewritten as text into invoice shape before deserializing: CreditNote
        // becomes Invoice and CreditedQuantity becomes InvoicedQuantity. That way one
        // EInvoiceModel reads both kinds of document. The replace affects every occurrence of
        // these substrings in the file.
        var content = await File.ReadAllTextAsync(filename);
        if (content.Contains("<CreditNote"))
            content = content.Replace("CreditedQuantity", "InvoicedQuantity").Replace("CreditNote", "Invoice");

        var parsed = Xml.DeserializeFromString<EInvoiceModel>(content);
        // A null deserialization result is turned into an exception, so callers always get a
        // non-null model or a throw.
        if (parsed == null)
            throw new Exception("E-invoice XML parse error");

        return parsed;
    }

    /// <summary>
    /// Spracovanie E-Faktúry do čistého modelu
    /// </summary>
    private static async Task<FapModel> GenFapFromEinv(Sql sql, string documentId, EInvoiceModel einv, ConfigEInvoice cfg, DateOnly? lockDate)
    {
        // The exchange rate stays fixed at 1, matching the EUR currency set further down.
        decimal kurz = 1;

        var cDfp = await ParseInvoiceType(sql, cfg, einv.InvoiceTypeCode);
        var firma = await ParseSupplier(sql, einv.AccountingSupplierParty.Party);

        var faktdod = einv.ID.Value!;
        // The tax point date takes priority over the issue date. The chosen date drives the
        // duplicate message, the lock check and all the derived dates below.
        var datum = einv.TaxPointDate ?? einv.IssueDate;

        // The duplicate check runs before the lock-date check, so a document that is both
        // duplicate and locked is reported as a duplicate.
        var fakturaExist = await CheckExist(sql, firma.firma!, faktdod);
        if (!string.IsNullOrEmpty(fakturaExist))
            throw new EInvoiceException("Faktúra " + faktdod + " už existuje v databáze pod číslom " + fakturaExist);

        // The comparison is inclusive: an invoice dated exactly on the lock date is rejected as
        // well.
        if (lockDate != null)
            if (datum <= lockDate)
                throw new EInvoiceException($"Faktúra {faktdod} zo dňa {datum:dd.MM.yyyy} je v uzamknutom obodobí {lockDate:dd.MM.yyyy}");

        var fap = new FapModel();
        fap.Head.efaid = documentId;
        fap.Head.df = cDfp.xx!;
        fap.Head.faktdod = faktdod;
        // An account code set on the supplier overrides the default one from the invoice type.
        fap.Head.uctkod = firma.fapuctkod ?? cDfp.uctkod!;
        fap.Head.uctflg = "A";
        fap.Head.firma = firma.firma;
        fap.Head.pobocka = null;
        fap.Head.icdph = einv.AccountingSupplierParty.Party.PartyTaxScheme?.CompanyID?.Value;
        fap.Head.uicdph = einv.AccountingCustomerParty.Party.PartyTaxScheme?.CompanyID?.Value;
        // Without a payment ID in the document, the supplier's invoice number is used as vs.
        fap.Head.vs = einv.PaymentMeans?.PaymentID ?? fap.Head.faktdod;
        fap.Head.ks = null;
        fap.Head.ss = firma.ss;
        fap.Head.popis = einv.Note ?? einv.InvoiceLine.FirstOrDefault()?.Item.Name;
        fap.Head.sp_uhrady = ParsePaymentMeansCode(einv.PaymentMeans?.PaymentMeansCode);
        fap.Head.c_kodbuctu = cDfp.c_kodbuctu!;
        fap.Head.bankucet = einv.PaymentMeans?.PayeeFinancialAccount?.ID.Value;
        fap.Head.d_zdanpl = datum;
        fap.Head.d_prij = Values.DateNow();
        fap.Head.d_splatn = einv.DueDate ?? einv.IssueDate;
        fap.Head.d_zauct = fap.Head.d_zdanpl;
        fap.Head.d_kurzdph = fap.Head.d_zdanpl;
        fap.Head.d_uhrad = null;
        fap.Head.d_origdod = fap.Head.d_zdanpl;
        fap.Head.kvdatum = fap.Head.d_zdanpl;
        fap.Head.str = null;
        fap.Head.zak = null;
        fap.Head.kp = null;
        // An order reference whose ID is the literal "NA" counts as missing, and the buyer
        // reference is used in its place.
        fap.Head.objcis = einv.OrderReference != null && einv.OrderReference.ID.Value != "NA" ? einv.OrderReference.ID.Value : einv.BuyerReference;
        fap.Head.prilohy = null;

        // Document types 381 and 383 pick the correction VAT-type list, and every other type picks
        // the standard list. ParseTax must run before the scmzao line because that line reads the
        // scmbd and scmdan totals ParseTax fills.
        ParseTax(fap, einv, einv.InvoiceTypeCode is "381" or "383" ? cfg.EfaDphOprava : cfg.EfaDphStandard);
        await ParseTotals(sql, fap, einv);

        fap.Head.c = "EUR";
        fap.Head.kurz = kurz;
        fap.Head.kurzdph = kurz;
        // Remainder of payable plus prepaid over base plus tax. For example, with payable 70,
        // prepaid 50, base 100 and tax 20 the result is 0; with payable 120.01, no prepaid, base
        // 100 and tax 20 it is 0.01.
        fap.Head.scmzao = fap.Head.scmuhr.GetValueOrDefault() + fap.Head.scmzal.GetValueOrDefault() - fap.Head.scmbd - fap.Head.scmdan;
        fap.Head.sumzal = fap.Head.scmzal;
        fap.Head.sumzao = fap.Head.scmzao;
        fap.Head.sumuhr = fap.Head.scmuhr;
        fap.Head.schvalena = "C";
        fap.Head.xp = "0";
        fap.Head.povodna = einv.BillingReference?.InvoiceDocumentReference.ID?.Value;
        fap.Head.f_dph68 = false;
        fap.Head.doklad_dph53b = null;
        fap.Head.uo = Values.FormatDateUo(fap.Head.d_zauct);
        // The number is drawn from the invoice type's format and the posting date, with today used
        // when d_zauct is null.
        fap.Head.faktc = await CreateFaktc(sql, cDfp, fap.Head.d_zauct ?? Values.DateNow());

        ParseItems(fap, einv);
        return fap;
    }

    /// <summary>
    /// Načítanie PEPPOL ID z adresy 0
    /// </summary>
    private static async Task<string?> LoadPeppolId(Sql sql)
    {
        // The PEPPOL participant ID is taken from the dicdu column of the ADRESA record with key
        // '0'; it may be null.
        return await sql.FindStringAsync("SELECT dicdu FROM ADRESA WHERE xx='0'");
    }

    /// <summary>
    /// Uloženie do XML archívneho súbora
    /// </summary>
    private static string SaveXmlToArchiveFile(string archivedir, string documentId, DateOnly date, string xmlContent)
    {
        // The path is checked by CreateArchiveFilename before any directory is created or any file
        // is written.
        var archiveFilename = CreateArchiveFilename(archivedir, documentId, date);
        FileUtils.CheckDirectory(archiveFilename);
        // An existing file with the same name is overwritten; the content is written as UTF-8.
        File.WriteAllText(archiveFilename, xmlContent, Encoding.UTF8);
        _logger?.LogInformation("Doklad uložený do súboru " + archiveFilename);
        return archiveFilename;
    }

    /// <summary>
    /// Uloženie faktúry do databázy
    /// </summary>
    private async Task SaveFapToDatabase(Sql sql, FapModel fap)
    {
        // The invoice is saved first and the FAPIMPORT row marked afterwards, so a failed save
        // leaves xh unset and ParseFiles records ERROR on the row instead.
        var dao = new FapService(_schema);
        await dao.Save(fap);

        var data = new Map
        {
            { "xh", fap.Head.xx! },
            { "log", $"Faktúra {fap.Head.df}/{fap.Head.faktc}, vytvorená {DateTime.Now}" },
        };

        // Writing the invoice key into xh takes the row out of the ParseFiles selection.
        await UpdateFapimport(sql, fap.Head.efaid ?? string.Empty, data);
    }

    /// <summary>
    /// Vytvorenie názvu XML archívneho dokladu
    /// </summary>
    private static string CreateArchiveFilename(string archivedir, string documentId, DateOnly date)
    {
        // The layout is archivedir/FAP/yyyy/MM/<documentId>.xml, with the year padded to four
        // digits and the month to two.
        var path = Path.Join(archivedir, "FAP", date.Year.ToString("0000"), date.Month.ToString("00"), documentId + ".xml");

        // Resolves both paths and rejects any document ID whose result falls outside
        // archivedir/FAP. For example, an ID of ../../../x climbs out of the month, year and FAP
        // folders, so the relative path starts with ".." and an EInvoiceException is thrown.
        var baseDir = Path.GetFullPath(Path.Join(archivedir, "FAP"));
        var relative = Path.GetRelativePath(baseDir, Path.GetFullPath(path));
        if (relative == ".." ||
            relative.StartsWith(".." + Path.DirectorySeparatorChar) ||
            relative.StartsWith(".." + Path.AltDirectorySeparatorChar) ||
            Path.IsPathRooted(relative))
            throw new EInvoiceException("Neplatné ID dokladu pre názov archívneho súboru [" + documentId + "]");

        return path;
    }

    /// <summary>
    /// Aktualizácia FAPIMPORT
    /// </summary>
    private static async Task UpdateFapimport(Sql sql, string xx, Map data)
    {
        // Updates the FAPIMPORT row whose xx equals the given key with the columns in data.
        await sql.UpdateAsync("FAPIMPORT", "xx", xx, data);
    }

    /// <summary>
    /// Parsovanie spôsobu úhrady z LegalMonetaryTotal.PaymentMeansCode EFA 6.20
    /// </summary>
    /// <param name="code"></param>
    private static string ParsePaymentMeansCode(string? code)
    {
        // Maps document payment-means codes to local payment types; a null or unlisted code falls
        // back to "P".
        return code switch
        {
            "1" => "X",
            "10" => "H",
            "57" => "Y",
            "59" => "I",
            "68" => "V",
            "97" => "Z",
            _ => "P",
        };
    }

    /// <summary>
    /// Parsovanie druhu faktúry podľa InvoiceTypeCode
    /// </summary>
    private static async Task<C_DFP> ParseInvoiceType(Sql sql, ConfigEInvoice cfg, string einvType)
    {
        // Codes 381, 383 and 388 each have their own configured invoice type, and every other code
        // uses the plain invoice setting.
        var df =
            einvType switch
            {
                "381" => cfg.EfaDfDobropis,
                "383" => cfg.EfaDfVrubopis,
                "388" => cfg.EfaDfZaloha,
                _ => cfg.EfaDfFaktura,
            };

        // Both a missing configuration entry and an unknown C_DFP key stop the document with an
        // exception naming the code or key.
        if (df == null)
            throw new Exception("Konfigurácia E-faktúry nemá zadaný druh faktúry pre kód [" + einvType + "]");

        var cDfp = await sql.FindByIdAsync<C_DFP>(df);
        if (cDfp == null)
            throw new Exception("Druh faktúry nenájdený v číselníku [" + df + "]");

        return cDfp;
    }

    /// <summary>
    /// Parsovanie dodávateľa
    /// </summary>
    private static async Task<FIRMY> ParseSupplier(Sql sql, PartyModel supplier)
    {
        // Only supplier endpoints with scheme ID 0245 are accepted; the endpoint value is then
        // used as the supplier's dicdu.
        var schemeId = supplier.EndpointID.SchemeID;
        if (schemeId != "0245")
            throw new Exception("Dodávateľ - neplatné DIČ - AccountingSupplierParty.EndpointID.Schema=" + schemeId + ", musí byť 0245");

        var dic = supplier.EndpointID.Value;
        if (dic == null)
            throw new Exception("Dodávateľ - nezadané DIČ v AccountingSupplierParty");

        // Looks only at records with no pobocka whose neaktivna is null or 'B'. Single quotes in
        // the value are doubled before it is placed into the SQL text.
        var where = "pobocka is null and (neaktivna is null or neaktivna='B') and dicdu='" + dic.Replace("'", "''") + "'";
        var dbs = await sql.ReadTable<FIRMY>(where, "xx");
        // Exactly one match is reused, and several matches are an error. No match falls through to
        // creating a new supplier.
        if (dbs.Count == 1)
            return dbs[0];

        if (dbs.Count > 1)
            throw new Exception("V databáze sa nachádza viac firiem s rovnakým DIČ [" + dic + "]");

        // The new supplier uses the endpoint value as both key and firma, and its name, address
        // and registration fields are filled from the document's party data.
        var firma = new FIRMY
        {
            xx = dic,
            firma = dic,
            f = "P",
            @do = "D",
            neaktivna = "B",
            ico = supplier.PartyLegalEntity.CompanyID?.Value,
            dicdu = dic,
            icdph = supplier.PartyTaxScheme?.CompanyID?.Value,
            nazov1 = supplier.PartyName?.Name,
            ulica = supplier.PostalAddress.StreetName,
            mesto = supplier.PostalAddress.CityName,
            psc = supplier.PostalAddress.PostalZone,
            stat = supplier.PostalAddress.Country.IdentificationCode,
            druh_statu = "A",
            zlavatyp = "B",
            register = supplier.PartyLegalEntity.CompanyLegalForm,
        };

        await sql.InsertAsync(firma);
        return firma;
    }

    /// <summary>
    /// Parsovanie DPH položiek faktúry
    /// </summary>
    private static void ParseTax(FapModel fap, EInvoiceModel einv, List<C_TYPDPH> typyDph)
    {
        // For credit documents every amount is negated, so credit notes land as negative values in
        // the ledger.
        var isCredit = einv.IsDobropis();

        // Each tax subtotal becomes one row of type "D", with base and tax copied into the scm and
        // sum column pairs.
        foreach (var sub in einv.TaxTotal.TaxSubtotal)
        {
            var tax = sub.TaxCategory;
            var row = new FAPROZUCT
            {
                typ = "D",
                scmbd = isCredit  ? 0 - sub.TaxableAmount.Value : sub.TaxableAmount.Value,
                sumbd = isCredit  ? 0 - sub.TaxableAmount.Value : sub.TaxableAmount.Value,
                sumbduct = isCredit  ? 0 - sub.TaxableAmount.Value : sub.TaxableAmount.Value,
                scmdan = isCredit  ? 0 - sub.TaxAmount.Value : sub.TaxAmount.Value,
                sumdan = isCredit  ? 0 - sub.TaxAmount.Value : sub.TaxAmount.Value, 
                kvsumdan = null,
                popis = $"{tax.ID.Value} {tax.Percent}% {tax.TaxExemptionReasonCode} {tax.TaxExemptionReason}",
            };

            var cDph = FindTypDph(typyDph, tax);
            // A subtotal with no matching VAT type is still kept, with "?" in dphtyp and kvoddiel.
            row.dphtyp = cDph?.xx ?? "?";
            row.kvoddiel = cDph?.kvoddiel ?? "?";

            fap.Rows.Add(row);
        }

        // The head totals are reset and rebuilt from every row present at this point. Since
        // ParseTax runs before ParseTotals, these are only the "D" rows, with null amounts counted
        // as zero.
        fap.Head.scmbd = 0;
        fap.Head.scmdan = 0;
        fap.Head.sumbd = 0;
        fap.Head.sumdan = 0;

        foreach (var row in fap.Rows)
        {
            fap.Head.scmbd += row.scmbd.GetValueOrDefault();
            fap.Head.scmdan += row.scmdan.GetValueOrDefault();
            fap.Head.sumbd += row.sumbd.GetValueOrDefault();
            fap.Head.sumdan += row.sumdan.GetValueOrDefault();
        }
    }

    /// <summary>
    /// Parsovanie súm faktúry
    /// </summary>
    private static async Task ParseTotals(Sql sql, FapModel fap, EInvoiceModel einv)
    {
        var total = einv.LegalMonetaryTotal;
        var isCredit = einv.IsDobropis();

        // The payable amount becomes scmuhr, negated for credit documents just like the tax rows.
        fap.Head.scmuhr = isCredit ? 0  - total.PayableAmount.Value : total.PayableAmount.Value;

        // A prepaid row of type "Z" is added only when a non-zero prepaid amount is present.
        if (total.PrepaidAmount != null && total.PrepaidAmount.Value != 0)
        {
            var row = new FAPROZUCT
            {
                typ = "Z",
                scmzal = isCredit ? 0 - total.PrepaidAmount.Value : total.PrepaidAmount.Value,
                sumzal = isCredit ? 0 - total.PrepaidAmount.Value : total.PrepaidAmount.Value,
                scmsal = isCredit ? 0 - total.PrepaidAmount.Value : total.PrepaidAmount.Value,
                sumsal = isCredit ? 0 - total.PrepaidAmount.Value : total.PrepaidAmount.Value,
                mena = "EUR",
                ucet = await sql.FindStringAsync("SELECT min(xx) FROM C_UCT_ROZVRH WHERE xx like '314%' and length(xx)>3"),
            };

            fap.Rows.Add(row);
            // scmzal stays null without a prepaid amount, and the scmzao formula then reads it as
            // zero.
            fap.Head.scmzal = row.scmzal;
        }
    }

    /// <summary>
    /// Parsovanie množstiev a jednotkovej ceny
    /// </summary>
    private static void ParseItems(FapModel fap, EInvoiceModel einv)
    {
        var isCredit = einv.IsDobropis();

        // Each document line becomes one item. Quantity and line amount are negated for credit
        // documents, while the unit price keeps its sign.
        foreach (var line in einv.InvoiceLine)
        {
            var row = new FAPITEMS
            {
                id = line.ID.Value,
                note = line.Note,
                qty = isCredit  ? 0 - line.InvoicedQuantity.Value : line.InvoicedQuantity.Value,
                unit = line.InvoicedQuantity.UnitCode,
                amount = isCredit  ? 0 - line.LineExtensionAmount.Value : line.LineExtensionAmount.Value,
                price = line.Price.PriceAmount.Value,
                acref = line.AccountingCost,
                ordref = line.OrderLineReference?.LineID,
                itemdesc = line.Item.Description,
                itemname = line.Item.Name,
                itembuyid = line.Item.BuyersItemIdentification?.ID.Value,
                itemsellid = line.Item.SellersItemIdentification?.ID.Value,
                itemstdid = line.Item.StandardItemIdentification?.ID.Value,
                itemcountry = line.Item.OriginCountry?.IdentificationCode,
                itemtaxid = line.Item.ClassifiedTaxCategory.ID.Value,
                itemtaxperc = line.Item.ClassifiedTaxCategory.Percent,
            };

            fap.Items.Add(row);
        }
    }

    /// <summary>
    /// Vyhľadanie typu DPH podľa sadzby a flagu
    /// </summary>
    private static C_TYPDPH? FindTypDph(List<C_TYPDPH> typyDph, TaxCategoryModel tax)
    {
        // Tax category E maps to flag E and AE to flag B, and every other category maps to flag A.
        var flg = tax.ID.Value switch
        {
            "E" => "E",
            "AE" => "B",
            _ => "A",
        };

        // Returns the first VAT type whose rate and flag both match, or null when none does.
        return typyDph.Find(x => x.sadzba == tax.Percent && x.flg_dph == flg);
    }

    /// <summary>
    /// Vytvorenie čísla faktúry podľa formátu číselníka DF
    /// </summary>
    /// <exception cref="OverflowException"></exception>
    private static async Task<string> CreateFaktc(Sql sql, C_DFP cDfp, DateOnly dZauct)
    {
        // With no digit count configured, the sequence part is six digits long.
        var digits = cDfp.vdigits.GetValueOrDefault(6);

        // The prefix is a date part chosen by vprefix, followed by vcode; an unlisted vprefix adds
        // no date part.
        var prefix = (cDfp.vprefix switch
        {
            "1" => dZauct.ToString("yy", CultureInfo.InvariantCulture),
            "2" => dZauct.ToString("yyMM", CultureInfo.InvariantCulture),
            "3" => dZauct.ToString("yyyy", CultureInfo.InvariantCulture),
            "4" => dZauct.ToString(Values.FMT_DATE_UO, CultureInfo.InvariantCulture),
            _ => string.Empty
        }) + cDfp.vcode;

        // Underscore is the single-character wildcard of SQL LIKE, so only numbers with exactly
        // this prefix and digit count take part in the maximum.
        var faktc = prefix + new string('_', digits);
        var data = new Map
        {
            { "df", cDfp.xx },
            { "faktc", faktc },
        };

        var fmax = await sql.FindStringAsync("SELECT max(faktc) FROM FAP WHERE df=:df and faktc like :faktc", data);

        // Takes the last digits characters of the current maximum as a number, or 0 when there is
        // none, and adds one. For example, with prefix "FA" and six digits, a maximum of FA000041
        // gives 42, returned as FA000042.
        var next = Values.ToLong(Values.TakeLast(fmax, digits), 0L) + 1;
        var nextStr = next.ToString("D" + digits.ToString());

        // Padding never shortens a number, so a longer string means the sequence ran out; for
        // example, 999999 + 1 gives seven characters for six digits.
        if (nextStr.Length > digits)
            throw new OverflowException($"Poradové číslo faktúry {cDfp.xx} presiahlo max. počet číslic {digits}");

        return prefix + nextStr;
    }

    /// <summary>
    /// Načitanie NOVÝCH e-faktúr cez Sapi
    /// </summary>
    private static async Task<EInvoiceResult> LoadFilesFromSapi(Sql sql, ConfigEInvoice cfg, LogBuilder log)
    {
        try
        {
            var result = new EInvoiceResult("Import XML súborov cez poštára " + cfg.EfaImpAgent);

            // The client is initialised for import before the PEPPOL ID is read and the list of
            // new documents is requested for it.
            var sapi = await new ClientSapi(cfg).InitImport();
            var peppolId = await LoadPeppolId(sql);

            var documents = await sapi.ReceiveList(peppolId);
            var message = "Načítanie nových e-faktúr, počet dokladov " + documents.Count;
            log.Add(message);

            _logger?.LogInformation(message);
            if (documents.Count == 0)
                return result;

            // Documents are handled one after another; a failed acknowledgement does not stop the
            // loop, but any other exception ends the whole import.
            foreach (var docMeta in documents)
                await LoadFileFromSapi(sql, cfg, log, peppolId, sapi, docMeta);

            // Counts every listed document, including ones that were already archived earlier.
            result.CountOk = documents.Count;
            return result;
        }
        catch (Exception ex)
        {
            // Wraps any failure in an exception that names the agent, keeping the original as its
            // inner exception.
            var error = "Chyba pri importe XML súborov SAPI-SK " + cfg.EfaImpAgent;
            log.Add(error);
            throw new Exception(error, ex);
        }
    }

    /// <summary>
    /// Stiahnutie 1 XML súboru cez Sapi z Postera
    /// </summary>
    private static async Task LoadFileFromSapi(Sql sql, ConfigEInvoice cfg, LogBuilder log, string peppolId, ClientSapi sapi, DocumentMetadata docMeta)
    {
        // A missing document ID becomes an empty string and is used as the FAPIMPORT key.
        var id = docMeta.DocumentId ?? string.Empty;
        log.Add("- načítanie dokladu " + docMeta);

        // uloženie do archívu
        var key = new Map
        {
            { "xx", id },
        };

        // A document already in FAPIMPORT is not downloaded again, so a retry after a failed
        // acknowledgement only repeats the acknowledgement.
        var exist = await sql.FindLongAsync("SELECT count(*) FROM FAPIMPORT WHERE xx=:xx", key);
        if (exist == null || exist.Value == 0)
        {
            var xmlContent = await sapi.ReceiveEinvoice(peppolId, id);

            var archivedir = cfg.GetArchDir();
            // Documents from the mailbox are filed under today's date rather than the invoice
            // date.
            var filename = SaveXmlToArchiveFile(archivedir, id, Values.DateNow(), xmlContent);
            log.Add("- súbor uložený do archívu " + filename);
            _logger?.LogInformation($"Nový doklad {docMeta} -> {filename}");

            var fapimport = new FAPIMPORT
            {
                xx = docMeta.DocumentId,
                agent = cfg.EfaImpAgent,
                sender = docMeta.SenderParticipantId,
                created = docMeta.CreationDateTime,
                archivefile = filename,
            };

            await sql.InsertAsync(fapimport);
        }
        else
        {
            log.Add("- dokument už existuje v archíve");
            _logger?.LogInformation("Dokument " + id + " už existuje v archíve");
        }

        // Acknowledgement runs for both new and existing documents. A failure is logged and not
        // rethrown, which leaves confirmed unset on the row.
        try
        {
            await sapi.SendAcknowledge(peppolId, id);

            var map = new Map
            {
                { "confirmed", DateTime.Now.ToString(Values.FMT_DATETIME_ISO, CultureInfo.InvariantCulture) },
            };

            await UpdateFapimport(sql, id!, map);
            log.Add("Dokument " + id + " - potvrdené prijatie");
        }
        catch (Exception ex)
        {
            var error = "Chyba pri pokuse o potvrdenie prijatia dokumentu\r\n" + Exceptions.FormatMessage(ex);
            log.Add(error);
            _logger?.LogError(error, ex);
        }
    }

    /// <summary>
    /// Načítanie XML súborov z adresára Import
    /// </summary>
    private static async Task<EInvoiceResult> LoadFilesFromDirectory(Sql sql, ConfigEInvoice cfg, LogBuilder log)
    {
        // Without a configured directory, the relative path Einvoice/FAP/Import is used.
        var impdir = string.IsNullOrEmpty(cfg.EfaImpDir) ? Path.Combine("Einvoice", "FAP", "Import") : cfg.EfaImpDir;
        var archdir = cfg.GetArchDir();
        var result = new EInvoiceResult("Import XML súborov z adresára " + impdir);

        try
        {
            FileUtils.CheckDirectory(impdir);
            FileUtils.CheckDirectory(archdir);

            var files = Directory.GetFiles(impdir, "*.xml");
            if (files.Length == 0)
                return result;

            foreach (var filename in files)
            {
                log.Add("- import súboru " + filename);

                // A file that is not an e-invoice is moved into FAP/Error and counted as an
                // error, so the remaining files are still imported.
                EInvoiceModel fapin;
                try
                {
                    fapin = await ParseXmlFile(filename);
                }
                catch (Exception exParse)
                {
                    // Files that fail to parse are moved into FAP/Error under the archive
                    // directory, replacing any file with the same name there.
                    var fileErrorpath = Path.Combine(archdir, "FAP", "Error", Path.GetFileName(filename));
                    FileUtils.CheckDirectory(fileErrorpath);

                    log.Add("- chybný súbor " + Exceptions.FormatMessage(exParse) + ", presunutý do " + fileErrorpath);
                    File.Move(filename, fileErrorpath, true);
                    result.CountErr++;
                    continue;
                }

                var supplier = fapin.AccountingSupplierParty.Party;
                var dic = supplier.EndpointID.Value ?? string.Empty;
                var issueDate = fapin.IssueDate;

                // Slashes in the invoice number are replaced with '~' so the ID does not add
                // folders to the archive path. For example, FA/12 becomes FA~12 inside
                // supplier-date-number.
                var faktDod = (fapin.ID.Value ?? string.Empty).Replace('/', '~');
                var documentId = dic + "-" + Values.FormatDateData(issueDate) + "-" + faktDod;

                var key = new Map
                {
                    { "xx", documentId },
                };

                // The key is built from the document itself, so the same file imported twice gives
                // the same key and is moved to FAP/Error as an error.
                var exist = await sql.FindLongAsync("SELECT count(*) FROM FAPIMPORT WHERE xx=:xx", key);
                if (exist is not (null or 0))
                {
                    var fileErrorpath = Path.Combine(archdir, "FAP", "Error", Path.GetFileName(filename));
                    FileUtils.CheckDirectory(fileErrorpath);

                    log.Add("- dokument " + documentId + " už existuje, súbor vynechaný, presunutý do " + fileErrorpath);
                    File.Move(filename, fileErrorpath, true);
                    result.CountErr++;
                }
                else
                {
                    // Directory imports are filed under the invoice's issue date, and confirmed is
                    // set straight away because nothing needs acknowledging.
                    var filearch = CreateArchiveFilename(archdir, documentId, issueDate);
                    FileUtils.CheckDirectory(filearch);

                    // Copy to archive
                    File.Copy(filename, filearch, true);
                    log.Add("- súbor uložený do archívu " + filearch);

                    var fapimport = new FAPIMPORT
                    {
                        xx = documentId,
                        agent = cfg.EfaImpAgent,
                        sender = dic,
                        created = Values.FormatDateIso(issueDate),
                        confirmed = DateTime.Now.ToString(Values.FMT_DATETIME_ISO, CultureInfo.InvariantCulture),
                        archivefile = filearch,
                    };

                    // The source file is deleted only after the copy and the database insert have
                    // both gone through, so a failure before then leaves it in place for the next
                    // run.
                    await sql.InsertAsync(fapimport);

                    // vymaz radne nacitavany
                    File.Delete(filename);
                    result.CountOk++;
                }
            }

            return result;
        }
        catch (Exception ex)
        {
            // Any failure outside the per-file parse step ends the whole run and is rethrown
            // wrapped with the import directory name.
            var error = "Chyba pri importe XML súborov z adresára " + impdir;
            log.Add(error);
            throw new Exception(error, ex);
        }
    }

    /// <summary>
    /// Kontrola duplicity
    /// </summary>
    private static async Task<string?> CheckExist(Sql sql, string firma, string faktdod)
    {
        var data = new Map
        {
            { "firma", firma },
            { "faktdod", faktdod },
        };

        // Looks for an invoice from the same supplier with the same supplier number posted within
        // the last 180 days, newest first. It returns its type, number and posting date as one
        // string, or null when there is none.
        var sqlCheck =
            "SELECT df || '/' || faktc || ' ' || TO_CHAR(d_zauct, 'DD.MM.YYYY')\r\n" +
            "FROM FAP\r\n" +
            "WHERE firma=:firma and faktdod=:faktdod and d_zauct>(trunc(sysdate)-180)\r\n" +
            "ORDER BY d_zauct desc";

        return await sql.FindStringAsync(sqlCheck, data);
    }
}

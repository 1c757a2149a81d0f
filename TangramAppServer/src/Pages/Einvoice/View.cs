/*
 * Razor page that shows an archived electronic invoice. The GET handler finds the archive file
 * name by document id in the given database schema and parses that XML file into the invoice
 * model. It then exposes the supplier and customer parties. From the invoice's payment data it
 * builds a PAY by square string, which is drawn as an SVG QR code. Any failure during loading
 * becomes a 400 response that carries the formatted message.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using QRCoder;
using TangramAppServer.EInvoiceSK;
using TangramLib.core;
using TangramLib.db;
using TangramLib.PayBySquare;

namespace TangramAppServer.Pages.Einvoice;

public class View : PageModel
{
    public string? Schema { get; set; }
    public string? DocId { get; set; }
    public string? Filename { get; set; }

    /// <summary>
    /// Marked required, but assigned only by LoadData. A failed load returns BadRequest, so the
    /// page is never rendered without these values.
    /// </summary>
    public required EInvoiceModel Ei { get; set; }
    public required PartyModel Sp { get; set; }
    public required PartyModel Cp { get; set; }
    public string? PayBySquareSvg { get; set; }

    public async Task<IActionResult> OnGetAsync(string schema, string docid)
    {
        Schema = schema;
        DocId = docid;
        // Schema and DocId are stored before this check. Schema itself is never validated here.
        if (docid == null)
        {
            return BadRequest("Missing query parameter [docid]");
        }
        System.Console.WriteLine($"PAGE View id={docid}");
        // The Sql connection is disposed as soon as loading ends, before the page renders. The
        // page therefore only uses values already loaded.
        try
        {
            using (var sql = new Sql(schema))
            {
                await LoadData(sql, docid);
            }
        }
        catch (System.Exception ex)
        {
            var message = Exceptions.FormatMessage(ex);
            Console.WriteLine(message);
            return BadRequest(message);
        }
        return Page();
    }

    private async Task LoadData(Sql sql, string docid)
    {
        // Reads the archive file path from FAPIMPORT, matching column xx to the document id
        // through a bound parameter.
        Filename = await sql.FindStringAsync("SELECT archivefile FROM FAPIMPORT where xx=:xx", new () { { "xx", docid } });
        if (string.IsNullOrEmpty(Filename))
        {
            throw new System.Exception($"Archive file name not found (document {docid})");
        }

        // The null-forgiving operator only silences the compiler. The explicit null check below
        // still throws on a parse failure.
        Ei = (await EinvoiceImport.ParseXmlFile(Filename))!;
        if (Ei == null)
        {
            throw new System.Exception($"Archive file parsing error, file={Filename})");
        }
        Sp = Ei.AccountingSupplierParty.Party;
        Cp = Ei.AccountingCustomerParty.Party;

        // Must run after Ei is set, because it reads the invoice ID, payable amount, payment means
        // and supplier name.
        var text = GeneratePayBySquare(Ei);
        PayBySquareSvg = GenerateQr(text);
    }

    private static string GeneratePayBySquare(EInvoiceModel ei)
    {
        var doc = new PayBySquareDocument();
        doc.InvoiceId = ei.ID.Value;
        doc.Payment.Amount = ei.LegalMonetaryTotal.PayableAmount.Value;
        // No due date is encoded. Variable symbol, IBAN and BIC stay null when the invoice has no
        // payment means or account.
        doc.Payment.PaymentDueDate = null;
        doc.Payment.VariableSymbol = ei.PaymentMeans?.PaymentID;
        doc.Payment.Iban = ei.PaymentMeans?.PayeeFinancialAccount?.ID.Value;
        doc.Payment.Bic = ei.PaymentMeans?.PayeeFinancialAccount?.FinancialInstitutionBranch?.ID.Value;
        doc.BeneficiaryName = ei.AccountingSupplierParty.Party.PartyName?.Name;

        return PayBySquareGenerator.GenerateString(doc);
    }

    private static string GenerateQr(string text)
    {
        using var generator = new QRCodeGenerator();
        // Error correction level Q lets a QR reader recover roughly a quarter of damaged
        // codewords.
        using var data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q);
        using var qrCode = new SvgQRCode(data);
        // Draws each QR module as a 3-pixel square in the SVG.
        return qrCode.GetGraphic(3);
    }


}

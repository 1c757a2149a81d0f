namespace TangramAppServer.EInvoiceSK;

/// <summary>
/// Outcome of one e-invoice run: its description and the counts of processed, failed and skipped
/// documents.
/// </summary>
public class EInvoiceResult(string text)
{
    public string Text { get; } = text;
    public int CountOk { get; set; }
    public int CountErr { get; set; }
    public int CountSkip { get; set; }

    public override string ToString() => $"{Text}: spracované {CountOk}, chybné {CountErr}, vynechané {CountSkip}";
}

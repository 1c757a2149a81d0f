namespace TangramLib.PayBySquare;

/// <summary>
/// IBAN, BIC, amount, currency, VS, SS, KS, beneficiary…
/// </summary>
public class PayBySquareDocument
{
    public string? InvoiceId { get; set; }

    public string? BeneficiaryName { get; set; }
    public string? BeneficiaryAddress1 { get; set; }
    public string? BeneficiaryAddress2 { get; set; }

    /// <summary>
    /// Initialised because Serialize reads it without a null check.
    /// </summary>
    public Payment Payment { get; set; } = new Payment();
}

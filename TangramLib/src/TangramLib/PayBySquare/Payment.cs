/*
 * Holds the payment part of a PAY BY SQUARE document, which PayBySquareGenerator.Serialize reads
 * field by field; currency defaults to EUR and the option to PAYMENT_ORDER.
 */
using System;

namespace TangramLib.PayBySquare;

public class Payment
{
    public const string CURRENCY_EUR = "EUR";


    public decimal? Amount { get; set; }

    /// <summary>
    /// The due date goes through Values.FormatDateData before serialization.
    /// </summary>
    public DateOnly? PaymentDueDate { get; set; }

    public string? VariableSymbol { get; set; }

    public string? ConstantSymbol { get; set; }

    public string? SpecificSymbol { get; set; }

    public string? OriginatorsReference { get; set; }

    public string? PaymentNote { get; set; }

    public PaymentOption PaymentOptions { get; set; } = PaymentOption.PAYMENT_ORDER;

    public string CurrencyCode { get; set; } = CURRENCY_EUR;

    public string? Iban { get; set; }
    public string? Bic { get; set; }
}

namespace TangramLib.PayBySquare
{
    /// <summary>
    /// Payment options.
    /// </summary>
    public enum PaymentOption : int
    {
        /// <summary>
        /// Payment order
        /// </summary>
        PAYMENT_ORDER = 1,
        /// <summary>
        /// Standing order
        /// </summary>
        STANDING_ORDER = 2,
        /// <summary>
        /// Direct debit
        /// </summary>
        DIRECT_DEBIT = 4
    }

}

using TangramLib.core;

namespace TangramAppServer.EInvoiceSK;

/// <summary>
/// Exceptions in E-Invoice import processing
/// </summary>
public class EInvoiceException : Exception
{
    /// <summary>
    /// Constructs an exception with the given message
    /// </summary>
    public EInvoiceException(string message) : base(message) { }

    /// <summary>
    /// Constructs a message from the message and exception message
    /// </summary>
    public EInvoiceException(string message, Exception innerException) : base(BuildCombinedMessage(message, innerException), innerException) { }

    /// <summary>
    /// The message becomes the given text and the formatted inner message on separate lines, e.g.
    /// "Import failed" followed by the inner text. The inner exception is still attached.
    /// </summary>
    private static string BuildCombinedMessage(string message, Exception innerException)
    {
        return string.Join(Environment.NewLine, message, Exceptions.FormatMessage(innerException));
    }
}

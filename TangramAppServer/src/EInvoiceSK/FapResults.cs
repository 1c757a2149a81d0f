using System.Text.Json.Serialization;

namespace TangramAppServer.EInvoiceSK;

/// <summary>
/// Response from the E-Invoice API for document listing
/// </summary>
internal class SapiDocumentListResponse
{
    /// <summary>
    /// List of documents returned by the API
    /// </summary>
    [JsonPropertyName("documents")]
    public List<DocumentMetadata>? Documents { get; set; }

    /// <summary>
    /// Next page will be returned by other Token filter
    /// </summary>
    [JsonPropertyName("nextPageToken")]
    public string? NextPageToken { get; set; }
}

/// <summary>
/// Client response data with basic information about invoice documents
/// </summary>
public class DocumentMetadata
{
    /// <summary>
    /// Unique identifier for the document
    /// </summary>
    [JsonPropertyName("documentId")]
    public string? DocumentId { get; set; }

    /// <summary>
    /// Party ID of the sender
    /// </summary>
    [JsonPropertyName("senderParticipantId")]
    public string? SenderParticipantId { get; set; }

    /// <summary>
    /// Party ID of the receiver
    /// </summary>
    [JsonPropertyName("receiverParticipantId")]
    public string? ReceiverParticipantId { get; set; }

    /// <summary>
    /// Creation date and time of the document
    /// </summary>
    [JsonPropertyName("creationDateTime")]
    public string? CreationDateTime { get; set; }

    /// <summary>
    /// Document status
    /// </summary>
    [JsonPropertyName("status")]
    public string? Status { get; set; }

    /// <summary>
    /// Date and time of document acknowledgment
    /// </summary>
    [JsonPropertyName("acknowledgedDateTime")]
    public string? AcknowledgedDateTime { get; set; }

    /// <summary>
    /// Application reference
    /// </summary>
    [JsonPropertyName("applicationReference")]
    public string? ApplicationReference { get; set; }

    /// <summary>
    /// Interchange control reference
    /// </summary>
    [JsonPropertyName("interchangeControlReference")]
    public string? InterchangeControlReference { get; set; }

    /// <summary>
    /// Sender's physical address
    /// </summary>
    [JsonPropertyName("senderAddress")]
    public string? SenderAddress { get; set; }

    /// <summary>
    /// Receiver's physical address
    /// </summary>
    [JsonPropertyName("receiverAddress")]
    public string? ReceiverAddress { get; set; }

    /// <summary>
    /// For the log: id, sender, creation time and status
    /// </summary>
    public override string ToString() => $"{DocumentId} od {SenderParticipantId}, vytvorený {CreationDateTime}, stav {Status}";
}

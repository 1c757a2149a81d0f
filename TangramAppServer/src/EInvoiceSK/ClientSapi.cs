/*
 * HTTP client for a SAPI-SK access point. Init posts client credentials to /auth/token and keeps
 * the bearer token and agent name on the instance. Every later request goes through Call, which
 * adds the token and the X-Peppol-Participant-Id header, and through ReadText, which turns any
 * non-success status into an exception carrying the status and the response body. Sending wraps
 * UBL XML in a metadata envelope; receiving pages through RECEIVED documents, downloads one and
 * acknowledges it. InitExport or InitImport must complete before any other call.
 */
using System.Globalization;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using TangramAppServer.EosFav;

namespace TangramAppServer.EInvoiceSK;

/// <summary>
/// Klient prístupového bodu SAPI-SK v1.0: odoslanie e-faktúry, zoznam a stiahnutie prijatých
/// dokladov, potvrdenie prijatia. Účastník je "0245:" + DIČ.
/// </summary>
public class ClientSapi(ConfigEInvoice cfg)
{
    private const string Scheme = "0245:";
    /// <summary>
    /// Shared with EInvoiceModel, whose CustomizationID and ProfileID defaults use the same values
    /// as the metadata sent here.
    /// </summary>
    internal const string ProcessId = "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0";
    internal const string CustomizationId = "urn:cen.eu:en16931:2017#compliant#urn:fdc:peppol.eu:2017:poacc:billing:3.0";
    /// <summary>
    /// A document type id is the UBL root namespace and element name, then "##", the customization
    /// id and "::2.1". Invoice and credit note differ only in the root part.
    /// </summary>
    private const string Customization = "##" + CustomizationId + "::2.1";
    private const string DocTypeInvoice = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2::Invoice" + Customization;
    private const string DocTypeCreditNote = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2::CreditNote" + Customization;

    /// <summary>
    /// One static HttpClient serves all instances. The token is per instance, so it is set on each
    /// request and not as a default header.
    /// </summary>
    private static readonly HttpClient http = new();

    /// <summary>
    /// A missing URL becomes empty, and Init rejects that. The trailing slash is trimmed so that
    /// appending paths that start with "/" gives a single slash.
    /// </summary>
    private readonly string url = (cfg.EfaSapiUrl ?? string.Empty).TrimEnd('/');
    private string? agent;
    private string? token;

    /// <summary>
    /// Prihlásenie pre export cez agenta EfaExpAgent
    /// </summary>
    public Task<ClientSapi> InitExport() => Init(cfg.EfaExpAgent);

    /// <summary>
    /// Prihlásenie pre import cez agenta EfaImpAgent
    /// </summary>
    public Task<ClientSapi> InitImport() => Init(cfg.EfaImpAgent);

    private async Task<ClientSapi> Init(string? agentName)
    {
        agent = agentName;
        // The agent name is stored before this check, so the error texts that follow can already
        // name it.
        if (string.IsNullOrEmpty(url))
            throw new Exception("V konfigurácii nie je zadaná adresa prístupového bodu SAPI (EfaSapiUrl)");

        // OAuth 2.0 client_credentials, as SAPI-SK defines it: a JSON body.
        var body = new Dictionary<string, string?>
        {
            ["grant_type"] = "client_credentials",
            ["client_id"] = cfg.EfaLogin,
            ["client_secret"] = cfg.EfaPsw,
        };
        // PostAsJsonAsync writes the dictionary keys exactly as given, which yields the snake_case
        // field names of the token request.
        using var res = await http.PostAsJsonAsync(url + "/auth/token", body);
        var text = await ReadText(res, "prihlásenie " + agent);
        // A successful response without access_token counts as a failed login.
        token = Parse<TokenResponse>(text).AccessToken
            ?? throw new Exception("SAPI " + url + ": odpoveď na prihlásenie neobsahuje access_token");
        return this;
    }

    /// <summary>
    /// Odoslanie UBL XML súboru odberateľovi 0245:DIČ, vráti text výsledku pre stav faktúry
    /// </summary>
    public async Task<string> SendEinvoice(FavModel fav, string filename)
    {
        var xml = await File.ReadAllTextAsync(filename);
        // Both parties are addressed as "0245:" followed by the dicdu of the supplier and of the
        // buyer in the FavModel.
        var sender = Scheme + fav.Sup.dicdu;
        var receiver = Scheme + fav.Buy.dicdu;
        // A fresh GUID per call is used both as the metadata documentId and as the Idempotency-Key
        // header.
        var documentId = Guid.NewGuid().ToString();

        var body = new
        {
            metadata = new
            {
                documentId,
                documentTypeId = xml.Contains("<CreditNote") ? DocTypeCreditNote : DocTypeInvoice,
                processId = ProcessId,
                senderParticipantId = sender,
                receiverParticipantId = receiver,
                creationDateTime = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture),
            },
            payload = xml,
            payloadFormat = "XML",
        };

        var text = await Call(HttpMethod.Post, "/document/send", sender, "odoslanie " + fav.GetDescription(), body, documentId);
        var res = Parse<SendResponse>(text);
        // The documentId from the response wins; if the response has none, the locally generated
        // one is reported.
        return $"Odoslané cez {agent} pre {receiver}, documentId={res.DocumentId ?? documentId}, stav {res.Status}";
    }

    /// <summary>
    /// Zoznam prijatých a nepotvrdených dokladov, všetky stránky
    /// </summary>
    public async Task<List<DocumentMetadata>> ReceiveList(string? peppolId)
    {
        var participant = Participant(peppolId);
        var list = new List<DocumentMetadata>();
        string? pageToken = null;
        do
        {
            // Only documents in status RECEIVED are requested. From the second page on, the
            // previous page's token is URL-escaped and appended.
            var path = "/document/receive?status=RECEIVED"
                + (pageToken != null ? "&pageToken=" + Uri.EscapeDataString(pageToken) : string.Empty);
            var page = Parse<SapiDocumentListResponse>(await Call(HttpMethod.Get, path, participant, "zoznam prijatých dokladov"));
            if (page.Documents != null)
                list.AddRange(page.Documents);
            // A missing or empty NextPageToken ends paging. A page whose Documents is null adds
            // nothing, but paging still continues if it has a token.
            pageToken = string.IsNullOrEmpty(page.NextPageToken) ? null : page.NextPageToken;
        }
        while (pageToken != null);

        return list;
    }

    /// <summary>
    /// Stiahnutie prijatého dokladu, vráti XML
    /// </summary>
    public async Task<string> ReceiveEinvoice(string? peppolId, string id)
    {
        var text = await Call(HttpMethod.Get, "/document/receive/" + Uri.EscapeDataString(id), Participant(peppolId), "stiahnutie dokladu " + id);
        var doc = Parse<DocumentResponse>(text);
        if (string.IsNullOrEmpty(doc.Payload))
            throw new Exception("SAPI " + url + ": doklad " + id + " neobsahuje XML (payload)");

        // The payload is returned unchanged unless PayloadEncoding is "base64" in any letter case;
        // then it is decoded and read as UTF-8.
        return string.Equals(doc.PayloadEncoding, "base64", StringComparison.OrdinalIgnoreCase)
            ? Encoding.UTF8.GetString(Convert.FromBase64String(doc.Payload))
            : doc.Payload;
    }

    /// <summary>
    /// Potvrdenie prijatia dokladu
    /// </summary>
    public async Task SendAcknowledge(string? peppolId, string id)
    {
        await Call(HttpMethod.Post, "/document/receive/" + Uri.EscapeDataString(id) + "/acknowledge", Participant(peppolId), "potvrdenie dokladu " + id);
    }

    /// <summary>
    /// The own participant id is "0245:" plus the given id; a null or empty id throws before any
    /// request is made.
    /// </summary>
    private static string Participant(string? peppolId) => !string.IsNullOrEmpty(peppolId)
        ? Scheme + peppolId
        : throw new Exception("Nie je zadané vlastné DIČ (ADRESA 0, dicdu) pre PEPPOL ID");

    private async Task<string> Call(HttpMethod method, string path, string participant, string action, object? body = null, string? idempotencyKey = null)
    {
        // Enforces the call order: a token from Init must exist.
        if (token == null)
            throw new InvalidOperationException("ClientSapi: najprv InitExport alebo InitImport");

        using var req = new HttpRequestMessage(method, url + path);
        req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        // Every call names a participant: the sender when sending, and the own id when receiving
        // or acknowledging.
        req.Headers.Add("X-Peppol-Participant-Id", participant);
        if (idempotencyKey != null)
            req.Headers.Add("Idempotency-Key", idempotencyKey);
        if (body != null)
            req.Content = JsonContent.Create(body);

        // The response is disposed once ReadText has read its body as text.
        using var res = await http.SendAsync(req);
        return await ReadText(res, action);
    }

    private async Task<string> ReadText(HttpResponseMessage res, string action)
    {
        // The body is read even for an error status, so the exception text can include what the
        // access point answered.
        var text = await res.Content.ReadAsStringAsync();
        if (!res.IsSuccessStatusCode)
            throw new Exception($"Chyba SAPI ({action}) {url}: HTTP {(int)res.StatusCode} {res.ReasonPhrase}: {text}");
        return text;
    }

    /// <summary>
    /// JsonSerializerOptions.Web matches camelCase JSON names to the record properties without
    /// regard to case, e.g. documentId to DocumentId. A body that is the JSON literal null raises
    /// the empty-response exception.
    /// </summary>
    private static T Parse<T>(string text) =>
        JsonSerializer.Deserialize<T>(text, JsonSerializerOptions.Web)
        ?? throw new Exception("SAPI: prázdna odpoveď");

    /// <summary>
    /// access_token is snake_case, so it needs an explicit name; the other records rely on the web
    /// naming rules.
    /// </summary>
    private sealed record TokenResponse([property: JsonPropertyName("access_token")] string? AccessToken);

    private sealed record SendResponse(string? DocumentId, string? Status);

    private sealed record DocumentResponse(string? Payload, string? PayloadEncoding);
}

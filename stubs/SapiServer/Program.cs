// Stand-in for a SAPI-SK v1.0 access point (Slovak Peppol e-invoicing API), in memory, for local runs
// and tests. It delivers nothing to Peppol: a document sent to a receiver participant is listed for
// that participant. Clients and page size come from appsettings.json, section Sapi.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.Json.Serialization;

// A minimal API keeps everything in process memory: /sapi/auth/token hands out GUID bearer tokens
// to the clients configured in Sapi:Clients, and a filter on /sapi/document requires one of those
// tokens plus a non-empty participant header before send, receive, fetch or acknowledge runs. Sent
// documents go into one list shared by all endpoints, each numbered from a running counter under a
// lock on that list. Receive filters by receiver and status and uses that number as its paging
// cursor.
var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

var clients = app.Configuration.GetSection("Sapi:Clients").Get<Dictionary<string, string>>() ?? [];
var pageSize = Math.Max(1, app.Configuration.GetValue("Sapi:PageSize", 50));
var tokens = new ConcurrentDictionary<string, string>();
var store = new List<Doc>();
long seq = 0;

static IResult Error(int status, string category, string code, string message) =>
    Results.Json(new { error = new { category, code, message, retryable = false, correlation_id = Guid.NewGuid().ToString() } }, statusCode: status);

static string Now() => DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

static string Caller(HttpRequest req) => req.Headers["X-Peppol-Participant-Id"].ToString();

var sapi = app.MapGroup("/sapi");

// OAuth 2.0 client_credentials; SAPI-SK sends JSON, a form body is taken too.
sapi.MapPost("/auth/token", async (HttpRequest req) =>
{
    var f = req.HasFormContentType
        ? (await req.ReadFormAsync()).ToDictionary(x => x.Key, x => (string?)x.Value.ToString())
        : req.HasJsonContentType() ? await req.ReadFromJsonAsync<Dictionary<string, string?>>() ?? [] : [];
    if (f.GetValueOrDefault("grant_type") != "client_credentials")
        return Error(400, "VALIDATION", "UNSUPPORTED_GRANT_TYPE", "grant_type must be client_credentials");

    var id = f.GetValueOrDefault("client_id") ?? string.Empty;
    if (!clients.TryGetValue(id, out var secret) || secret != f.GetValueOrDefault("client_secret"))
        return Error(401, "AUTH", "INVALID_CLIENT", "invalid client_id or client_secret");

    var token = Guid.NewGuid().ToString("N");
    // Tokens stay valid until the process ends, because the 900 seconds in expires_in is never
    // checked here, whereas OAuth access tokens stop working once their lifetime runs out.
    tokens[token] = id;
    return Results.Ok(new { access_token = token, token_type = "Bearer", expires_in = 900 });
});

var docs = sapi.MapGroup("/document").AddEndpointFilter(async (ctx, next) =>
{
    var auth = ctx.HttpContext.Request.Headers.Authorization.ToString();
    if (!auth.StartsWith("Bearer ", StringComparison.Ordinal) || !tokens.ContainsKey(auth[7..]))
        return Error(401, "AUTH", "INVALID_TOKEN", "missing or invalid Bearer token");
    if (Caller(ctx.HttpContext.Request).Length == 0)
        return Error(400, "VALIDATION", "MISSING_PARTICIPANT", "header X-Peppol-Participant-Id is required");
    return await next(ctx);
});

docs.MapPost("/send", (HttpRequest req, SendRequest body) =>
{
    var caller = Caller(req);
    var m = body.Metadata;
    if (string.IsNullOrEmpty(m?.ReceiverParticipantId) || string.IsNullOrEmpty(body.Payload))
        return Error(400, "VALIDATION", "MISSING_FIELD", "metadata.receiverParticipantId and payload are required");
    if (!string.IsNullOrEmpty(m.SenderParticipantId) && m.SenderParticipantId != caller)
        return Error(400, "VALIDATION", "SENDER_MISMATCH", "metadata.senderParticipantId differs from X-Peppol-Participant-Id");

    var payload = string.Equals(body.PayloadEncoding, "base64", StringComparison.OrdinalIgnoreCase)
        ? Encoding.UTF8.GetString(Convert.FromBase64String(body.Payload))
        : body.Payload;
    lock (store)
    {
        var doc = new Doc(Guid.NewGuid().ToString(), m.DocumentTypeId, m.ProcessId, caller, m.ReceiverParticipantId,
            string.IsNullOrEmpty(m.CreationDateTime) ? Now() : m.CreationDateTime) { Seq = ++seq, Payload = payload };
        store.Add(doc);
        return Results.Json(new { documentId = doc.DocumentId, status = "ACCEPTED", receivedDateTime = Now() }, statusCode: 202);
    }
});

// Cursor paging, oldest first; the token is the position of the page's last document.
docs.MapGet("/receive", (HttpRequest req, string? pageToken, int? limit, string? status) =>
{
    long after = 0;
    if (pageToken != null && !long.TryParse(pageToken, out after))
        return Error(400, "VALIDATION", "INVALID_PAGE_TOKEN", "invalid pageToken");

    var size = Math.Clamp(limit ?? pageSize, 1, pageSize);
    var caller = Caller(req);
    lock (store)
    {
        var page = store.Where(d => d.ReceiverParticipantId == caller && d.Status == (status ?? "RECEIVED") && d.Seq > after)
            .Take(size + 1).ToList();
        var next = page.Count > size ? page[size - 1].Seq.ToString(CultureInfo.InvariantCulture) : null;
        return Results.Ok(new { documents = page.Take(size).ToList(), nextPageToken = next });
    }
});

docs.MapGet("/receive/{documentId}", (HttpRequest req, string documentId) =>
{
    lock (store)
    {
        var d = store.Find(x => x.DocumentId == documentId && x.ReceiverParticipantId == Caller(req));
        return d == null
            ? Error(404, "VALIDATION", "NOT_FOUND", "document " + documentId + " not found")
            : Results.Ok(new { documentId = d.DocumentId, status = d.Status, acknowledgedDateTime = d.AcknowledgedDateTime, metadata = d, payload = d.Payload, payloadFormat = "XML" });
    }
});

docs.MapPost("/receive/{documentId}/acknowledge", (HttpRequest req, string documentId) =>
{
    lock (store)
    {
        var d = store.Find(x => x.DocumentId == documentId && x.ReceiverParticipantId == Caller(req));
        if (d == null)
            return Error(404, "VALIDATION", "NOT_FOUND", "document " + documentId + " not found");
        if (d.Status != "ACKNOWLEDGED")
        {
            d.Status = "ACKNOWLEDGED";
            d.AcknowledgedDateTime = Now();
        }
        return Results.Ok(new { documentId = d.DocumentId, status = d.Status, acknowledgedDateTime = d.AcknowledgedDateTime });
    }
});

app.Run();

record Metadata(string? DocumentId, string? DocumentTypeId, string? ProcessId, string? SenderParticipantId, string? ReceiverParticipantId, string? CreationDateTime);

record SendRequest(Metadata? Metadata, string? Payload, string? PayloadFormat, string? PayloadEncoding);

record Doc(string DocumentId, string? DocumentTypeId, string? ProcessId, string SenderParticipantId, string ReceiverParticipantId, string CreationDateTime)
{
    [JsonIgnore] public long Seq { get; init; }
    [JsonIgnore] public string Payload { get; init; } = string.Empty;
    public string Status { get; set; } = "RECEIVED";
    public string? AcknowledgedDateTime { get; set; }
}

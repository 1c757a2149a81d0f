/*
 * Runs export and import through a SAPI-SK stub started as a separate process. SapiServerProcess
 * picks a free loopback port, launches the newest built SapiServer.dll with a page size of 2 and
 * waits until it answers. xUnit shares one instance per test class through IClassFixture and
 * disposes it afterwards, which kills the process. The tests point the agent settings at its URL,
 * export three invoices from one schema and fetch them into another. They also check that a wrong
 * secret ends the run with a refusal and writes no rows.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using TangramLib.core;

namespace Tangram.Tests;

/// <summary>
/// stubs/SapiServer on a loopback port, pages of two documents, as a separate process.
/// </summary>
public sealed class SapiServerProcess : IDisposable
{
    public readonly string Url;
    private readonly Process _process;

    public SapiServerProcess()
    {
        // Port 0 lets the system choose a free port; the listener is stopped at once, only to
        // learn the number.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Url = $"http://127.0.0.1:{port}/sapi";

        // Takes the most recently written build of the stub, in whatever subfolder of bin it lies.
        var dll = new DirectoryInfo(Path.Combine(Database.Root, "stubs", "SapiServer", "bin")).GetFiles("SapiServer.dll", SearchOption.AllDirectories)
            .OrderByDescending(f => f.LastWriteTime).First();
        _process = Process.Start(new ProcessStartInfo("dotnet", [dll.FullName, "--urls", $"http://127.0.0.1:{port}", "--Sapi:PageSize=2"])
        {
            WorkingDirectory = dll.DirectoryName,
        })!;
        using var client = new HttpClient();
        // Polls up to 100 times, 100 ms apart, which is about ten seconds. Any HTTP answer, even
        // an error status, counts as started, while a refused connection surfaces from .Result as
        // AggregateException.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                client.GetAsync(Url + "/document/receive").Result.Dispose();
                return;
            }
            catch (AggregateException)
            {
                Thread.Sleep(100);
            }
        }
        throw new Exception("SapiServer did not start on " + Url);
    }

    public void Dispose()
    {
        // Kill(true) ends the whole process tree, not only the dotnet host.
        _process.Kill(true);
        _process.Dispose();
    }
}

/// <summary>
/// Export and import through a SAPI-SK access point: our company sends, the buyer's schema fetches.
/// </summary>
[Collection("Server")]
public class SapiTests(ServerFactory factory, SapiServerProcess sapi) : IClassFixture<SapiServerProcess>
{
    private readonly SapiServerProcess _sapi = sapi;

    /// <summary>
    /// Settings for one direction: the given key selects TESTVERT, then the stub URL, login and
    /// password. A second argument replaces the password.
    /// </summary>
    private (string, string)[] Agent(string key, string secret = "testvert-secret") =>
        [(key, "TESTVERT"), ("EfaSapiUrl", _sapi.Url), ("EfaLogin", "TESTVERT"), ("EfaPsw", secret)];

    [Fact]
    public async Task BuyerImportsWhatTheSupplierExported()
    {
        var client = factory.CreateClient();
        var supplier = await Seed.Create("t_sapi_out");
        await supplier.Config(Agent("EfaExpAgent"));
        await supplier.Buyer("ODB1", "2021234567");
        await supplier.Invoice("FV1", "FV", "2600001", "ODB1", (100, 23));
        await supplier.Invoice("FV2", "FV", "2600002", "ODB1", (50, 23));
        await supplier.Invoice("FV3", "FV", "2600003", "ODB1", (20, 5));

        // All three invoices must go out, and the FV2 status must record the agent, the buyer's
        // 0245 endpoint and a document ID.
        Assert.EndsWith("spracované 3, chybné 0, vynechané 0", await client.GetStringAsync("/api/EInvoice/out/export?schema=t_sapi_out"));
        Assert.StartsWith("C Odoslané cez TESTVERT pre 0245:2021234567, documentId=", await supplier.Status("FV2"));

        // The buyer schema's company tax number equals ODB1's, so it receives what was sent to
        // ODB1. With page size 2, three documents span more than one page.
        var buyer = await Seed.Create("t_sapi_in", dic: "2021234567");
        await buyer.Config(Agent("EfaImpAgent"));

        var answer = await client.GetStringAsync("/api/EInvoice/in/files?schema=t_sapi_in");

        Assert.Equal("Import XML súborov cez poštára TESTVERT: spracované 3, chybné 0, vynechané 0", answer);
        var rows = await Database.Rows(buyer.Schema, "SELECT agent, sender, confirmed, archivefile FROM FAPIMPORT ORDER BY created, archivefile");
        Assert.Equal(3, rows.Count);
        // Each row must name the agent and the supplier's endpoint, which is the default company
        // tax number, and must be confirmed.
        Assert.All(rows, r => Assert.Equal(("TESTVERT", "0245:2020123456"), (r["agent"], r["sender"])));
        Assert.All(rows, r => Assert.NotNull(r["confirmed"]));
        // Reads the text of the first cbc:ID element of each archived XML. The numbers are sorted
        // because the test does not fix the order in which documents arrive.
        var numbers = rows.Select(r => File.ReadAllText((string)r["archivefile"])).Select(x => x[(x.IndexOf("<cbc:ID>") + 8)..x.IndexOf("</cbc:ID>")]);
        Assert.Equal(["FV/2600001", "FV/2600002", "FV/2600003"], numbers.Order());

        // A second run must find nothing new.
        Assert.EndsWith("spracované 0, chybné 0, vynechané 0", await client.GetStringAsync("/api/EInvoice/in/files?schema=t_sapi_in"));
    }

    [Fact]
    public async Task WrongSecretEndsTheRunWithTheRefusal()
    {
        var buyer = await Seed.Create("t_sapi_bad", dic: "2021234567");
        await buyer.Config(Agent("EfaImpAgent", "zlé-heslo"));

        var response = await factory.CreateClient().GetAsync("/api/EInvoice/in/files?schema=t_sapi_bad");

        // A rejected login ends the whole run with 400; the message must carry the 401 and the
        // server's text, and no FAPIMPORT row may be written.
        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        var message = await response.Content.ReadAsStringAsync();
        Assert.StartsWith("Chyba pri importe XML súborov SAPI-SK TESTVERT", message);
        Assert.Contains("401", message);
        Assert.Contains("invalid client_id or client_secret", message);
        Assert.Empty(await Database.Rows(buyer.Schema, "SELECT xx FROM FAPIMPORT"));
    }
}

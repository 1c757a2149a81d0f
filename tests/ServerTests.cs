/*
 * Exercises the running web server through clients from the shared ServerFactory fixture: the
 * landing page, the OpenAPI path list, the Scalar page and stylesheet, the problem body of a
 * failing request, the log line written for a request, and a scheduler that imports files with no
 * HTTP call. Tests that touch the database create or remove their own schema and rows, and the
 * scheduler test restores its configuration in a finally block.
 */
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using TangramLib.core;
using TangramLib.db;
using TangramLib.dbmodel;

namespace Tangram.Tests;

/// <summary>
/// The server as Program builds it: pages, OpenAPI, static files, errors, file log, scheduler.
/// </summary>
[Collection("Server")]
public class ServerTests(ServerFactory factory)
{
    [Fact]
    public async Task LandingPageLinksApiReference()
    {
        var html = await factory.CreateClient().GetStringAsync("/");
        Assert.Contains("href=\"/scalar\"", html);
        Assert.Contains("/Einvoice/View", html);
    }

    [Fact]
    public async Task OpenApiScalarAndStylesheetAnswer()
    {
        var client = factory.CreateClient();
        using var doc = JsonDocument.Parse(await client.GetStringAsync("/openapi/v1.json"));
        // Path names are sorted before comparing, so the order in the OpenAPI document does not
        // matter; adding or removing any API route changes this expected list.
        var paths = doc.RootElement.GetProperty("paths").EnumerateObject().Select(p => p.Name).Order();
        Assert.Equal(["/api/EInvoice/in/attachment", "/api/EInvoice/in/fav", "/api/EInvoice/in/files", "/api/EInvoice/in/invoices",
            "/api/EInvoice/in/xml", "/api/EInvoice/out/export", "/api/EInvoice/out/pdf"], paths);

        Assert.Contains("<script", await client.GetStringAsync("/scalar/"));

        var css = await client.GetAsync("/site.css");
        Assert.Equal("text/css", css.Content.Headers.ContentType!.MediaType);
        Assert.Contains("font-family", await css.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task FailingRequestGetsProblemWithWholeMessage()
    {
        // Dropping and recreating t_empty gives a schema with no tables, so the query against FAV
        // fails and the request ends in a server error.
        await Database.Execute(null, "DROP SCHEMA IF EXISTS t_empty CASCADE");
        await Database.Execute(null, "CREATE SCHEMA t_empty");
        var response = await factory.CreateClient().GetAsync("/api/EInvoice/out/pdf?id=X&schema=t_empty");

        Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        Assert.Equal("application/problem+json", response.Content.Headers.ContentType!.MediaType);
        using var problem = JsonDocument.Parse(await response.Content.ReadAsStringAsync());
        var detail = problem.RootElement.GetProperty("detail").GetString()!;
        // The detail carries the SQL text on its first line and the database message on the next,
        // which must name the missing table.
        Assert.StartsWith("SQL query error: SELECT * FROM FAV WHERE xx=:id\n", detail);
        Assert.Contains("fav", detail.Split('\n')[1]);
    }

    [Fact]
    public async Task FileLogGetsTheRequestLine()
    {
        await factory.CreateClient().GetAsync("/api/EInvoice/in/fav?schema=log_test_marker");

        // Single() requires exactly one file in the log folder, so any other log file written
        // there fails this test.
        var log = Directory.GetFiles(ServerFactory.LogFolder).Select(File.ReadAllText).Single();
        // Line endings are normalised to \n so the multi-line match holds on any platform.
        Assert.Contains("Path: /api/EInvoice/in/fav\nQueryString: ?schema=log_test_marker\nStatusCode: 400", log.ReplaceLineEndings("\n"));
    }

    [Fact]
    public async Task SchedulerImportsFilesWithoutRequest()
    {
        Database.Ensure();
        var seed = new Seed("public");
        var impDir = Path.Combine(seed.Dir, "import");
        await seed.Config(("EfaImpAgent", "FILE"), ("EfaImpDir", impDir), ("EfaArchDir", seed.Arch));
        // A random supplier number keeps the document key distinct between runs; supplier
        // 3012345678 gives the key 3012345678-<today as yyyyMMdd>-PL-1.
        var supplier = "30" + Random.Shared.Next(10_000_000, 99_999_999);
        seed.File("import/a.xml", Seed.Ubl("PL-1", supplier, "2020123456", 100));
        var docid = $"{supplier}-{Seed.Today:yyyyMMdd}-PL-1";
        try
        {
            // Only this derived host gets the interval setting; creating a client starts it, and
            // the import must then happen without any request.
            using var scheduled = factory.WithWebHostBuilder(b => b.UseSetting("TaskScheduler:IntervalMinutes", "60"));
            scheduled.CreateClient();

            string? archive = null;
            // Polls up to 100 times at 100 ms, about ten seconds in all, until the import row
            // records an archive file.
            for (int i = 0; i < 100 && string.IsNullOrEmpty(archive); i++)
            {
                await Task.Delay(100);
                archive = await Cmd.FindStringAsync("SELECT archivefile FROM FAPIMPORT WHERE xx=:xx", new Map { { "xx", docid } });
            }
            Assert.True(File.Exists(archive));
            Assert.Empty(Directory.GetFiles(impDir));
        }
        finally
        {
            // Cleanup runs even when an assertion fails, so the Efa settings, the import row and
            // the supplier row do not carry into later tests on the public schema.
            await Database.Execute(null, "DELETE FROM TN_CFG WHERE kluc like 'Efa%'");
            await Database.Execute(null, "DELETE FROM FAPIMPORT WHERE xx=:xx", new Map { { "xx", docid } });
            await Database.Execute(null, "DELETE FROM FIRMY WHERE xx=:xx", new Map { { "xx", supplier } });
        }
    }
}

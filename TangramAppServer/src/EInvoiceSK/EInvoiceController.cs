/*
 * Exposes GET endpoints that export, import and look up e-invoices, creating each worker object
 * per request from the optional schema query value. The text endpoints share one pattern: a fresh
 * LogBuilder goes into the worker, its contents reach the logger only after the awaited call
 * returns, and the result's ToString is sent as plain text with status 200. On an exception those
 * endpoints format the message, log it as an error and return it with status 400, so the builder's
 * collected lines are not written. The PDF, XML and attachment endpoints return the loaded content
 * directly and leave exceptions to the framework.
 */
using Microsoft.AspNetCore.Mvc;
using TangramAppServer.Core;
using TangramAppServer.EosFav;
using TangramLib.core;

namespace TangramAppServer.EInvoiceSK;

/// <summary>
/// Controller for E-invoice processing
/// </summary>
[ApiController]
[Route("api/[controller]")]
public class EInvoiceController : ControllerBase
{
    /// <summary>
    /// Supplied by the framework through the constructor; it receives both the per-request summary
    /// lines and the text gathered in each LogBuilder.
    /// </summary>
    private readonly ILogger<EInvoiceController> _logger;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="logger"></param>
    public EInvoiceController(ILogger<EInvoiceController> logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Export FAV invoices as e-invoices
    /// </summary>
    [Produces("text/plain")]
    [HttpGet("out/export")]
    public async Task<ActionResult<string>> FavExport(string? schema = null, string? id = null)
    {
        try
        {
            // A null id is concatenated as an empty string, so the log line then ends with "ID=".
            _logger.LogInformation("E-Invoice export ID=" + id);
            LogBuilder log = new LogBuilder();
            EInvoiceExport exp = new(schema);
            // The id is passed on unchanged, including null; how a missing id is handled is
            // decided inside ExportInvoices.
            EInvoiceResult res = await exp.ExportInvoices(log, id);
            _logger.LogInformation(log.ToString());
            return Ok(res.ToString());
        }
        catch (Exception ex)
        {
            // The formatted text becomes both the error log entry and the 400 response body, so
            // the caller sees the same message as the log.
            string msg = Exceptions.FormatMessage(ex);
            _logger.LogError("Return ERROR msg=" + msg);
            return BadRequest(msg);
        }
    }

    /// <summary>
    /// Returns invoice in PDF format by ID
    /// </summary>
    [HttpGet("out/pdf")]
    public async Task<IActionResult> FavCreatePdf(string id, string? schema = null)
    {
        FavService favService = new(schema);
        FavModel fav = await favService.Load(id);
        // The PDF is built fully in memory from the loaded model and sent as one byte array.
        byte[] pdf = FavReportPdf.CreatePdf(fav);
        return File(pdf, "application/pdf");
    }

    /// <summary>
    /// ONLY TEST. Upload XML files with FAV SK invoices
    /// </summary>
    [Produces("text/plain")]
    [HttpGet("in/files")]
    public async Task<ActionResult<string>> FapFiles(string? schema = null)
    {
        try
        {
            _logger.LogInformation("E-Invoice import files");
            LogBuilder log = new LogBuilder();
            EinvoiceImport imp = new(schema);
            EInvoiceResult res = await imp.ImportFiles(log);
            _logger.LogInformation(log.ToString());
            return Ok(res.ToString());
        }
        catch (Exception ex)
        {
            string msg = Exceptions.FormatMessage(ex);
            _logger.LogError("Return ERROR msg=" + msg);
            return BadRequest(msg);
        }
    }

    /// <summary>
    /// ONLY TEST. Upload XML files with FAV SK invoices and Generate e-invoices to Eos database
    /// </summary>
    [Produces("text/plain")]
    [HttpGet("in/invoices")]
    public async Task<ActionResult<string>> FapGenerate(string? schema = null)
    {
        try
        {
            _logger.LogInformation("E-Invoice generate from XML files");
            LogBuilder log = new LogBuilder();
            EinvoiceImport imp = new(schema);
            // Calls ParseFiles on the same import class whose ImportFiles serves the in/files
            // endpoint.
            EInvoiceResult res = await imp.ParseFiles(log);
            _logger.LogInformation(log.ToString());
            // Only this endpoint also writes the result text to the log before returning it.
            _logger.LogInformation(res.ToString());
            return Ok(res.ToString());
        }
        catch (Exception ex)
        {
            string msg = Exceptions.FormatMessage(ex);
            _logger.LogError("Return ERROR msg=" + msg);
            return BadRequest(msg);
        }
    }


    /// <summary>
    /// Show XML file by EInvoice document ID
    /// </summary>
    [HttpGet("in/xml")]
    public async Task<IActionResult> FapShowXml(string docid, string? schema = null)
    {
        // The stored text is returned as it is, with content type text/xml.
        string xml = await new EInvoiceFiles(schema).LoadXml(docid);
        return Content(xml, "text/xml");
    }

    /// <summary>
    /// Show Attachment by EInvoice document ID and Attachment ID
    /// </summary>
    [HttpGet("in/attachment")]
    public async Task<IActionResult> FapShowAttachment(string docid, string attid, string? schema = null)
    {
        ResultAttachment att = await new EInvoiceFiles(schema).LoadAttachment(docid, attid);
        // The content type comes from the loaded attachment record, not from the request.
        return File(att.Content, att.Mime);
    }

    /// <summary>
    /// Import FAV XML files
    /// </summary>
    [Produces("text/plain")]
    [HttpGet("in/fav")]
    public async Task<ActionResult<string>> FavImport(string? schema = null)
    {
        try
        {
            _logger.LogInformation("E-Invoice import FAV");
            LogBuilder log = new LogBuilder();
            EInvoiceFavImp imp = new(schema);
            EInvoiceResult res = await imp.ImportFiles(log);
            _logger.LogInformation(log.ToString());
            return Ok(res.ToString());
        }
        catch (Exception ex)
        {
            string msg = Exceptions.FormatMessage(ex);
            _logger.LogError("Return ERROR msg=" + msg);
            return BadRequest(msg);
        }
    }
}

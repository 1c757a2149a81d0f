/*
 * Hosted background loop that, when TaskScheduler:IntervalMinutes is positive, runs three
 * e-invoice jobs one after another: import, then parse, then export. The first round starts right
 * away and each later round follows a wait, until the host stops. Each job gets its own
 * LogBuilder, and its text is written to the app log together with the job's result or error.
 */
using TangramAppServer.EInvoiceSK;

namespace TangramAppServer.Core;

/// <summary>
/// Runs the e-invoice jobs for the default schema right after start and then every
/// TaskScheduler:IntervalMinutes minutes; 0 turns the scheduler off.
/// </summary>
public class TaskScheduler(IConfiguration configuration, ILogger<TaskScheduler> logger) : BackgroundService
{
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // GetValue<int> gives 0 for a missing key, so the scheduler stays off unless the interval
        // is configured.
        var minutes = configuration.GetValue<int>("TaskScheduler:IntervalMinutes");
        if (minutes <= 0)
        {
            logger.LogInformation("Plánovač úloh je vypnutý");
            return;
        }

        logger.LogInformation("Plánovač úloh spustený, interval {Minutes} min", minutes);
        // do-while runs the first round before any wait. The wait starts only after the export
        // ends, so rounds are spaced by the interval plus the time the jobs take.
        do
        {
            // Each round creates new job objects, and the awaits keep the order, so parsing only
            // sees files the import has already finished.
            await RunJob("Import e-faktúr", log => new EinvoiceImport().ImportFiles(log));
            await RunJob("Analýza e-faktúr", log => new EinvoiceImport().ParseFiles(log));
            await RunJob("Export e-faktúr", log => new EInvoiceExport().ExportInvoices(log));
        }
        while (await Delay(TimeSpan.FromMinutes(minutes), stoppingToken));
    }

    /// <summary>
    /// A failing job is logged, so the others still run.
    /// </summary>
    private async Task RunJob(string name, Func<LogBuilder, Task<EInvoiceResult>> job)
    {
        // The LogBuilder is created before the try, so lines gathered before a failure still show
        // up in the error entry.
        var log = new LogBuilder();
        try
        {
            var result = await job(log);
            logger.LogInformation("{Name}: {Result}\n{Log}", name, result, log);
        }
        catch (Exception ex)
        {
            logger.LogError("{Name} zlyhal: {Message}\n{Log}", name, TangramLib.core.Exceptions.FormatMessage(ex), log);
        }
    }

    /// <summary>
    /// Turns the cancellation on shutdown into false, so the loop ends quietly instead of throwing
    /// out of ExecuteAsync.
    /// </summary>
    private static async Task<bool> Delay(TimeSpan delay, CancellationToken stoppingToken)
    {
        try
        {
            await Task.Delay(delay, stoppingToken);
            return true;
        }
        catch (OperationCanceledException)
        {
            return false;
        }
    }
}

namespace TangramAppServer.Core;

/// <summary>
/// Settings of the file log, bound from the section FileLoggingOptions.
/// </summary>
public class FileLoggingOptions
{
    /// <summary>
    /// Folder of the log files; relative paths resolve against the working directory.
    /// </summary>
    public string Folder { get; set; } = "Logs";

    /// <summary>
    /// File name before the date, e.g. tangram-20261214.log.
    /// </summary>
    public string FilePrefix { get; set; } = "tangram-";
}

public static class FileLoggerExtensions
{
    public static ILoggingBuilder AddFile(this ILoggingBuilder builder, Action<FileLoggingOptions> configure)
    {
        var options = new FileLoggingOptions();
        configure(options);
        builder.AddProvider(new FileLoggerProvider(options));
        return builder;
    }
}

/// <summary>
/// Appends each log entry as a line to a dated file in the configured folder.
/// </summary>
[ProviderAlias("File")]
public class FileLoggerProvider(FileLoggingOptions options) : ILoggerProvider
{
    private readonly object _lock = new();

    public ILogger CreateLogger(string categoryName) => new FileLogger(this, categoryName);

    public void Dispose() { }

    private void Write(string line)
    {
        var filename = Path.Combine(options.Folder, options.FilePrefix + DateTime.Now.ToString(TangramLib.core.Values.FMT_DATE_DATA) + ".log");
        lock (_lock)
        {
            Directory.CreateDirectory(options.Folder);
            File.AppendAllText(filename, line + Environment.NewLine);
        }
    }

    private class FileLogger(FileLoggerProvider provider, string category) : ILogger
    {
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

        public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            if (!IsEnabled(logLevel)) return;
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {logLevel} {category}: {formatter(state, exception)}";
            if (exception != null) line += Environment.NewLine + exception;
            provider.Write(line);
        }
    }
}

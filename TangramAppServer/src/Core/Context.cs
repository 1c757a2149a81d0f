namespace TangramAppServer.Core;

/// <summary>
/// Application-wide services for code that is created outside dependency injection.
/// </summary>
public static class Context
{
    /// <summary>
    /// Set by Program after the app is built.
    /// </summary>
    public static ILoggerFactory LoggerFactory { get; set; } = Microsoft.Extensions.Logging.Abstractions.NullLoggerFactory.Instance;
}

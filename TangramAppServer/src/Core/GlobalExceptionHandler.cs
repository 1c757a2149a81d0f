/*
 * Turns any unhandled request exception into an error log entry and a 500 response with a
 * ProblemDetails body, where Detail is the message chain from Exceptions.FormatMessage and
 * Instance is the request path.
 */
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Mvc;
using TangramLib.core;

namespace TangramAppServer.Core;

/// <summary>
/// Logs an unhandled exception and answers 500 with ProblemDetails carrying the whole message chain.
/// </summary>
public class GlobalExceptionHandler(ILogger<GlobalExceptionHandler> logger) : IExceptionHandler
{
    public async ValueTask<bool> TryHandleAsync(HttpContext httpContext, Exception exception, CancellationToken cancellationToken)
    {
        var message = Exceptions.FormatMessage(exception);
        logger.LogError(exception, "Chyba pri spracovaní požiadavky {Path}: {Message}", httpContext.Request.Path, message);

        var problem = new ProblemDetails
        {
            Status = StatusCodes.Status500InternalServerError,
            Title = "Chyba servera",
            Detail = message,
            Instance = httpContext.Request.Path,
        };
        // The status code is set before the body is written, because writing JSON starts the
        // response and the status cannot change after that.
        httpContext.Response.StatusCode = problem.Status.Value;
        await httpContext.Response.WriteAsJsonAsync(problem, (System.Text.Json.JsonSerializerOptions?)null, "application/problem+json", cancellationToken);
        // Returning true tells the exception handler middleware that the response is complete.
        return true;
    }
}

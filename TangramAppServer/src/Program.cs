/*
 * Configures and starts the web host. File logging, exception handling, database access,
 * controllers, Razor pages, HTTP logging, OpenAPI and a scheduler that runs in the background are
 * registered. Embedded static files are then served and endpoints are mapped. Missing database
 * configuration stops startup before the app is built. The shared logger factory is set and the
 * embedded fonts are registered before the server starts.
 */
using Microsoft.AspNetCore.HttpLogging;
using Scalar.AspNetCore;
using TerraFluent.Pdf.Reporting.Helpers;
using TangramAppServer.Core;
using TangramLib.db;

namespace TangramAppServer;

public static class Program
{
    private const string LoggingOptionsSection = "FileLoggingOptions";
    private const string DatabaseOptionsSection = "Database";

    public static void Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);

        // The file logger's options are bound from the FileLoggingOptions section when the logger
        // is created.
        builder.Logging.AddFile(options =>
        {
            builder.Configuration.GetSection(LoggingOptionsSection).Bind(options);
        });

        builder.Services.AddExceptionHandler<GlobalExceptionHandler>();
        builder.Services.AddProblemDetails();

        var dbSection = builder.Configuration.GetSection(DatabaseOptionsSection);
        // Db is initialized once, before the app is built. Missing configuration throws here, so
        // the server never starts without it.
        var dbConfig = dbSection.Get<DbConfig>();
        if (dbConfig == null)
        {
            throw new InvalidOperationException("Súbor appsettings.json neobsahuje konfiguráciu databázy (\"Database\")");
        }
        Db.Initialize(dbConfig);

        builder.Services.AddControllers()
            .AddXmlSerializerFormatters()
            .AddJsonOptions(options =>
            {
                // A null naming policy keeps JSON property names exactly as declared, instead of
                // camel case.
                options.JsonSerializerOptions.PropertyNamingPolicy = null;
                // Inserting at index 0 lets the DTO source-generated context resolve its types
                // before the default resolver.
                options.JsonSerializerOptions.TypeInfoResolverChain.Insert(0, TangramAppDTO.DtoJsonContext.Default);
            });
        builder.Services.AddRazorPages()
            .WithRazorPagesRoot("/src/Pages");

        builder.Services.AddHttpLogging(logging =>
        {
            logging.LoggingFields =
                HttpLoggingFields.RequestPath |
                HttpLoggingFields.RequestQuery |
                HttpLoggingFields.RequestMethod |
                HttpLoggingFields.ResponseStatusCode |
                HttpLoggingFields.Duration;
            logging.CombineLogs = true;
        });

        builder.Services.AddHttpClient();
        builder.Services.AddOpenApi();
        // The hosted service resolves the same singleton. Code that injects TaskScheduler
        // therefore talks to the running background instance rather than to a second copy.
        builder.Services.AddSingleton<Core.TaskScheduler>();
        builder.Services.AddHostedService(sp => sp.GetRequiredService<Core.TaskScheduler>());

        var app = builder.Build();

        // Static files come from resources embedded in the assembly under wwwroot, not from disk,
        // so the assembly needs an embedded manifest.
        var fileProvider = new Microsoft.Extensions.FileProviders.ManifestEmbeddedFileProvider(
            System.Reflection.Assembly.GetExecutingAssembly(),
            "wwwroot");

        // The developer exception page applies only in the Development environment. The
        // problem-details exception handler and status code pages apply in every environment.
        if (app.Environment.IsDevelopment())
            app.UseDeveloperExceptionPage();
        app.UseExceptionHandler();
        app.UseStatusCodePages();
        app.UseStaticFiles(new StaticFileOptions
        {
            FileProvider = fileProvider,
        });

        app.MapOpenApi("/openapi/{documentName}.json");
        app.MapScalarApiReference();

        app.UseAuthorization();
        app.UseHttpLogging();
        app.MapControllers();
        app.MapRazorPages();

        // Set after Build, because the service provider exists only then, and before Run, so code
        // that uses Context has a logger factory from the first request.
        TangramAppServer.Core.Context.LoggerFactory = app.Services.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>();
        RegisterFontsTerraFluent();

        app.Run();
    }

    private static void RegisterFontsTerraFluent() 
    {
        var assembly = System.Reflection.Assembly.GetExecutingAssembly();
        // With an assembly named TangramAppServer, Roboto-Regular.ttf is looked up as the resource
        // TangramAppServer.Fonts.Roboto-Regular.ttf.
        var baseNamespace = assembly.GetName().Name + ".Fonts";

        RegisterEmbeddedFont("Roboto", "Roboto-Regular.ttf");
        RegisterEmbeddedFont("Roboto", "Roboto-Bold.ttf", bold: true);
        RegisterEmbeddedFont("Roboto", "Roboto-Italic.ttf", italic: true);
        RegisterEmbeddedFont("Roboto", "Roboto-BoldItalic.ttf", bold: true, italic: true);

        RegisterEmbeddedFont("RobotoMono", "RobotoMono-Regular.ttf");
        RegisterEmbeddedFont("RobotoMono", "RobotoMono-Bold.ttf", bold: true);
        RegisterEmbeddedFont("RobotoMono", "RobotoMono-Italic.ttf", italic: true);
        RegisterEmbeddedFont("RobotoMono", "RobotoMono-BoldItalic.ttf", bold: true, italic: true);

        void RegisterEmbeddedFont(string familyName, string fileName, bool bold = false, bool italic = false)
        {
            Console.WriteLine($"Registering TTF font {familyName} from {fileName}");

            var resourceName = $"{baseNamespace}.{fileName}";
            // A missing resource throws FileNotFoundException, which aborts startup before
            // app.Run. The stream is disposed once registration returns.
            using var stream = assembly.GetManifestResourceStream(resourceName) ?? throw new FileNotFoundException($"Embedded font resource not found: {resourceName}");

            FontFamily.Register(familyName, stream, bold, italic);
        }
    }
}

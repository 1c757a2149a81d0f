// Stand-in for Oracle.ManagedDataAccess (Oracle's client), handing the work to Npgsql/PostgreSQL.
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client;

/// <summary>
/// An Oracle connection that is an NpgsqlConnection inside. The Oracle connection string
/// "Data Source=host:port/database;User Id=..;Password=..;Max Pool Size=.." becomes Npgsql's
/// Host, Port, Database, Username, Password and Maximum Pool Size. The search path is the
/// user's schema, public and oracompat (the helpers of setup.sql), as Oracle starts in the
/// user's own schema.
/// </summary>
public sealed class OracleConnection : DbConnection
{
  internal NpgsqlConnection Npgsql { get; }
  private string _connectionString;

  public OracleConnection(string connectionString)
  {
    _connectionString = connectionString;
    Npgsql = new NpgsqlConnection(ToNpgsql(connectionString));
  }

  [AllowNull]
  public override string ConnectionString
  {
    get => _connectionString;
    set { _connectionString = value ?? ""; Npgsql.ConnectionString = ToNpgsql(_connectionString); }
  }

  private static string ToNpgsql(string oracle)
  {
    var ora = new DbConnectionStringBuilder { ConnectionString = oracle };
    string Get(string key) => ora.TryGetValue(key, out var v) ? Convert.ToString(v) ?? "" : "";

    var pg = new NpgsqlConnectionStringBuilder { SearchPath = "\"$user\", public, oracompat" };
    // host[:port][/database], as in localhost:5432/tangram
    var source = Get("Data Source").Trim().TrimStart('/');
    var slash = source.IndexOf('/');
    var host = slash < 0 ? source : source[..slash];
    if (slash >= 0) pg.Database = source[(slash + 1)..];
    var colon = host.LastIndexOf(':');
    pg.Host = colon < 0 ? host : host[..colon];
    if (colon >= 0) pg.Port = int.Parse(host[(colon + 1)..]);
    pg.Username = Get("User Id");
    pg.Password = Get("Password");
    if (int.TryParse(Get("Max Pool Size"), out var pool) && pool > 0) pg.MaxPoolSize = pool;
    return pg.ConnectionString;
  }

  public new OracleCommand CreateCommand() => new() { Connection = this };
  protected override DbCommand CreateDbCommand() => CreateCommand();

  public override void Open() => Npgsql.Open();
  public override Task OpenAsync(CancellationToken cancellationToken) => Npgsql.OpenAsync(cancellationToken);
  public override void Close() => Npgsql.Close();
  public override string Database => Npgsql.Database;
  public override string DataSource => Npgsql.DataSource;
  public override string ServerVersion => Npgsql.ServerVersion;
  public override ConnectionState State => Npgsql.State;
  public override void ChangeDatabase(string databaseName) => Npgsql.ChangeDatabase(databaseName);
  protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Npgsql.BeginTransaction(isolationLevel);

  protected override void Dispose(bool disposing)
  {
    if (disposing) Npgsql.Dispose();
    base.Dispose(disposing);
  }

  public override async ValueTask DisposeAsync()
  {
    await Npgsql.DisposeAsync();
    Dispose();
  }
}

// Stand-in for Oracle.ManagedDataAccess (Oracle's client), handing the work to Npgsql/PostgreSQL.
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client;

/// <summary>
/// An Oracle command run by an NpgsqlCommand. The Oracle SQL is translated (OracleSql) when it
/// runs; Npgsql binds the :name placeholders to the parameters of the same name.
/// </summary>
public class OracleCommand : DbCommand
{
  private readonly NpgsqlCommand _npgsql = new();

  public OracleCommand() { }

  public OracleCommand(string commandText, OracleConnection connection)
  {
    CommandText = commandText;
    Connection = connection;
  }

  [AllowNull]
  public override string CommandText { get; set; } = "";

  /// <summary>Npgsql always binds :name placeholders by name.</summary>
  public bool BindByName { get; set; }

#nullable disable
  public new OracleConnection Connection { get; set; }
#nullable restore

  protected override DbConnection? DbConnection
  {
    get => Connection;
    set => Connection = (OracleConnection?)value!;
  }

  protected override DbParameterCollection DbParameterCollection => _npgsql.Parameters;
  protected override DbParameter CreateDbParameter() => new OracleParameter();

  protected override DbTransaction? DbTransaction
  {
    get => _npgsql.Transaction;
    set => _npgsql.Transaction = (NpgsqlTransaction?)value;
  }

  public override int CommandTimeout { get => _npgsql.CommandTimeout; set => _npgsql.CommandTimeout = value; }
  public override CommandType CommandType { get; set; } = CommandType.Text;
  public override bool DesignTimeVisible { get; set; }
  public override UpdateRowSource UpdatedRowSource { get; set; }
  public override void Cancel() => _npgsql.Cancel();
  public override void Prepare() { }

  /// <summary>The NpgsqlCommand, on this command's connection and with the translated SQL.</summary>
  private NpgsqlCommand Npgsql()
  {
    _npgsql.Connection = Connection?.Npgsql;
    _npgsql.CommandText = OracleSql.Translate(CommandText, _npgsql.Parameters);
    return _npgsql;
  }

  public new async Task<OracleDataReader> ExecuteReaderAsync() =>
    new(await Npgsql().ExecuteReaderAsync());

  protected override async Task<DbDataReader> ExecuteDbDataReaderAsync(CommandBehavior behavior, CancellationToken cancellationToken) =>
    new OracleDataReader(await Npgsql().ExecuteReaderAsync(behavior, cancellationToken));

  protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
    new OracleDataReader(Npgsql().ExecuteReader(behavior));

  public override async Task<object?> ExecuteScalarAsync(CancellationToken cancellationToken) =>
    OracleDataReader.AsOracle(await Npgsql().ExecuteScalarAsync(cancellationToken));

  public override object? ExecuteScalar() => OracleDataReader.AsOracle(Npgsql().ExecuteScalar());

  public override Task<int> ExecuteNonQueryAsync(CancellationToken cancellationToken) =>
    Npgsql().ExecuteNonQueryAsync(cancellationToken);

  public override int ExecuteNonQuery() => Npgsql().ExecuteNonQuery();

  /// <summary>Like Oracle's, disposing the command clears its Connection (and does not close it).</summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      _npgsql.Dispose();
      Connection = null!;
    }
    base.Dispose(disposing);
  }
}

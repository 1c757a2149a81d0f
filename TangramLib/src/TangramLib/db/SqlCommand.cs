using Oracle.ManagedDataAccess.Client;
using TangramLib.core;

namespace TangramLib.db
{
  /// <summary>A variant of OracleCommand, which releases connection in disposal, where we can set CommandText in constructor, and where converted params values (dates and bools)</summary>
  /// <remarks>
  /// The constructor cannot be public, because it does not set the connection. You have to obtain it with static asynchronous method CreateAsync.
  /// </remarks>
  public class SqlCommand : OracleCommand
  {

    private SqlCommand(string sql, OracleConnection connection)
      : base(sql, connection)
    {
    }

    /// <summary>It creates a command object, sets connection and CommandText and appends parameters</summary>
    /// <param name="sql">Query Sql command</param>
    /// <param name="data">Map of parameters</param>
    public static async Task<SqlCommand> CreateAsync(string sql, Map? data = null)
    {
      // Each command opens its own connection on the default schema, and disposing the command
      // also disposes that connection.
      OracleConnection connection = await Db.GetOraConnectionAsync(null);

      SqlCommand cmd = new SqlCommand(sql, connection);

      if (data is null) return cmd;

      cmd.BindByName = true;
      foreach (var item in data)
      {
        // Same conversions as SqlCmd: DateOnly becomes midnight DateTime, true becomes "A", false
        // becomes NULL.
        var value = item.Value ?? DBNull.Value;
        if (value is DateOnly o) value = o.ToDateTime(TimeOnly.MinValue);
        if (value is bool b) value = b ? "A" : DBNull.Value;
        cmd.Parameters.Add(new OracleParameter(item.Key, value));
      }

      return cmd;
    }

    protected override void Dispose(bool disposing)
    {
      // The connection is taken before base disposal clears it, then disposed after the command.
      var con = this.Connection;
      base.Dispose(disposing);
      con.Dispose();
    }

    public async override ValueTask DisposeAsync()
    {
      var con = this.Connection;
      await base.DisposeAsync();
      await con.DisposeAsync();
      GC.SuppressFinalize(this);
    }

  }
}

using Oracle.ManagedDataAccess.Client;
using TangramLib.core;

namespace TangramLib.db
{
  /// <summary>Variant of OracleCommand, where converted params dates and bool values.</summary>
  public class SqlCmd : OracleCommand
  {

    /// <summary>Variant of OracleCommand, where converted params dates and bool values.</summary>
    public SqlCmd(OracleConnection con, string cmd, Map? data = null)
      : base(cmd, con)
    {
      if (data is null) return;
      BindByName = true;
      foreach (var item in data)
      {
        // DateOnly becomes DateTime at midnight. true becomes "A" and false NULL, so flag columns
        // hold "A" or nothing.
        var value = item.Value ?? DBNull.Value;
        if (value is DateOnly o) value = o.ToDateTime(TimeOnly.MinValue);
        if (value is bool b) value = b ? "A" : DBNull.Value;
        Parameters.Add(new OracleParameter(item.Key, value));
      }
    }

  }
}

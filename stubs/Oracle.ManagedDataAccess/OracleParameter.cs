// Stand-in for Oracle.ManagedDataAccess (Oracle's client), handing the work to Npgsql/PostgreSQL.
using Npgsql;

namespace Oracle.ManagedDataAccess.Client;

/// <summary>
/// A named parameter, bound to :name in the SQL. Npgsql infers the PostgreSQL type from the
/// value; a NULL (null or DBNull) it sends untyped (unknown), so it fits a column of any type.
/// </summary>
public sealed class OracleParameter : NpgsqlParameter
{
  public OracleParameter() { }

  public OracleParameter(string parameterName, object? value) : base(parameterName, value ?? DBNull.Value) { }
}

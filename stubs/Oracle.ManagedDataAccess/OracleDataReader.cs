// Stand-in for Oracle.ManagedDataAccess (Oracle's client), handing the work to Npgsql/PostgreSQL.
using System.Collections;
using System.Data.Common;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client;

/// <summary>
/// An NpgsqlDataReader seen as Oracle's reader. Values come as Npgsql reads them (numeric as
/// decimal, varchar/char/text as string), except date: Npgsql 10 reads it as DateOnly, Oracle's
/// DATE is a DateTime, so it comes as DateTime at midnight. GetDataTypeName answers the Oracle
/// names that TangramLib's Orm.OracleValue switches on.
/// </summary>
public sealed class OracleDataReader : DbDataReader
{
  private readonly NpgsqlDataReader _reader;

  internal OracleDataReader(NpgsqlDataReader reader) => _reader = reader;

  /// <summary>Varchar2 (varchar, char, text), Decimal (numeric), Int64/Int32/Int16 (int8/4/2), Date (date, timestamp).</summary>
  public override string GetDataTypeName(int ordinal)
  {
    var type = GetFieldType(ordinal);
    // Any field type not matched here gives the PostgreSQL type name that Npgsql reports, such as
    // boolean or uuid, where Oracle's reader gives an Oracle type name.
    return type == typeof(string) ? "Varchar2"
      : type == typeof(decimal) ? "Decimal"
      : type == typeof(long) ? "Int64"
      : type == typeof(int) ? "Int32"
      : type == typeof(short) ? "Int16"
      : type == typeof(DateTime) ? "Date"
      : _reader.GetDataTypeName(ordinal);
  }

  public override bool Read() => _reader.Read();
  public override Task<bool> ReadAsync(CancellationToken cancellationToken) => _reader.ReadAsync(cancellationToken);
  public override bool NextResult() => _reader.NextResult();
  public override Task<bool> NextResultAsync(CancellationToken cancellationToken) => _reader.NextResultAsync(cancellationToken);
  public override int FieldCount => _reader.FieldCount;
  public override string GetName(int ordinal) => _reader.GetName(ordinal);
  public override int GetOrdinal(string name) => _reader.GetOrdinal(name);
  public override Type GetFieldType(int ordinal) =>
    _reader.GetFieldType(ordinal) is var t && t == typeof(DateOnly) ? typeof(DateTime) : t;

  /// <summary>A date value as Oracle gives it: DateTime, not DateOnly.</summary>
  internal static object? AsOracle(object? value) => value is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : value;

  public override bool IsDBNull(int ordinal) => _reader.IsDBNull(ordinal);
  public override object GetValue(int ordinal) => AsOracle(_reader.GetValue(ordinal))!;
  public override object this[int ordinal] => GetValue(ordinal);
  public override object this[string name] => GetValue(GetOrdinal(name));

  public override int GetValues(object[] values)
  {
    int n = _reader.GetValues(values);
    for (int i = 0; i < n; i++) values[i] = AsOracle(values[i])!;
    return n;
  }
  public override string GetString(int ordinal) => _reader.GetString(ordinal);
  public override decimal GetDecimal(int ordinal) => _reader.GetDecimal(ordinal);
  public override double GetDouble(int ordinal) => _reader.GetDouble(ordinal);
  public override float GetFloat(int ordinal) => _reader.GetFloat(ordinal);
  public override long GetInt64(int ordinal) => _reader.GetInt64(ordinal);
  public override int GetInt32(int ordinal) => _reader.GetInt32(ordinal);
  public override short GetInt16(int ordinal) => _reader.GetInt16(ordinal);
  public override DateTime GetDateTime(int ordinal) => _reader.GetDateTime(ordinal);
  public override bool GetBoolean(int ordinal) => _reader.GetBoolean(ordinal);
  public override byte GetByte(int ordinal) => _reader.GetByte(ordinal);
  public override char GetChar(int ordinal) => _reader.GetChar(ordinal);
  public override Guid GetGuid(int ordinal) => _reader.GetGuid(ordinal);
  public override long GetBytes(int ordinal, long dataOffset, byte[]? buffer, int bufferOffset, int length) =>
    _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
  public override long GetChars(int ordinal, long dataOffset, char[]? buffer, int bufferOffset, int length) =>
    _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
  public override int Depth => _reader.Depth;
  public override bool HasRows => _reader.HasRows;
  public override bool IsClosed => _reader.IsClosed;
  public override int RecordsAffected => _reader.RecordsAffected;
  public override IEnumerator GetEnumerator() => new DbEnumerator(this);
  public override void Close() => _reader.Close();

  protected override void Dispose(bool disposing)
  {
    if (disposing) _reader.Dispose();
    base.Dispose(disposing);
  }

  public override async ValueTask DisposeAsync()
  {
    await _reader.DisposeAsync();
    Dispose();
  }
}

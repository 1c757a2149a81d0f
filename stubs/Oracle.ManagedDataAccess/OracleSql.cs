// Stand-in for Oracle.ManagedDataAccess (Oracle's client), handing the work to Npgsql/PostgreSQL.
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client;

/// <summary>
/// Bridges the few Oracle forms of the given SQL to PostgreSQL; everything else passes as it is.
/// - sysdate becomes localtimestamp(0). sysdate-31 and trunc(sysdate)-180 then use the
///   timestamp-minus-days operator and trunc(timestamp) of setup.sql (schema oracompat).
/// - In statements on table FIRMY the bare column name do, reserved in PostgreSQL, becomes "DO"
///   (schema.sql's column). :do stays a parameter.
/// - Db.SetSchema's block BEGIN EXECUTE IMMEDIATE 'ALTER SESSION SET CURRENT_SCHEMA=' ||
///   DBMS_ASSERT.SIMPLE_SQL_NAME(:schema); END; becomes oracompat.set_current_schema(:schema),
///   which sets search_path to that schema and oracompat. The name is first checked as
///   DBMS_ASSERT.SIMPLE_SQL_NAME does: an unquoted name (letter, then letters, digits, _ $ #),
///   folded to lower case as PostgreSQL folds it, or a "quoted" name, kept as written.
/// Words inside '...' literals, "..." identifiers and comments are left alone.
/// </summary>
internal static partial class OracleSql
{
  public static string Translate(string sql, NpgsqlParameterCollection parameters)
  {
    if (sql.Contains("ALTER SESSION SET CURRENT_SCHEMA", StringComparison.OrdinalIgnoreCase))
    {
      var schema = parameters["schema"];
      schema.Value = SimpleSqlName(schema.Value as string);
      return "SELECT oracompat.set_current_schema(:schema)";
    }

    bool firmy = FirmyTable().IsMatch(sql);
    var sb = new StringBuilder(sql.Length + 16);
    int i = 0;
    while (i < sql.Length)
    {
      char c = sql[i];
      int end = c switch
      {
        '\'' => Closing(sql, i, "'"),
        '"' => Closing(sql, i, "\""),
        '-' when At(sql, i, "--") => Closing(sql, i, "\n"),
        '/' when At(sql, i, "/*") => Closing(sql, i, "*/"),
        _ => -1,
      };
      if (end >= 0)
      {
        sb.Append(sql, i, end - i);
        i = end;
        continue;
      }
      if (char.IsLetter(c) || c == '_')
      {
        int start = i;
        while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] is '_' or '$' or '#')) i++;
        var word = sql[start..i];
        bool parameter = start > 0 && sql[start - 1] == ':';
        if (!parameter && word.Equals("sysdate", StringComparison.OrdinalIgnoreCase)) word = "localtimestamp(0)";
        else if (!parameter && firmy && word.Equals("do", StringComparison.OrdinalIgnoreCase)) word = "\"DO\"";
        sb.Append(word);
        continue;
      }
      sb.Append(c);
      i++;
    }
    return sb.ToString();
  }

  private static bool At(string s, int i, string token) => string.CompareOrdinal(s, i, token, 0, token.Length) == 0;

  /// <summary>Index just past the token that closes the literal, identifier or comment opened at i.</summary>
  private static int Closing(string s, int i, string close)
  {
    int j = s.IndexOf(close, i + 1 + (close == "*/" ? 1 : 0), StringComparison.Ordinal);
    return j < 0 ? s.Length : j + close.Length;
  }

  private static string SimpleSqlName(string? name)
  {
    name = name?.Trim() ?? "";
    if (UnquotedName().IsMatch(name)) return name.ToLowerInvariant();
    if (QuotedName().IsMatch(name)) return name[1..^1];
    throw new ArgumentException("ORA-44003: invalid SQL name: " + name);
  }

  [GeneratedRegex(@"\bFIRMY\b", RegexOptions.IgnoreCase)]
  private static partial Regex FirmyTable();

  [GeneratedRegex(@"^[A-Za-z][A-Za-z0-9_$#]{0,127}$")]
  private static partial Regex UnquotedName();

  [GeneratedRegex("^\"[^\"\\x00]{1,128}\"$")]
  private static partial Regex QuotedName();
}

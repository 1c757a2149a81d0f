/*
 * Runs parameterized Oracle queries and commands over one connection that each instance opens on
 * first use and keeps until Dispose. Every public method either awaits Initialize itself or
 * delegates to a method that does, then builds a SqlCmd that binds Map entries by name. Result
 * rows are turned into typed objects or Maps through Orm. The helpers ReadTable, InsertAsync and
 * UpdateAsync build SQL text from a type name or map keys and hand it to ReadRowsAsync or
 * ExecuteAsync. Most failures are rethrown wrapped in an Exception that carries the SQL text.
 */
using System.Text;
using TangramLib.core;
using TangramLib.dbmodel;
using Oracle.ManagedDataAccess.Client;
using System.Linq;
using TangramLib.Files;

namespace TangramLib.db
{
  public class Sql : IDisposable
  {
    /// <summary>
    /// Stays null until the first Initialize call, then is reused by every later call on this
    /// instance and closed only by Dispose.
    /// </summary>
    private OracleConnection? _con;
    /// <summary>
    /// May be null; it is passed unchanged to Db.GetOraConnectionAsync when the connection is
    /// opened.
    /// </summary>
    private readonly string? _schema;

    public Sql(string? schema = null)
    {
      _schema = schema;
    }

    private async Task Initialize()
    {
      // Opens only once, so repeated calls cost nothing after the first.
      if (_con is null) _con = await Db.GetOraConnectionAsync(_schema);
    }

    public void Dispose()
    {
      _con?.Dispose();
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The table name is T's class name and the key column is xx. Only the first row is read, and
    /// default(T) is returned when no row matches.
    /// </summary>
    public async Task<T?> FindByIdAsync<T>(string id)
    {
      await Initialize();
      string query = "SELECT * FROM " + typeof(T).Name + " WHERE xx=:id";

      try
      {
        Map map = new Map { ["id"] = id };

        await using SqlCmd cmd = new SqlCmd(_con!, query, map);
        await using OracleDataReader reader = await cmd.ExecuteReaderAsync();
        return reader.Read() ? Orm.ParseRow<T>(reader) : default;
      }
      catch (Exception x)
      {
        // Also wraps errors thrown by Orm.ParseRow, not only driver errors.
        throw new Exception("SQL query error: " + query, x);
      }
    }

    /// <summary>
    /// Fills the caller's existing object instead of creating one. A null argument returns false
    /// before any connection is opened.
    /// </summary>
    public async Task<bool> FindByIdAsync(object? result, string? id)
    {
      if (result is null || id is null) return false;

      await Initialize();
      string query = "SELECT * FROM " + result.GetType().Name + " WHERE xx=:id";

      try
      {
        Map map = new Map { ["id"] = id };

        await using SqlCmd cmd = new SqlCmd(_con!, query, map);
        await using OracleDataReader reader = await cmd.ExecuteReaderAsync();
        if (!reader.Read())
        {
          return false;
        }
        else
        {
          Orm.ParseRow(result, reader);
          return true;
        }
      }
      catch (Exception x)
      {
        throw new Exception("SQL query error: " + query, x);
      }
    }

    /// <summary>
    /// Returns the first column of the first row. With null parameters SqlCmd binds nothing and
    /// leaves BindByName unset.
    /// </summary>
    public async Task<object?> FindValueAsync(string query, Map? parameters = null)
    {
      await Initialize();

      try
      {
        await using SqlCmd cmd = new SqlCmd(_con!, query, parameters);
        return await cmd.ExecuteScalarAsync();
      }
      catch (Exception x)
      {
        throw new Exception("SQL query error: " + query, x);
      }
    }

    /// <summary>
    /// The typed variants below only convert FindValueAsync's result, so they share its error
    /// wrapping.
    /// </summary>
    public async Task<string?> FindStringAsync(string query, Map? parameters = null)
    {
      return (await FindValueAsync(query, parameters)).ToText();
    }

    public async Task<long?> FindLongAsync(string query, Map? parameters = null)
    {
      return (await FindValueAsync(query, parameters)).ToLongOrNull();
    }

    public async Task<DateOnly?> FindDateAsync(string query, Map? parameters = null)
    {
      return (await FindValueAsync(query, parameters)).ToDateOnlyOrNull();
    }

    public async Task<string> FindLongStringAsync(string table, string column, string id)
    {
      await Initialize();
      // rowid is selected as column 0, so the requested column is always read at index 1.
      string query = $"SELECT rowid, {column} FROM {table} WHERE xx=:id";

      try
      {
        Map map = new Map { ["id"] = id };

        await using SqlCmd cmd = new SqlCmd(_con!, query, map);
        await using OracleDataReader reader = await cmd.ExecuteReaderAsync();
        // Returns an empty string, not null, both when no row matches and when the column is DB
        // null.
        return (reader.Read() && !reader.IsDBNull(1)) ? reader.GetString(1) : string.Empty;
      }
      catch (Exception x)
      {
        throw new Exception("SQL query error: " + query, x);
      }
    }

    public async Task<Map?> ReadRowAsync(string query, Map? parameters = null)
    {
      await Initialize();

      try
      {
        await using SqlCmd cmd = new SqlCmd(_con!, query, parameters);
        await using OracleDataReader reader = await cmd.ExecuteReaderAsync();
        // Null means no rows. Only the first row is parsed.
        if (!await reader.ReadAsync()) return null;

        return Orm.ParseRow(reader);
      }
      catch (Exception x)
      {
        throw new Exception("SQL query error: " + query, x);
      }
    }

    /// <summary>
    /// A maxrows of zero or less means no limit; maxrows 2 stops after two rows even if the query
    /// returns ten.
    /// </summary>
    public async Task<List<T>> ReadRowsAsync<T>(string query, Map? parameters = null, int maxrows = 0)
    {
      await Initialize();

      try
      {
        List<T> result = new List<T>();
        await using SqlCmd cmd = new SqlCmd(_con!, query, parameters);
        await using OracleDataReader reader = await cmd.ExecuteReaderAsync();
        int count = 0;
        while (await reader.ReadAsync())
        {
          result.Add(Orm.ParseRow<T>(reader));
          count++;
          if (maxrows > 0 && count >= maxrows) break;
        }

        return result;
      }
      catch (Exception x)
      {
        throw new Exception("SQL query error: " + query, x);
      }
    }

    /// <summary>
    /// filter and order are inserted verbatim and no parameters are bound. For example
    /// ReadTable&lt;ADRESA&gt;("typ='X'") runs SELECT * FROM ADRESA WHERE typ='X' ORDER BY xx.
    /// </summary>
    public async Task<List<T>> ReadTable<T>(string? filter = null, string? order = null)
    {
      string q = "SELECT * FROM " + typeof(T).Name;
      if (!string.IsNullOrWhiteSpace(filter)) q += " WHERE " + filter;
      q += " ORDER BY " + (string.IsNullOrWhiteSpace(order) ? "xx" : order);
      return await ReadRowsAsync<T>(q);
    }

    public async Task<List<Map>> ReadRowsAsync(string query, Map? parameters = null, int maxrows = 0)
    {
      await Initialize();

      try
      {
        List<Map> result = new List<Map>();
        await using SqlCmd cmd = new SqlCmd(_con!, query, parameters);
        await using OracleDataReader reader = await cmd.ExecuteReaderAsync();
        int count = 0;
        while (await reader.ReadAsync())
        {
          result.Add(Orm.ParseRow(reader));
          count++;
          if (maxrows > 0 && count >= maxrows) break;
        }

        return result;
      }
      catch (Exception x)
      {
        throw new Exception("SQL query error: " + query, x);
      }
    }

    /// <summary>
    /// Has no try/catch, so errors propagate unwrapped. The writer is disposed when the method
    /// returns, after the loop.
    /// </summary>
    public async Task<int> ReadToCacheAsync<T>(string cacheId, string query, Map? parameters = null)
    {
      await Initialize();
      await using SqlCmd cmd = new SqlCmd(_con!, query, parameters);
      await using OracleDataReader reader = await cmd.ExecuteReaderAsync();

      using Files.FrsCache.CacheWriter cacheWriter = new Files.FrsCache.CacheWriter(cacheId);

      int count = 0;
      while (await reader.ReadAsync())
      {
        var row = Orm.ParseRow<T>(reader);
        if (row is not null) cacheWriter.Add(row);
        // Counts rows even when ParseRow gave null and nothing was written, so the result can
        // exceed the entries added.
        count++;
      }

      return count;
    }

    /// <summary>
    /// Returns the affected-row count reported by the driver.
    /// </summary>
    public async Task<int> ExecuteAsync(string sql, Map? data = null)
    {
      await Initialize();

      try
      {
        await using SqlCmd cmd = new SqlCmd(_con!, sql, data);
        return await cmd.ExecuteNonQueryAsync();
      }
      catch (Exception x)
      {
        throw new Exception("SQL execute error: " + x.Message + "\n" + sql, x);
      }
    }

    public async Task<int> InsertAsync<T>(T data)
    {
      // Truncates strings first, so overlong values are shortened instead of rejected by the
      // database.
      if (data is IDTO dto) dto.Normalize();
      var rowdata = Orm.CreateParamsFromDTO<T>(data);
      var keyList = rowdata.Keys.ToList();
      var keys = string.Join(", ", keyList);
      var placeholders = string.Join(", ", keyList.Select(key => ":" + key));
      // With keys xx and typ this builds INSERT INTO ADRESA (xx, typ) VALUES (:xx, :typ).
      string sql = $"INSERT INTO {typeof(T).Name} ({keys}) VALUES ({placeholders})";
      return await ExecuteAsync(sql, rowdata);
    }

    /// <summary>
    /// Mutates the caller's map by adding the id entry. With xu true it also sets the audit columns
    /// xuo and xud.
    /// </summary>
    public async Task<int> UpdateAsync(string table, string idname, string idvalue, Map data, bool xu = true)
    {
      var set = string.Join(", ", data.Keys.Select(key => key + "=:" + key));
      if (xu) set += ", xuo=user, xud=sysdate";
      string sql = $"UPDATE {table} SET {set} WHERE {idname}=:{idname}";
      // The id is added after SET is built, so it appears only in WHERE. For example, data {nazov}
      // with idname xx gives UPDATE t SET nazov=:nazov, xuo=user, xud=sysdate WHERE xx=:xx.
      data.Add(idname, idvalue);
      return await ExecuteAsync(sql, data);
    }
  }
}

/*
 * Static helpers that run SQL through SqlCommand.CreateAsync and turn the results into typed
 * objects, Maps, lists or single values with Orm. Some methods build the table name from the
 * generic type's name and match rows on the column xx. Every method except ReadToCacheAsync
 * rethrows failures as an Exception that carries the SQL text and keeps the original as its inner
 * exception. Only the values named in the Map are bound as parameters; table, column, filter and
 * order text is put straight into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TangramLib.core;
using TangramLib.db;
using TangramLib.dbmodel;
using TangramLib.Files;

namespace TangramLib.db;

public static class Cmd
{
	/// <summary>
	/// The table is typeof(T).Name. Only the first row is mapped, and default(T) is returned when
	/// there is none. For a string or primitive T, Orm reads column 0, which is the table's first
	/// column under SELECT *.
	/// </summary>
	public static async Task<T> FindByIdAsync<T>(string id)
	{
		string query = "SELECT * FROM " + typeof(T).Name + " WHERE xx=:id";
		try
		{
			Map parameters = new Map { ["id"] = id };
			await using SqlCommand cmd = await SqlCommand.CreateAsync(query, parameters);
			await using var oracleDataReader = await cmd.ExecuteReaderAsync();

			return oracleDataReader.Read() ? Orm.ParseRow<T>(oracleDataReader) : default(T);
		}
		catch (Exception ex)
		{
			// The message adds the query text but not the parameter values.
			throw new Exception("SQL query error\n" + query, ex);
		}
	}

	/// <summary>
	/// Fills an existing object instead of creating one, and takes the table from its runtime type.
	/// It returns false on null input or when no row matches, and true after mapping the first row.
	/// </summary>
	public static async Task<bool> FindByIdAsync(object result, string id)
	{
		if (result == null || id == null)
		{
			return false;
		}
		string query = "SELECT * FROM " + result.GetType().Name + " WHERE xx=:id";
		try
		{
			Map parameters = new Map { ["id"] = id };
			await using SqlCommand cmd = await SqlCommand.CreateAsync(query, parameters);
			await using var oracleDataReader = await cmd.ExecuteReaderAsync();
			if (!oracleDataReader.Read())
			{
				return false;
			}
			Orm.ParseRow(result, oracleDataReader);
			return true;
		}
		catch (Exception ex)
		{
			throw new Exception("SQL query error\n" + query, ex);
		}
	}

	/// <summary>
	/// Relies on FindSingleAsync for the query and error wrapping; ToText decides how a null scalar
	/// becomes text.
	/// </summary>
	public static async Task<string> FindStringAsync(string query, Map parameters = null)
	{
		return (await FindSingleAsync(query, parameters)).ToText();
	}

	/// <summary>
	/// Databaze FRS nebo DURE db má zvlástní MemoLongString pro ukládání velkých dat (max 32k) v XLOB formátu
	/// </summary>
	public static async Task<string> FindLongStringAsync(string table, string column, string id)
	{
		// rowid is selected as column 0, so the wanted column is read at index 1. No row or a null
		// value both give string.Empty.
		string query = $"SELECT rowid, {column} FROM {table} WHERE xx=:id";
		try
		{
			Map parameters = new Map { ["id"] = id };
			await using SqlCommand cmd = await SqlCommand.CreateAsync(query, parameters);
			await using var oracleDataReader = await cmd.ExecuteReaderAsync();
			return (oracleDataReader.Read() && !oracleDataReader.IsDBNull(1)) ? oracleDataReader.GetString(1) : string.Empty;
		}
		catch (Exception ex)
		{
			throw new Exception("SQL query error\n" + query, ex);
		}
	}

	public static async Task<long?> FindLongAsync(string query, Map parameters = null)
	{
		return (await FindSingleAsync(query, parameters)).ToLongOrNull();
	}

	public static async Task<DateOnly?> FindDateAsync(string query, Map parameters = null)
	{
		return (await FindSingleAsync(query, parameters)).ToDateOnlyOrNull();
	}

	/// <summary>
	/// The other scalar helpers above build on this method.
	/// </summary>
	public static async Task<object> FindSingleAsync(string query, Map parameters = null)
	{
		try
		{
			await using SqlCommand cmd = await SqlCommand.CreateAsync(query, parameters);
			return await cmd.ExecuteScalarAsync();
		}
		catch (Exception ex)
		{
			throw new Exception("SQL query error\n" + query, ex);
		}
	}

	/// <summary>
	/// Read first row of query as map
	/// </summary>
	public static async Task<Map> ReadRowAsync(string query, Map parameters = null)
	{
		// Returns null when there is no row. Otherwise it maps only the first row, with lowercased
		// column names as keys.
		try
		{
			await using SqlCommand cmd = await SqlCommand.CreateAsync(query, parameters);
			await using var reader = await cmd.ExecuteReaderAsync();
			if (!await reader.ReadAsync())
			{
				return null;
			}
			return Orm.ParseRow(reader);
		}
		catch (Exception ex)
		{
			throw new Exception("SQL query error\n" + query, ex);
		}
	}

	public static async Task<List<T>> ReadTable<T>(string filter = null, string order = null)
	{
		// The filter is raw SQL with no parameters, for example the text of Filter.GetFilter.
		// ReadTable<Foo>("a=1") gives "SELECT * FROM Foo WHERE a=1 ORDER BY xx". An empty order
		// falls back to xx.
		return await ReadRowsAsync<T>("SELECT * FROM " + typeof(T).Name + (string.IsNullOrWhiteSpace(filter) ? "" : (" WHERE " + filter)) + " ORDER BY " + (string.IsNullOrWhiteSpace(order) ? "xx" : order));
	}

	public static async Task<List<Map>> ReadRowsAsync(string query, Map parameters = null, int maxrows = 0)
	{
		List<Map> result = new List<Map>();
		try
		{
			await using SqlCommand cmd = await SqlCommand.CreateAsync(query, parameters);
			await using var oracleDataReader = await cmd.ExecuteReaderAsync();
			// A maxrows of 0 or less means no limit. With maxrows 3 the loop stops right after the
			// third row is added.
			int count = 0;
			while (await oracleDataReader.ReadAsync())
			{
				result.Add(Orm.ParseRow(oracleDataReader));
				count++;
				if (maxrows > 0 && count >= maxrows)
				{
					break;
				}
			}
		}
		catch (Exception ex)
		{
			throw new Exception("SQL query error\n" + query, ex);
		}
		return result;
	}

	public static async Task<List<T>> ReadRowsAsync<T>(string query, Map parameters = null, int maxrows = 0)
	{
		List<T> result = new List<T>();
		try
		{
			await using SqlCommand cmd = await SqlCommand.CreateAsync(query, parameters);
			await using var oracleDataReader = await cmd.ExecuteReaderAsync();
			int count = 0;
			while (await oracleDataReader.ReadAsync())
			{
				// Each row goes through ParseRow<T>, so string and primitive T take column 0 and
				// other types map by column name.
				result.Add(Orm.ParseRow<T>(oracleDataReader));
				count++;
				if (maxrows > 0 && count >= maxrows)
				{
					break;
				}
			}
		}
		catch (Exception ex)
		{
			throw new Exception("SQL query error\n" + query, ex);
		}
		return result;
	}

	/// <summary>
	/// Read SQL result to cache
	/// </summary>
	public static async Task<int> ReadToCacheAsync<T>(string cacheId, string query, Map parameters = null)
	{
		// There is no try/catch here, so errors reach the caller unwrapped. The using declarations
		// are disposed in reverse order, so the writer is disposed before the reader and the
		// command.
		await using SqlCommand cmd = await SqlCommand.CreateAsync(query, parameters);
		await using var oracleDataReader = await cmd.ExecuteReaderAsync();
		using Files.FrsCache.CacheWriter writer = new Files.FrsCache.CacheWriter(cacheId);
		int count = 0;
		while (await oracleDataReader.ReadAsync())
		{
			T row = Orm.ParseRow<T>(oracleDataReader);
			if (row != null)
			{
				writer.Add(row);
			}
			// Rows that map to null are counted but not written, so the return value can be larger
			// than the number of cached rows.
			count++;
		}
		return count;
	}

	public static async Task<int> ExecuteAsync(string sql, Map data = null)
	{
		try
		{
			await using SqlCommand cmd = await SqlCommand.CreateAsync(sql, data);
			// Returns the affected-row count from ExecuteNonQueryAsync. The wrapper message holds
			// both the inner message and the SQL.
			return await cmd.ExecuteNonQueryAsync();
		}
		catch (Exception ex)
		{
			throw new Exception("SQL execute error: " + ex.Message + "\n" + sql, ex);
		}
	}

	public static async Task<int> InsertAsync<T>(T data)
	{
		// Normalize runs before the parameters are read, so the normalized values are the ones
		// inserted.
		if (data is IDTO dto)
		{
			dto.Normalize();
		}
		Map parameters = Orm.CreateParamsFromDTO(data);
		List<string> keys = parameters.Keys.ToList();
		// Columns are the non-null public fields and properties of T that are not system fields.
		// Foo{a=1, b=null} gives "INSERT INTO Foo (a) VALUES (:a)".
		return await ExecuteAsync($"INSERT INTO {typeof(T).Name} ({string.Join(", ", keys)}) VALUES ({string.Join(", ", keys.Select(key => ":" + key))})", parameters);
	}

	public static async Task<int> UpdateAsync(string table, string idname, string idvalue, Map data, bool xu = true)
	{
		// Each key becomes key=:key. With xu set, xuo and xud also get the Oracle USER and SYSDATE
		// values.
		string fields = string.Join(", ", data.Keys.Select(key => key + "=:" + key));
		if (xu)
		{
			fields += ", xuo=user, xud=sysdate";
		}
		string sql = $"UPDATE {table} SET {fields} WHERE {idname}=:{idname}";
		// The id is added after the SET list is built, so it appears only in WHERE. The caller's
		// Map is changed. For data {a:1} and idname xx the SQL is "UPDATE T SET a=:a, xuo=user,
		// xud=sysdate WHERE xx=:xx".
		data.Add(idname, idvalue);
		return await ExecuteAsync(sql, data);
	}
}

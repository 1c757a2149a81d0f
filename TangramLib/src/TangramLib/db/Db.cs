/*
 * Keeps a process-wide Oracle connection string, which either Initialize overload builds from an
 * ini file or a DbConfig. GetOraConnectionAsync opens a new connection from that string and
 * switches the session to a schema. Initialize must run first, because every connection reads the
 * shared static fields.
 */
using System.Threading.Tasks;
using TangramLib.Files;
using Oracle.ManagedDataAccess.Client;

namespace TangramLib.db;

public static class Db
{
	private static string _url;

	private static string _username;

	private static string _password;

	private static string _schema;

	private static int _poolsize;

	private static string _connectionString;

	public static void Initialize(string connectionFile)
	{
		ConfigIni ini = new ConfigIni(connectionFile);
		// Missing ini keys fall back to these defaults. The pool size default here is 5, while
		// DbConfig uses 10.
		_url = ini.GetString("datasource.url", "localhost:1521/XE");
		_username = ini.GetString("datasource.username", "");
		_password = ini.GetString("datasource.password", "");
		_schema = ini.GetString("datasource.schema", "");
		_poolsize = ini.GetInt("datasource.poolsize", 5);
		_connectionString = $"Data Source={_url};User Id={_username};Password={_password};Max Pool Size={_poolsize};";
	}

	/// <summary>
	/// Inicializace databáze z DbConfig objektu nastaveného ze slug configu.
	/// </summary>
	public static void Initialize(DbConfig config)
	{
		_url = config.Url;
		_username = config.Username;
		_password = config.Password;
		_schema = config.DefaultSchema;
		_poolsize = config.MaxPoolSize;
		_connectionString = $"Data Source={_url};User Id={_username};Password={_password};Max Pool Size={_poolsize};";
		// The log line leaves out the password.
		System.Console.WriteLine($"DATABASE INIT url={_url} user={_username} schema={_schema}");
	}

	/// <summary>
	/// Get OracleConnection
	/// </summary>
	public static async Task<OracleConnection> GetOraConnectionAsync(string schema = null)
	{
		// The caller owns and must dispose the returned connection. If opening or setting the
		// schema fails, the connection is disposed and the error is rethrown.
		OracleConnection con = new OracleConnection(_connectionString);
		try
		{
			await con.OpenAsync();
			// A per-call schema overrides the configured default, and an empty one leaves the
			// session unchanged.
			await SetSchema(con, schema ?? _schema);
		}
		catch
		{
			con.Dispose();
			throw;
		}
		return con;
	}

	/// <summary>
	/// Set database schema
	/// </summary>
	public static async Task SetSchema(OracleConnection con, string schema)
	{
		if (string.IsNullOrWhiteSpace(schema))
		{
			return;
		}
		await using OracleCommand cmd = con.CreateCommand();
		// The schema is sent as a bind variable. DBMS_ASSERT.SIMPLE_SQL_NAME raises an error
		// unless it is a simple SQL name, and only then is it joined into the ALTER SESSION text.
		cmd.CommandText = "BEGIN EXECUTE IMMEDIATE 'ALTER SESSION SET CURRENT_SCHEMA=' || DBMS_ASSERT.SIMPLE_SQL_NAME(:schema); END;";
		cmd.Parameters.Add(new OracleParameter("schema", schema));
		await cmd.ExecuteNonQueryAsync();
	}
}

namespace TangramLib.db;

/// <summary>
/// Konfigurace databáze načtená ze slug config souborů.
/// Tuto třídu předej do Db.Initialize(...).
/// </summary>
public class DbConfig
{
	/// <summary>
	/// Typ databáze (např. ORACLE, SQLSERVER, DURE, TWIN).
	/// </summary>
	public string DbType { get; set; } = "ORACLE";

	/// <summary>
	/// Connection URL, např.: localhost:1521/XE
	/// </summary>
	public string Url { get; set; } = "localhost:1521/XE";

	/// <summary>
	/// Uživatel pro databázové připojení.
	/// </summary>
	public string Username { get; set; } = string.Empty;

	/// <summary>
	/// Přístupové heslo pro databázové připojení.
	/// </summary>
	public string Password { get; set; } = string.Empty;

	/// <summary>
	/// Defaultní schéma databáze nastavené v ALTER SESSION.
	/// </summary>
	public string DefaultSchema { get; set; } = string.Empty;

	/// <summary>
	/// Maximální velikost connection pool pro Oracle databázi.
	/// </summary>
	public int MaxPoolSize { get; set; } = 10;

	/// <summary>
	/// Timeout SQL příkazu v sekundách.
	/// </summary>
	public int CommandTimeoutSeconds { get; set; } = 30;
}

using TangramLib.db;
using TangramLib.dbmodel;

namespace TangramAppServer.EInvoiceSK;

/// <summary>
/// E-invoice settings of one schema, read from table TN_CFG (kluc = property name, hodnota =
/// value).
/// </summary>
public class ConfigEInvoice(string? schema = null)
{
    /// <summary>Agent of the import: NONE, FILE or a SAPI-SK access point (DOKLADO, EDITEL, VERTECO, TESTVERT).</summary>
    public string EfaImpAgent { get; set; } = "NONE";
    /// <summary>Agent of the export, as EfaImpAgent.</summary>
    public string EfaExpAgent { get; set; } = "NONE";
    public string? EfaImpDir { get; set; }
    public string? EfaExpDir { get; set; }
    public string? EfaFavDir { get; set; }
    public string? EfaArchDir { get; set; }
    /// <summary>C_DFP ids of the received invoice kinds.</summary>
    public string? EfaDfFaktura { get; set; }
    public string? EfaDfDobropis { get; set; }
    public string? EfaDfVrubopis { get; set; }
    public string? EfaDfZaloha { get; set; }
    /// <summary>Access point URL and client credentials.</summary>
    public string? EfaSapiUrl { get; set; }
    public string? EfaLogin { get; set; }
    public string? EfaPsw { get; set; }
    /// <summary>VAT types of invoices and of corrections, from comma-separated C_TYPDPH ids.</summary>
    public List<C_TYPDPH> EfaDphStandard { get; private set; } = new();
    public List<C_TYPDPH> EfaDphOprava { get; private set; } = new();

    public async Task<ConfigEInvoice> LoadAsync()
    {
        using var sql = new Sql(schema);
        foreach (var row in await sql.ReadTable<TN_CFG>("kluc like 'Efa%'", "kluc"))
        {
            if (string.IsNullOrEmpty(row.hodnota)) continue;
            switch (row.kluc)
            {
                case nameof(EfaDphStandard):
                    EfaDphStandard = await LoadTypDph(sql, row.hodnota);
                    break;
                case nameof(EfaDphOprava):
                    EfaDphOprava = await LoadTypDph(sql, row.hodnota);
                    break;
                default:
                    var prop = GetType().GetProperty(row.kluc);
                    if (prop?.PropertyType == typeof(string)) prop.SetValue(this, row.hodnota.Trim());
                    break;
            }
        }
        return this;
    }

    public string GetArchDir() => string.IsNullOrEmpty(EfaArchDir) ? "Einvoice" : EfaArchDir;

    private static async Task<List<C_TYPDPH>> LoadTypDph(Sql sql, string ids)
    {
        var list = new List<C_TYPDPH>();
        foreach (var id in ids.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var typ = await sql.FindByIdAsync<C_TYPDPH>(id);
            if (typ != null) list.Add(typ);
        }
        return list;
    }
}
